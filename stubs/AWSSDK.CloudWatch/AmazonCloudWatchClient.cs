// Replacement for the CloudWatch client of the cloud provider's SDK (AWSSDK.CloudWatch is not served
// here): the members the sensors call. It sends real Query-API requests (Version 2010-08-01) as
// form POSTs to the configured ServiceURL, through the configured proxy, signed with the served
// AWSSDK.Core's SigV4 signer (the transport stubs/AWSSDK/QueryService.cs, linked in), and reads
// the XML answers; an error answer is thrown as AmazonCloudWatchException with the service's code
// and message.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Amazon.CloudWatch.Model;
using Amazon.Runtime;
using Amazon.Runtime.Endpoints;
using Amazon.Runtime.Internal;
using Amazon.Util;

namespace Amazon.CloudWatch
{
    public interface IAmazonCloudWatch : IDisposable
    {
        GetMetricStatisticsResponse GetMetricStatistics(GetMetricStatisticsRequest request);
        ListMetricsResponse ListMetrics(ListMetricsRequest request);
        DescribeAlarmsResponse DescribeAlarms(DescribeAlarmsRequest request);
    }

    public class AmazonCloudWatchConfig : ClientConfig
    {
        public AmazonCloudWatchConfig()
            : base(new DefaultConfigurationProvider(new IDefaultConfiguration[] { new DefaultConfiguration { Name = DefaultConfigurationMode.Standard, RetryMode = RequestRetryMode.Standard } }))
        {
        }

        public override string RegionEndpointServiceName { get { return "monitoring"; } }
        public override string ServiceVersion { get { return "2010-08-01"; } }
        public override string UserAgent { get { return "aws-sdk-dotnet-cloudwatch-stub"; } }

        public override Endpoint DetermineServiceOperationEndpoint(ServiceOperationEndpointParameters parameters)
        {
            return new Endpoint(ServiceURL ?? "https://monitoring." + RegionEndpoint.SystemName + ".amazonaws.com");
        }
    }

    public class AmazonCloudWatchException : AmazonServiceException
    {
        public AmazonCloudWatchException(string message, ErrorType errorType, string errorCode, string requestId, HttpStatusCode statusCode)
            : base(message, errorType, errorCode, requestId, statusCode) { }
    }

    public class AmazonCloudWatchClient : IAmazonCloudWatch
    {
        static readonly XNamespace Ns = "http://monitoring.amazonaws.com/doc/2010-08-01/";
        readonly string _accessKey, _secretKey;
        readonly AmazonCloudWatchConfig _config;

        public AmazonCloudWatchClient(string awsAccessKeyId, string awsSecretAccessKey, AmazonCloudWatchConfig config)
        {
            _accessKey = awsAccessKeyId;
            _secretKey = awsSecretAccessKey;
            _config = config;
        }

        public GetMetricStatisticsResponse GetMetricStatistics(GetMetricStatisticsRequest request)
        {
            var p = new List<KeyValuePair<string, string>>();
            Add(p, "Namespace", request.Namespace);
            Add(p, "MetricName", request.MetricName);
            Add(p, "StartTime", request.StartTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture));
            Add(p, "EndTime", request.EndTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture));
            Add(p, "Period", request.Period.ToString(CultureInfo.InvariantCulture));
            AddDimensions(p, "Dimensions", request.Dimensions);
            for (int i = 0; i < request.Statistics.Count; i++) Add(p, "Statistics.member." + (i + 1), request.Statistics[i]);
            if (request.Unit != null) Add(p, "Unit", request.Unit.Value);
            XElement result = Call("GetMetricStatistics", p);
            var response = new GetMetricStatisticsResponse { Label = (string)result.Element(Ns + "Label") };
            foreach (XElement m in Members(result.Element(Ns + "Datapoints")))
            {
                response.Datapoints.Add(new Datapoint
                {
                    Timestamp = DateTime.Parse((string)m.Element(Ns + "Timestamp"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal),
                    Average = Number(m, "Average"),
                    Maximum = Number(m, "Maximum"),
                    Minimum = Number(m, "Minimum"),
                    Sum = Number(m, "Sum"),
                    SampleCount = Number(m, "SampleCount"),
                    Unit = StandardUnit.FindValue((string)m.Element(Ns + "Unit")),
                });
            }
            return response;
        }

