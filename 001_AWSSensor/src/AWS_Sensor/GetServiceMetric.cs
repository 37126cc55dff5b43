/*
 * Queries CloudWatch for one or more metrics of a single resource and prints them as one telbeto
 * XML document on standard output. The public overload loops over the requests and calls the
 * private overload once per metric. Each call fetches statistics for a recent time window, reduces
 * the datapoints to one number, converts the unit to bytes, per-second rates or milliseconds,
 * renames the channel through a lookup table and returns one Result block. The lookup table is the
 * only shared state and is filled on first use. The public overload ends the process after
 * printing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Amazon.CloudWatch;
using Amazon.CloudWatch.Model;

namespace AWS_Sensor
{
    /// <summary>
    /// Each member's name is sent to CloudWatch through ToString() as the statistic to fetch, so
    /// the names must match the statistic names the API accepts.
    /// </summary>
    enum eStatistics { Sum, Average, Minimum, Maximum };
    class GetServiceMetric
    {
        /// <summary>
        /// Maps raw CloudWatch metric names to channel display names. It stays empty until the
        /// first call to updateName fills it.
        /// </summary>
        private static Dictionary<string, string> namen = new Dictionary<string, string>();

        /// <summary>
        /// Builds the Result block for one metric. It returns an empty string when the window has
        /// no datapoints, and that is how the caller skips the metric.
        /// </summary>
        private static string DisplayServiceMetricValue(string sName, string sID, AmazonCloudWatch cw, string sNameSpace, string sType, eStatistics statistics, int sfrequency, string availabilityZone)
        {
            try
            {
                // Only a null result of this listing changes the flow, and a null result leads to
                // the throw in the else branch.
                var Request = new ListMetricsRequest()
                    .WithNamespace("AWS/" + sNameSpace)
                    .WithMetricName(sName) ;

                var Response = cw.ListMetrics(Request);

                if (Response.ListMetricsResult != null)
                {
                    // Shifts both ends of the window back by 120 seconds. For sfrequency 300 the
                    // window runs from now minus 420 s to now minus 120 s, which is 300 seconds
                    // and up to five 60-second datapoints.
                    int lat = 120;
                    // Formatting with "s" and parsing back drops fractional seconds, so the start
                    // time is a whole second in UTC.
                    var dt = DateTime.Parse(DateTime.Now.AddSeconds((-sfrequency)).AddSeconds(-1*lat).ToUniversalTime().ToString("s"));

                    // Period 60 asks for one datapoint per minute. The first dimension pairs the
                    // caller's dimension name sType with the resource id sID.
                    var getStat = new GetMetricStatisticsRequest()
                        .WithStartTime(dt)
                        .WithNamespace("AWS/" + sNameSpace)
                        .WithPeriod(60)
                        .WithDimensions(new Dimension[] { new Dimension().WithName(sType).WithValue(sID) })
                        .WithMetricName(sName)
                        .WithStatistics(new string[] { statistics.ToString() });

                    // DateTime.Now is read again here. The window length used for per-second rates
                    // below is taken from the request, not from sfrequency.
                    var request = getStat.WithEndTime(DateTime.Parse(DateTime.Now.AddSeconds(-1 * lat).ToUniversalTime().ToString("s")));
                    if (!string.IsNullOrEmpty(availabilityZone))
                    {
                        // A second dimension narrows the datapoints to those that match both the
                        // resource and the zone.
                        request.Dimensions.Add(new Dimension().WithName("AvailabilityZone").WithValue(availabilityZone));
                    }

                    var response = cw.GetMetricStatistics(request);

                    GetMetricStatisticsResult getMetricStatisticsResult = response.GetMetricStatisticsResult;

                    int iVolumeMode=0;
                    string sReturn;
                    bool bCustom = false;
                    string sValueLookup = string.Empty;
                    string sVolumeSize = string.Empty;

                    if (getMetricStatisticsResult.Datapoints.Count == 0) return "";
                    // The unit is taken from the first datapoint only. The conversions below
                    // assume all datapoints share it.
                    string sUnit = getMetricStatisticsResult.Datapoints[0].Unit;
                    double dValue = 0.0;

                    switch (statistics)
                    {
                        case eStatistics.Average:
                            // This is the plain mean of the per-minute averages, so minutes are
                            // not weighted by sample count. Choosing Average always turns on float
                            // output.
                            dValue = getMetricStatisticsResult.Datapoints.Average(dp => dp.Average);
                            iVolumeMode = 1;
                            break;
                        case eStatistics.Sum:
                            dValue = getMetricStatisticsResult.Datapoints.Sum(dp => dp.Sum);
                            break;
                        case eStatistics.Maximum:
                            dValue = getMetricStatisticsResult.Datapoints.Max(dp => dp.Maximum);
                            break;
                        case eStatistics.Minimum:
                            dValue = getMetricStatisticsResult.Datapoints.Min(dp => dp.Minimum);
                            break;
                        default:
                            throw new ACException("Cannot return requested statistics", true);
                    }
                    // The check runs on the raw unit before the rewrites below, so these three
                    // units always produce float output with five decimals.
                    if (sUnit == "Percent" || sUnit == "Count/Second" || sUnit == "Bytes/Second") iVolumeMode = 1;
                    if (sUnit == "Seconds")
                    {
                        sUnit = "TimeSeconds";
                    }
                    else if (sUnit == "Microseconds")
                    {
                        sUnit = "TimeResponse";
                        // Converts microseconds to milliseconds so that both time units leave as
                        // TimeResponse in the same scale. For example, 2500 µs becomes 2.5.
                        dValue = dValue / 1000.0;
                    }
                    else if (sUnit == "Milliseconds")
                    {
                        sUnit = "TimeResponse";
                    }
                    else if (sUnit == "Bytes")
                    {
                        sUnit = getSizeUnit(sName);
                    }
                    else if (sUnit == "Kilobytes")
                    {
                        sUnit = getSizeUnit(sName);
                        // The byte-sized units are scaled to plain bytes by powers of 1024, and
                        // getSizeUnit picks the output unit from the metric name.
                        dValue = dValue * 1024.0;
                    }
                    else if (sUnit == "Megabytes")
                    {
                        sUnit = getSizeUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0;
                    }
                    else if (sUnit == "Gigabytes")
                    {
                        sUnit = getSizeUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 * 1024.0;
                    }
                    else if (sUnit == "Terabytes")
                    {
                        sUnit = getSizeUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 * 1024.0 * 1024.0;
                    }
                    else if (sUnit == "Bits")
                    {
                        sUnit = getSizeUnit(sName);
                    }
                    else if (sUnit == "Kilobits")
                    {
                        sUnit = getSizeUnit(sName);
                        // The bit units are turned into bytes by dividing by 8 after scaling. For
                        // example, 2 Kilobits gives 2 × 1024 / 8 = 256.
                        dValue = dValue * 1024.0 / 8.0;
                    }
                    else if (sUnit == "Megabits")
                    {
                        sUnit = getSizeUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 / 8.0;
                    }
                    else if (sUnit == "Gigabits")
                    {
                        sUnit = getSizeUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 * 1024.0 / 8.0;
                    }
                    else if (sUnit == "Terabits")
                    {
                        sUnit = getSizeUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 * 1024.0 * 1024.0 / 8.0;
                    }
                    else if (sUnit == "Bytes/Second")
                    {
                        // Rates are scaled to bytes per second in the same way as sizes, and
                        // getSpeedUnit names the output unit.
                        sUnit = getSpeedUnit(sName);
                    }
                    else if (sUnit == "Kilobytes/Second")
                    {
                        sUnit = getSpeedUnit(sName);
                        dValue = dValue * 1024.0;
                    }
                    else if (sUnit == "Megabytes/Second")
                    {
                        sUnit = getSpeedUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0;
                    }
                    else if (sUnit == "Gigabytes/Second")
                    {
                        sUnit = getSpeedUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 * 1024.0;
                    }
                    else if (sUnit == "Terabytes/Second")
                    {
                        sUnit = getSpeedUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 * 1024.0 * 1024.0;
                    }
                    else if (sUnit == "Bits/Second")
                    {
                        sUnit = getSpeedUnit(sName);
                        dValue = dValue / 8.0;
                    }
                    else if (sUnit == "Kilobits/Second")
                    {
                        sUnit = getSpeedUnit(sName);
                        dValue = dValue * 1024.0 / 8.0;
                    }
                    else if (sUnit == "Megabits/Second")
                    {
                        sUnit = getSpeedUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 / 8.0;
                    }
                    else if (sUnit == "Gigabits/Second")
                    {
                        sUnit = getSpeedUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 * 1024.0 / 8.0;
                    }
                    else if (sUnit == "Terabits/Second")
                    {
                        sUnit = getSpeedUnit(sName);
                        dValue = dValue * 1024.0 * 1024.0 * 1024.0 * 1024.0 / 8.0;
                    }
                    else if (sUnit == "Count/Second")
                    {
                        // Count/Second keeps its raw text but is emitted as a CustomUnit. Unit
                        // strings not matched above pass through unchanged as a normal Unit.
                        bCustom = true;
                    }


                    // These checks run after the unit conversion and override its unit, whatever
                    // statistic or raw unit was used.
                    if (sName == "CPUUtilization")
                    {
                        sUnit = "CPU";
                    }
                    else if (sName.StartsWith("StatusCheckFailed"))
                    {
                        bCustom = true;
                        sUnit = "";
                        // Status checks get an empty custom unit and a ValueLookup, which replaces
                        // VolumeSize and decimalmode in the output.
                        sValueLookup = "telbeto.standardlookups.aws.status";
                    }

                    // The network, disk-ops and disk-bytes branches override both the unit and the
                    // custom flag set above, and they force float output.
                    if (sName == "NetworkIn" || sName == "NetworkOut" || sName == "NetworkBytesIn" || sName == "NetworkBytesOut")
                    {
                        sUnit = "SpeedNet";
                        bCustom = false;
                        sVolumeSize = "KiloByte";
                        iVolumeMode = 1;
                        // Turns the value into a per-second rate over the request window. For
                        // example, a Sum of 3,000,000 bytes over 300 s gives 10,000 bytes per
                        // second. The division applies whatever statistic was requested.
                        dValue = dValue  / (request.EndTime-request.StartTime).TotalSeconds;
                    }
                    else if (sName == "DiskReadOps" || sName == "DiskWriteOps")
                    {
                        // The unit is emitted as a CustomUnit text because of bCustom.
                        sUnit = "Ops/sec";
                        bCustom = true;
                        iVolumeMode = 1;
                        dValue = dValue / (request.EndTime - request.StartTime).TotalSeconds;
                    }
                    else if (sName == "DiskReadBytes" || sName == "DiskWriteBytes")
                    {
                        sUnit = "SpeedDisk";
                        bCustom = false;
                        sVolumeSize = "Byte";
                        iVolumeMode = 1;
                        dValue = dValue / (request.EndTime - request.StartTime).TotalSeconds;
                    }
                    // The display name is applied last because every check above compares against
                    // the raw CloudWatch name.
                    sName = updateName(sName);
                    sReturn = "<Result>\r\n";
                    sReturn += string.Format("\t<Channel>{0}</Channel>\r\n", sName);
                    // The tag name switches between CustomUnit and Unit, so a single line carries
                    // either kind.
                    sReturn += string.Format("\t<{0}>{1}</{0}>\r\n", (bCustom) ? "CustomUnit" : "Unit", sUnit);
                    if (string.IsNullOrEmpty(sValueLookup))
                    {
                        if (!string.IsNullOrEmpty(sVolumeSize))
                        {
                            sReturn += string.Format("\t<VolumeSize>{0}</VolumeSize>\r\n", sVolumeSize);
                        }
                        sReturn += "\t<decimalmode>auto</decimalmode>\r\n";
                    }
                    else
                    {
                        sReturn += string.Format("\t<ValueLookup>{0}</ValueLookup>\r\n", sValueLookup);
                    }
                    // Float carries 0 or 1 and must agree with the rounding on the next line.
                    sReturn += string.Format("\t<Float>{0}</Float>\r\n", iVolumeMode);
                    // Float output keeps five decimals and the other modes round to an integer.
                    // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5
                    // becomes 4. With mode 1, 12.3456789 becomes 12.34568. The en-US format keeps
                    // a dot as the decimal separator on any host culture.
                    sReturn += string.Format("\t<Value>{0}</Value>\r\n", ((iVolumeMode==1)?Math.Round(dValue,5):Math.Round(dValue,0)).ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
                    sReturn += "</Result>\r\n";



                    return sReturn;

                }
                else
                {
                    // This throw happens inside the try, so the catch below wraps it as well.
                    throw new ACException("Unknown Error #00F001", false);
                }
            }
            catch (Exception exception)
            {
                // Every exception from this method reaches here and is wrapped with the original
                // as its inner exception. That includes the statistics error and the null-result
                // error thrown above, as well as SDK failures.
                throw new ACException("Unknown Error #00F002", exception, false);
            }
        }

        /// <summary>
        /// Returns the display name for a raw metric name, or the name unchanged when it is not in
        /// the table.
        /// </summary>
        private static string updateName(string sName)
        {
            // The table is filled only when it is empty, so this runs once per process.
            // Dictionary.Add throws on a repeated key, so each raw name may appear once here.
            // Different raw names may share a display name, as NetworkIn and NetworkBytesIn do.
            if (namen.Count == 0)
            {
                namen.Add("ApproximateNumberOfMessagesDelayed", "Messages Delayed(aprox.)");
                namen.Add("ApproximateNumberOfMessagesNotVisible", "Messages Not Visible(aprox.)");
                namen.Add("ApproximateNumberOfMessagesVisible", "Messages Visible(aprox.)");
                namen.Add("BytesReadIntoMemcached", "Bytes Read Into Memcached");
                namen.Add("BytesUsedForCacheItems", "Bytes Used For Cache Items");
                namen.Add("BytesWrittenOutFromMemcached", "Bytes Written Out From Memcached");
                namen.Add("CasBadval", "CheckAndSet Bad Value");
                namen.Add("CasHits", "CheckAndSet Hits");
                namen.Add("CasMisses", "CheckAndSet Misses");
                namen.Add("CmdFlush", "Flush Count");
                namen.Add("Cmdget", "Get Count");
                namen.Add("Cmdset", "Set Count");
                namen.Add("CPUUtilization", "CPU Utilization");
                namen.Add("CPUCreditUsage", "CPU Credit Usage");
                namen.Add("CPUCreditBalance", "CPU Credit Balance");
                namen.Add("CurrConnections", "Current Connections");
                namen.Add("CurrItems", "Current Items");
                namen.Add("DatabaseConnections", "Database Connections");
                namen.Add("DecrHits", "Decrement Hits");
                namen.Add("DecrMisses", "Decrement Misses");
                namen.Add("DeleteHits", "Delete Hits");
                namen.Add("DeleteMisses", "Delete Misses");
                namen.Add("DiskReadBytes", "DiskRead");
                namen.Add("DiskReadOps", "DiskRead Ops");
                namen.Add("DiskWriteBytes", "DiskWrite");
                namen.Add("DiskWriteOps", "DiskWrite Ops");
                namen.Add("Evictions", "Evictions");
                namen.Add("FreeableMemory", "Memory Freeable");
                namen.Add("FreeStorageSpace", "Storage Free");
                namen.Add("GetHits", "Get Hits");
                namen.Add("GetMisses", "Get Misses");
                namen.Add("HealthyHostCount", "Healthy Hosts");
                namen.Add("HTTPCode_Backend_2XX", "HTTPCode Backend_2XX");
                namen.Add("HTTPCode_Backend_3XX", "HTTPCode Backend_3XX");
                namen.Add("HTTPCode_Backend_4XX", "HTTPCode Backend_4XX");
                namen.Add("HTTPCode_Backend_5XX", "HTTPCode Backend_5XX");
                namen.Add("HTTPCode_ELB_4XX", "HTTPCode ELB_4XX");
                namen.Add("HTTPCode_ELB_5XX", "HTTPCode ELB_5XX");
                namen.Add("IncrHits", "Increment Hits");
                namen.Add("IncrMisses", "Increment Misses");
                namen.Add("Latency", "Latency");
                namen.Add("NetworkBytesIn", "Network In");
                namen.Add("NetworkBytesOut", "Network Out");
                namen.Add("NetworkIn", "Network In");
                namen.Add("NetworkOut", "Network Out");
                namen.Add("NewConnections", "New Connections");
                namen.Add("NewItems", "New Items");
                namen.Add("NumberOfEmptyReceives", "Empty Receives");
                namen.Add("NumberOfMessagesDeleted", "Messages Deleted");
                namen.Add("NumberOfMessagesPublished", "Messages Published ");
                namen.Add("NumberOfMessagesReceived", "Messages Received");
                namen.Add("NumberOfMessagesSent", "Messages Sent");
                namen.Add("NumberOfNotificationsDelivered", "Notifications Delivered");
                namen.Add("NumberOfNotificationsFailed", "Notifications Failed");
                namen.Add("PublishSize", "Messages Published Size");
                namen.Add("ReadIOPS", "Read Ops");
                namen.Add("ReadLatency", "Read Latency");
                namen.Add("ReadThroughput", "Read Throughput");
                namen.Add("Reclaimed", "Reclaimed");
                namen.Add("RequestCount", "Requests");
                namen.Add("SentMessageSize", "Messages Sent Size");
                namen.Add("StatusCheckFailed", "Status");
                namen.Add("StatusCheckFailed_Instance", "Status (Instance)");
                namen.Add("StatusCheckFailed_System", "Status (System)");
                namen.Add("SwapUsage", "Swap Usage");
                namen.Add("UnHealthyHostCount", "Unhealthy Hosts");
                namen.Add("UnusedMemory", "Memory Unused");
                namen.Add("VolumeIdleTime", "Idle Time");
                namen.Add("VolumeQueueLength", "Queue Length");
                namen.Add("VolumeReadBytes", "Read");
                namen.Add("VolumeReadOps", "Read Ops");
                namen.Add("VolumeTotalReadTime", "Total Read Time");
                namen.Add("VolumeTotalWriteTime", "Total Write Time");
                namen.Add("VolumeWriteBytes", "Write");
                namen.Add("VolumeWriteOps", "Write Ops");
                namen.Add("WriteIOPS", "Write Ops");
                namen.Add("WriteLatency", "Write Latency");
                namen.Add("WriteThroughput", "Write Throughput");
            }

            if (namen.ContainsKey(sName))
            {
                return namen[sName];
            }
            else return sName;
        }

        /// <summary>
        /// Both branches return SpeedDisk, so every rate unit maps to SpeedDisk whatever the name.
        /// </summary>
        private static string getSpeedUnit(string sName)
        {
            if (sName == "ReadThroughput" || sName == "WriteThroughput") return "SpeedDisk";
            else return "SpeedDisk";
        }

        /// <summary>
        /// Network metrics map to BytesBandwidth and the listed storage and message-size metrics
        /// map to BytesDisk. Every other name, including the memory names, maps to BytesMemory.
        /// </summary>
        private static string getSizeUnit(string sName)
        {
            if (sName == "NetworkIn" || sName == "NetworkOut" || sName == "NetworkBytesIn" || sName == "NetworkBytesOut") return "BytesBandwidth";
            else if (sName == "DiskReadBytes" || sName == "DiskWriteBytes" || sName == "FreeStorageSpace" || sName == "VolumeReadBytes" || sName == "VolumeWriteBytes" || sName == "SwapUsage" || sName == "PublishSize" || sName == "SentMessageSize" ) return "BytesDisk";
            else if (sName == "FreeableMemory" || sName == "UnusedMemory" || sName == "BytesUsedForCacheItems" || sName == "BytesReadIntoMemcached") return "BytesMemory";
            else return "BytesMemory";
        }

        /// <summary>
        /// Builds one Result block for each requested metric and prints them all in a single telbeto
        /// document. Metrics without data add nothing. If none of them return data, it throws;
        /// otherwise it prints and ends the process with exit code 0.
        /// </summary>
        public static void DisplayServiceMetricValue(List<ACRequest> Requests, string sID, AmazonCloudWatch cw, string sNameSpace, string sType, int sfrequency, string availabilityZone= "")
        {
            // Blocks are joined in request order. Every request shares the same id, namespace,
            // dimension, zone and window, and only the metric and statistic differ.
            string sReturn = string.Empty;
            foreach (var Request in Requests)
            {
                // An exception for any single metric leaves the loop, so nothing is printed even
                // if earlier metrics returned data.
                sReturn += DisplayServiceMetricValue(Request.Metric, sID, cw, sNameSpace, sType, Request.Statistic, sfrequency, availabilityZone);
            }
            // The document ends with a fixed OK text element after all the Result blocks.
            if (string.IsNullOrEmpty(sReturn)) throw new Exception("Could not retrieve any data. Please make sure your scanning interval is longer than the monitoring interval for this instance and that the system time on your probe server is synchronized to global time.");
            else Console.WriteLine("<telbeto>" + Environment.NewLine + sReturn + "<text>OK</text>" + Environment.NewLine + "</telbeto>");
            // Exit is reached only when nothing threw, and it ends the process, so control never
            // returns to the caller.
            Environment.Exit(0);
        }
    }
}
