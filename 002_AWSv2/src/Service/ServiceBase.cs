/*
 * Shared base for all services. It holds the credentials, region and proxy settings, builds SDK
 * client configurations from them and implements the default statistics run. readStatistics loads
 * the window start from the file named by the File option and asks readStatistic for each metric.
 * getChannels then scales each datapoint through getFactor. The run drops the newest timestamp,
 * saves the latest remaining one with storeTime and prints everything as one Telbeto. Subclasses
 * supply the resource list, the metric list and the ServiceType, and they may override the period
 * or how instances are created.
 */
using Amazon.CloudWatch;
using Amazon.CloudWatch.Model;
using Lordalix.Config;
using Lordalix.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Globalization;

namespace AWSv2.Service
{
    public abstract class ServiceBase
    {
        private const int delay = 120;

        internal abstract IList<Instance> getInstances();
        internal abstract IList<Metric> Metrics { get; }
        internal abstract ServiceType Namespace { get; }

        /// <summary>
        /// Default period of 300 seconds. It is used both as the CloudWatch aggregation period and
        /// as the divisor for rate metrics in getFactor.
        /// </summary>
        internal virtual int getPeriod(Instance i)
        {
            return 5 * 60;
        }

        /// <summary>
        /// Base instances take their type from Namespace, so a subclass whose Namespace throws must
        /// override this method.
        /// </summary>
        internal virtual Instance createInstance(string id = null, string dimensions = null)
        {
            return new Instance(Namespace, id, dimensions);
        }

        protected string AccessKey { get; private set; }
        protected string SecretKey { get; private set; }
        protected string Region { get; private set; }
        protected string Proxy { get; private set; }
        protected ushort ProxyPort { get; private set; }
        protected string ProxyUser { get; private set; }
        protected string ProxyPass { get; private set; }

        protected T GetConfig<T>(string service) where T : Amazon.Runtime.ClientConfig
        {
            // Activator needs T to have a public parameterless constructor.
            T config = (T)Activator.CreateInstance(typeof(T));

            config.ServiceURL = "https://" + service + "." + Region + ".amazonaws.com";
            config.Timeout = new TimeSpan(0, 5, 0);
            // A blank proxy host means no proxy is set, and port and credentials are ignored.
            // Credentials are attached when either the user or the password is non-blank.
            if (!String.IsNullOrWhiteSpace(Proxy))
            {
                config.ProxyHost = Proxy;
                config.ProxyPort = ProxyPort;

                if (!String.IsNullOrWhiteSpace(ProxyUser) || !String.IsNullOrWhiteSpace(ProxyPass))
                {
                    config.ProxyCredentials = new NetworkCredential(ProxyUser, ProxyPass);
                }
            }

            return config;
        }

        public ServiceBase(string accessKey, string secretKey, string region, string proxy, ushort proxyport, string proxyuser, string proxypass)
        {
            AccessKey = accessKey;
            SecretKey = secretKey;
            Region = region;

            Proxy = proxy;
            ProxyUser = proxyuser;
            ProxyPass = proxypass;
            ProxyPort = proxyport;
        }

        protected IAmazonCloudWatch getCloudwatchClient()
        {
            // Builds a new client on each call, using the monitoring endpoint for the configured
            // region.
            return new AmazonCloudWatchClient(AccessKey, SecretKey, GetConfig<AmazonCloudWatchConfig>("monitoring"));
        }

        /// <summary>
        /// Returns the UTC start of the query window. A stored time is used only if it parses in
        /// the exact format storeTime writes and is at most six hours old; it is then moved one
        /// second forward. A missing file, a bad format, a time that is too old or any other
        /// exception falls back to now minus six hours. Example: at 12:00 UTC, a stored 10:00:00
        /// gives 10:00:01, and a stored 05:00 gives 06:00.
        /// </summary>
        public DateTime loadStartTime(FileInfo file)
        {
            DateTime fileDate;
            DateTime res;

            try
            {
                if (file.Exists)
                {
                    using (StreamReader reader = new StreamReader(file.OpenRead()))
                    {
                        if (DateTime.TryParseExact(reader.ReadToEnd(), "MM/dd/yy H:mm:ss zzz", CultureInfo.CreateSpecificCulture("en-US"), DateTimeStyles.AdjustToUniversal, out fileDate) &&
                            (DateTime.UtcNow - fileDate) <= (new TimeSpan(6, 0, 0)))
                        {
                            fileDate = fileDate.AddSeconds(1);
                        }
                        else
                        {
                            throw new Exception("wrong time format or time too old");
                        }
                    }
                }
                else
                {
                    throw new Exception("file does not exist");
                }

                // Keeps the window at no more than six hours, even after the one-second shift.
                res = fileDate < DateTime.UtcNow.AddHours(-6) ? DateTime.UtcNow.AddHours(-6) : fileDate;
            }
            catch (Exception)
            {
                res = DateTime.UtcNow.AddHours(-6);
            }

            return res;
        }

