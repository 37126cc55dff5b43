// Replacement for the CloudWatch part of the cloud provider's SDK 1.3.19 (not served): the client,
// its config, the fluent requests and the *Result answers that 001 uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Amazon.CloudWatch.Model;
using Amazon.Util;

namespace Amazon.CloudWatch
{
    public interface AmazonCloudWatch : IDisposable
    {
        ListMetricsResponse ListMetrics(ListMetricsRequest request);
        GetMetricStatisticsResponse GetMetricStatistics(GetMetricStatisticsRequest request);
    }

    public class AmazonCloudWatchConfig
    {
        public string ServiceURL { get; set; } = "https://monitoring.us-east-1.amazonaws.com";

        public AmazonCloudWatchConfig WithServiceURL(string url) { ServiceURL = url; return this; }
    }

    public class AmazonCloudWatchException : AmazonServiceError
    {
        public AmazonCloudWatchException(string message, string errorCode, HttpStatusCode statusCode) : base(message, errorCode, statusCode) { }
    }

    public class AmazonCloudWatchClient : AmazonCloudWatch
    {
        readonly QueryService service;

        public AmazonCloudWatchClient(string awsAccessKeyId, string awsSecretAccessKey, AmazonCloudWatchConfig config)
        {
            service = new QueryService(awsAccessKeyId, awsSecretAccessKey, config.ServiceURL, "2010-08-01", (m, c, s) => new AmazonCloudWatchException(m, c, s));
        }

        public ListMetricsResponse ListMetrics(ListMetricsRequest request)
        {
            var root = service.Call("ListMetrics", "Namespace", request.Namespace, "MetricName", request.MetricName, "NextToken", request.NextToken);
            var result = new ListMetricsResult { NextToken = QueryService.Value(root, "NextToken") };
            foreach (var m in QueryService.All(root, "Metrics").SelectMany(l => l.Elements().Where(e => e.Name.LocalName == "member")))
            {
                result.Metrics.Add(new Metric
                {
                    Namespace = QueryService.Value(m, "Namespace"),
                    MetricName = QueryService.Value(m, "MetricName"),
                    Dimensions = QueryService.All(m, "Dimensions").SelectMany(l => l.Elements()).Select(d => new Dimension { Name = QueryService.Value(d, "Name"), Value = QueryService.Value(d, "Value") }).ToList(),
                });
            }
            return new ListMetricsResponse { ListMetricsResult = result };
        }

        public GetMetricStatisticsResponse GetMetricStatistics(GetMetricStatisticsRequest request)
        {
            var p = new List<string> {
                "Namespace", request.Namespace, "MetricName", request.MetricName, "Period", request.Period.ToString(CultureInfo.InvariantCulture),
                "StartTime", Utc(request.StartTime),
                "EndTime", Utc(request.EndTime) };
            for (int i = 0; i < request.Dimensions.Count; i++)
            {
                p.AddRange(new[] { "Dimensions.member." + (i + 1) + ".Name", request.Dimensions[i].Name, "Dimensions.member." + (i + 1) + ".Value", request.Dimensions[i].Value });
            }
            for (int i = 0; i < request.Statistics.Count; i++) p.AddRange(new[] { "Statistics.member." + (i + 1), request.Statistics[i] });
            var root = service.Call("GetMetricStatistics", p.ToArray());
            var result = new GetMetricStatisticsResult { Label = QueryService.Value(root, "Label") };
            foreach (var d in QueryService.All(root, "Datapoints").SelectMany(l => l.Elements()))
            {
                result.Datapoints.Add(new Datapoint
                {
                    Timestamp = DateTime.Parse(QueryService.Value(d, "Timestamp"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal),
                    Unit = QueryService.Value(d, "Unit"),
                    Average = Number(d, "Average"),
                    Sum = Number(d, "Sum"),
                    Minimum = Number(d, "Minimum"),
                    Maximum = Number(d, "Maximum"),
                    SampleCount = Number(d, "SampleCount"),
                });
            }
            return new GetMetricStatisticsResponse { GetMetricStatisticsResult = result };
        }

        // a time of unspecified kind is sent as it is; only a local one is converted
        static string Utc(DateTime t) => (t.Kind == DateTimeKind.Local ? t.ToUniversalTime() : t).ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);

        static double Number(System.Xml.Linq.XElement e, string name)
        {
            string v = QueryService.Value(e, name);
            return v == null ? 0 : double.Parse(v, CultureInfo.InvariantCulture);
        }

        public void Dispose() { }
    }
}

namespace Amazon.CloudWatch.Model
{
    public class Dimension
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public Dimension WithName(string name) { Name = name; return this; }
        public Dimension WithValue(string value) { Value = value; return this; }
    }

    public class Metric
    {
        public string Namespace { get; set; }
        public string MetricName { get; set; }
        public List<Dimension> Dimensions { get; set; } = new List<Dimension>();
    }

    public class Datapoint
    {
        public DateTime Timestamp { get; set; }
        public string Unit { get; set; }
        public double Average { get; set; }
        public double Sum { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public double SampleCount { get; set; }
    }

    public class ListMetricsRequest
    {
        public string Namespace { get; set; }
        public string MetricName { get; set; }
        public string NextToken { get; set; }
        public ListMetricsRequest WithNamespace(string value) { Namespace = value; return this; }
        public ListMetricsRequest WithMetricName(string value) { MetricName = value; return this; }
    }

    public class ListMetricsResult
    {
        public List<Metric> Metrics { get; set; } = new List<Metric>();
        public string NextToken { get; set; }
    }

    public class ListMetricsResponse
    {
        public ListMetricsResult ListMetricsResult { get; set; }
    }

    public class GetMetricStatisticsRequest
    {
        public string Namespace { get; set; }
        public string MetricName { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Period { get; set; }
        public List<Dimension> Dimensions { get; set; } = new List<Dimension>();
        public List<string> Statistics { get; set; } = new List<string>();
        public GetMetricStatisticsRequest WithNamespace(string value) { Namespace = value; return this; }
        public GetMetricStatisticsRequest WithMetricName(string value) { MetricName = value; return this; }
        public GetMetricStatisticsRequest WithStartTime(DateTime value) { StartTime = value; return this; }
        public GetMetricStatisticsRequest WithEndTime(DateTime value) { EndTime = value; return this; }
        public GetMetricStatisticsRequest WithPeriod(int value) { Period = value; return this; }
        public GetMetricStatisticsRequest WithDimensions(params Dimension[] values) { Dimensions.AddRange(values); return this; }
        public GetMetricStatisticsRequest WithStatistics(params string[] values) { Statistics.AddRange(values); return this; }
    }

    public class GetMetricStatisticsResult
    {
        public string Label { get; set; }
        public List<Datapoint> Datapoints { get; set; } = new List<Datapoint>();
    }

    public class GetMetricStatisticsResponse
    {
        public GetMetricStatisticsResult GetMetricStatisticsResult { get; set; }
    }
}