        public ListMetricsResponse ListMetrics(ListMetricsRequest request)
        {
            var p = new List<KeyValuePair<string, string>>();
            Add(p, "Namespace", request.Namespace);
            Add(p, "MetricName", request.MetricName);
            AddDimensions(p, "Dimensions", request.Dimensions.Select(d => new Dimension { Name = d.Name, Value = d.Value }).ToList());
            Add(p, "NextToken", request.NextToken);
            XElement result = Call("ListMetrics", p);
            var response = new ListMetricsResponse { NextToken = (string)result.Element(Ns + "NextToken") };
            foreach (XElement m in Members(result.Element(Ns + "Metrics")))
            {
                var metric = new Model.Metric { Namespace = (string)m.Element(Ns + "Namespace"), MetricName = (string)m.Element(Ns + "MetricName") };
                foreach (XElement d in Members(m.Element(Ns + "Dimensions")))
                {
                    metric.Dimensions.Add(new Dimension { Name = (string)d.Element(Ns + "Name"), Value = (string)d.Element(Ns + "Value") });
                }
                response.Metrics.Add(metric);
            }
            return response;
        }

        public DescribeAlarmsResponse DescribeAlarms(DescribeAlarmsRequest request)
        {
            var p = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < request.AlarmNames.Count; i++) Add(p, "AlarmNames.member." + (i + 1), request.AlarmNames[i]);
            if (request.StateValue != null) Add(p, "StateValue", request.StateValue.Value);
            Add(p, "NextToken", request.NextToken);
            XElement result = Call("DescribeAlarms", p);
            var response = new DescribeAlarmsResponse { NextToken = (string)result.Element(Ns + "NextToken") };
            foreach (XElement a in Members(result.Element(Ns + "MetricAlarms")))
            {
                response.MetricAlarms.Add(new MetricAlarm
                {
                    AlarmName = (string)a.Element(Ns + "AlarmName"),
                    AlarmDescription = (string)a.Element(Ns + "AlarmDescription"),
                    StateValue = StateValue.FindValue((string)a.Element(Ns + "StateValue")),
                    StateReason = (string)a.Element(Ns + "StateReason"),
                    Namespace = (string)a.Element(Ns + "Namespace"),
                    MetricName = (string)a.Element(Ns + "MetricName"),
                });
            }
            return response;
        }

        public void Dispose() { }

        static void Add(List<KeyValuePair<string, string>> p, string name, string value)
        {
            if (value != null) p.Add(new KeyValuePair<string, string>(name, value));
        }

        static void AddDimensions(List<KeyValuePair<string, string>> p, string prefix, IList<Dimension> dims)
        {
            for (int i = 0; i < dims.Count; i++)
            {
                Add(p, prefix + ".member." + (i + 1) + ".Name", dims[i].Name);
                Add(p, prefix + ".member." + (i + 1) + ".Value", dims[i].Value);
            }
        }

        static IEnumerable<XElement> Members(XElement list)
        {
            return list == null ? Enumerable.Empty<XElement>() : list.Elements(Ns + "member");
        }

        static double Number(XElement e, string name)
        {
            XElement v = e.Element(Ns + name);
            return v == null ? 0 : double.Parse(v.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>Posts one signed Query-API call and returns its &lt;ActionResult&gt; element.</summary>
        XElement Call(string action, List<KeyValuePair<string, string>> parameters)
        {
            var service = new QueryService(_accessKey, _secretKey, _config.DetermineServiceOperationEndpoint(null).URL, _config.ServiceVersion,
                (message, code, status) => new AmazonCloudWatchException(message, code == null ? ErrorType.Unknown : ErrorType.Sender, code, null, status))
            {
                Proxy = string.IsNullOrEmpty(_config.ProxyHost) ? null : _config.GetWebProxy(),
                Timeout = _config.Timeout,
                UserAgent = _config.UserAgent,
                Region = string.IsNullOrEmpty(_config.AuthenticationRegion) ? null : _config.AuthenticationRegion,
            };
            XElement root = service.Call(action, parameters.SelectMany(kv => new[] { kv.Key, kv.Value }).ToArray());
            return root.Element(Ns + action + "Result") ?? new XElement(Ns + action + "Result");
        }
    }
}