        /// <summary>
        /// Writes the time as local time with its offset, in the same pattern loadStartTime parses,
        /// and replaces any earlier content; AdjustToUniversal turns it back into UTC on reading. A
        /// null time deletes the file, so the next run falls back to the six-hour window.
        /// </summary>
        public void storeTime(FileInfo file, DateTime? time)
        {
            if (time != null)
            {
                StreamWriter writer = new StreamWriter(file.Open(FileMode.Create));
                writer.Write(((DateTime)time).ToLocalTime().ToString("MM/dd/yy H:mm:ss zzz", CultureInfo.CreateSpecificCulture("en-US")));
                writer.Flush();
                writer.Close();
            }
            else if (file.Exists)
            {
                file.Delete();
            }
        }

        /// <summary>
        /// Returns the multiplier that turns a raw statistic into bytes, milliseconds or a plain
        /// count. Binary multiples are used: a kilobit becomes 1024/8 = 128 bytes, a kilobyte 1024
        /// and a megabyte 1024*1024. Seconds are multiplied by 1000 and microseconds by 1/1000. A
        /// unit not listed throws.
        /// </summary>
        private double getFactor(StandardUnit unit, Metric m, Instance i)
        {
            double factor;

            if (new[] { StandardUnit.Bits, StandardUnit.BitsSecond }.Contains(unit))
            {
                factor = 1d / 8;
            }
            else if (new[] { 
                StandardUnit.Kilobits, 
                StandardUnit.KilobitsSecond
            }.Contains(unit))
            {
                factor = 8 * 16;
            }
            else if (new[] { 
                StandardUnit.Kilobytes, 
                StandardUnit.KilobytesSecond
            }.Contains(unit))
            {
                factor = 8 * 128;
            }
            else if (new[] { 
                StandardUnit.Megabits, 
                StandardUnit.MegabitsSecond
            }.Contains(unit))
            {
                factor = 8 * 16 * 1024;
            }
            else if (new[] { 
                StandardUnit.Megabytes, 
                StandardUnit.MegabytesSecond 
            }.Contains(unit))
            {
                factor = 8 * 128 * 1024;
            }
            else if (new[] { 
                StandardUnit.Gigabits, 
                StandardUnit.GigabitsSecond
            }.Contains(unit))
            {
                factor = 8 * 16 * 1024 * 1024;
            }
            else if (new[] { 
                StandardUnit.Gigabytes, 
                StandardUnit.GigabytesSecond
            }.Contains(unit))
            {
                factor = 8 * 128 * 1024 * 1024;
            }
            else if (new[] { 
                StandardUnit.Terabits, 
                StandardUnit.TerabitsSecond
            }.Contains(unit))
            {
                // The terabit and terabyte products start with 8d so they are computed as double;
                // as int they would exceed int.MaxValue. The gigabyte product 8*128*1024*1024 =
                // 2^30 still fits in an int.
                factor = 8d * 16 * 1024 * 1024 * 1024;
            }
            else if (new[] { 
                StandardUnit.Terabytes,
                StandardUnit.TerabytesSecond
            }.Contains(unit))
            {
                factor = 8d * 128 * 1024 * 1024 * 1024;
            }
            else if (new[] { StandardUnit.Seconds }.Contains(unit))
            {
                factor = 1000;
            }
            else if (new[] { StandardUnit.Microseconds }.Contains(unit))
            {
                factor = 1d / 1000;
            }
            else if (new[] { 
                StandardUnit.Bytes,
                StandardUnit.BytesSecond,
                StandardUnit.Count,
                StandardUnit.CountSecond,
                StandardUnit.None,
                StandardUnit.Percent,
                StandardUnit.Milliseconds
            }.Contains(unit))
            {
                factor = 1;
            }
            else
            {
                throw new Exception("Unknown StandardUnit: " + unit.ToString());
            }

            // The listed counters become per-second rates. With the default 300-second period, a
            // NetworkIn sum of 3,000,000 bytes becomes 10,000 bytes per second.
            if (new[] {
                "NetworkIn",
                "NetworkOut",
                "NetworkBytesIn",
                "NetworkBytesOut",
                "DiskReadOps",
                "DiskWriteOps",
                "DiskReadBytes",
                "DiskWriteBytes",
                "VolumeReadOps",
                "VolumeWriteOps" }.Contains(m.Name))
            {
                factor /= getPeriod(i);
            }
            else if ("VolumeIdleTime" == m.Name)
            {
                // VolumeIdleTime replaces the unit factor with a percentage of the period, so 150
                // idle seconds in 300 gives 150 * 100 / 300 = 50.
                factor = 100.0 / getPeriod(i);
            }

            return factor;
        }

        /// <summary>
        /// Fetches one metric's datapoints, sorts them by time and builds one Result per datapoint
        /// on the metric's channel. It reads the statistic field that matches the metric type,
        /// which is also the only statistic readStatistic requests. The unit factor is worked out
        /// separately for each datapoint.
        /// </summary>
        private IEnumerable<Result> getChannels(Metric m, Instance instance, IAmazonCloudWatch cw, DateTime start, DateTime end)
        {
            IList<Result> resultset = new List<Result>();

            foreach (Datapoint data in readStatistic(instance, m, cw, start, end).OrderBy(x => x.Timestamp))
            {
                double factor = getFactor(data.Unit, m, instance);

                Result r;
                switch (m.Type)
                {
                    case MetricType.Average:
                        r = new Result(m.ChannelId, data.Average * factor);
                        break;
                    case MetricType.Maximum:
                        r = new Result(m.ChannelId, data.Maximum * factor);
                        break;
                    case MetricType.Minimum:
                        r = new Result(m.ChannelId, data.Minimum * factor);
                        break;
                    case MetricType.Sum:
                        r = new Result(m.ChannelId, data.Sum * factor);
                        break;
                    default:
                        throw new Exception("Unknown MetricType: " + m.Type);
                }
                r.Time = data.Timestamp;
                resultset.Add(r);
            }

            return resultset;
        }

        /// <summary>
        /// Runs the default statistics pass for one instance and prints a single Telbeto.
        /// </summary>
        internal virtual void readStatistics(Instance instance)
        {
            Telbeto telbeto = new Telbeto("Ok");

            IAmazonCloudWatch cw = getCloudwatchClient();

            // date
            FileInfo file = new FileInfo((string)Config.Instance["File"]);
            DateTime start = loadStartTime(file);
            // Twelve hours past now is only an upper bound; the end time that gets stored comes
            // from the results, not from this value.
            DateTime end = DateTime.UtcNow.AddHours(12);

            foreach (Metric m in Metrics)
            {
                // The first metric that fails sets the error and stops the loop. Channels already
                // collected are kept, and they are still reported and stored below.
                try
                {
                    telbeto.Results.AddRange(getChannels(m, instance, cw, start, end));
                }
                catch (Exception e)
                {
                    telbeto.Error = true;
                    telbeto.Text = e.Message;
                    break;
                }
            }

            // Every result with the newest timestamp is removed, across all channels, so the
            // stored end is the newest remaining timestamp. Example: datapoints at 10:00, 10:05
            // and 10:10 leave 10:00 and 10:05, and 10:05 is stored. The next run starts at
            // 10:05:01, so the 10:10 period is requested again.
            if(telbeto.Results.Count > 0)
            { 
                DateTime last = telbeto.Results.Select(x => x.Time).Max().Value.ToUniversalTime();

                foreach(Result discard in telbeto.Results.Where(x => x.Time.Value.ToUniversalTime() == last).ToArray())
                {
                    telbeto.Results.Remove(discard);
                }
            }

            // If only the newest timestamp existed, the removal empties the list; the run then
            // reports no data and leaves the state file unchanged.
            if (telbeto.Results.Count == 0)
            {
                telbeto.Error = true;
                telbeto.Text = String.Format("No datasets found between {0} and {1}", start.ToLocalTime(), end.ToLocalTime());
            }
            else
            {
                end = telbeto.Results.Select(x => x.Time).Max().Value.ToUniversalTime();
                storeTime(file, end);
            }

            Console.WriteLine(telbeto);
        }
        
        /// <summary>
        /// Requests one statistic for one metric from start to end plus the period minus one
        /// second. With end 12:00 and a 300-second period, the request ends at 12:04:59. The
        /// namespace and dimensions come from the instance.
        /// </summary>
        internal IList<Datapoint> readStatistic(Instance instance, Metric metric, IAmazonCloudWatch cw, DateTime start, DateTime end)
        {
            GetMetricStatisticsRequest req = new GetMetricStatisticsRequest();
            req.StartTime = start;
            req.EndTime = end.AddSeconds(getPeriod(instance) - 1);
            req.Namespace = instance.NamespaceStr;
            req.Period = getPeriod(instance);
            req.Dimensions.AddRange(instance.getDimensions());
            req.MetricName = metric.Name;
            req.Statistics.Add(metric.Type.ToString());

            return cw.GetMetricStatistics(req).Datapoints;
        }

        /// <summary>
        /// Lists the metrics in the AWS/ namespace named after this service type and builds one
        /// line per dimension, such as AWS/EBS - VolumeId=vol-1: VolumeReadOps. Metrics without
        /// dimensions produce no line, and only the response of a single ListMetrics call is read.
        /// </summary>
        public IList<string> getMetrics()
        {
            ListMetricsResponse resp = getCloudwatchClient().ListMetrics(new ListMetricsRequest{ Namespace = "AWS/" + Namespace});
            IList<string> metrics = new List<string>();
            foreach (Amazon.CloudWatch.Model.Metric metric in resp.Metrics)
            {
                foreach (Dimension d in metric.Dimensions)
                {
                    metrics.Add("AWS/" + Namespace + " - " + d.Name +"=" + d.Value + ": " + metric.MetricName);
                }
            }

            return metrics; 
        }
    }
}
