// Replacement for the CloudWatch models and constant classes of the cloud provider's SDK
// (AWSSDK.CloudWatch is not served here): the members the sensors use.
using System;
using System.Collections.Generic;
using Amazon.Runtime;

namespace Amazon.CloudWatch
{
    public class StandardUnit : ConstantClass
    {
        public static readonly StandardUnit Seconds = new StandardUnit("Seconds");
        public static readonly StandardUnit Microseconds = new StandardUnit("Microseconds");
        public static readonly StandardUnit Milliseconds = new StandardUnit("Milliseconds");
        public static readonly StandardUnit Bytes = new StandardUnit("Bytes");
        public static readonly StandardUnit Kilobytes = new StandardUnit("Kilobytes");
        public static readonly StandardUnit Megabytes = new StandardUnit("Megabytes");
        public static readonly StandardUnit Gigabytes = new StandardUnit("Gigabytes");
        public static readonly StandardUnit Terabytes = new StandardUnit("Terabytes");
        public static readonly StandardUnit Bits = new StandardUnit("Bits");
        public static readonly StandardUnit Kilobits = new StandardUnit("Kilobits");
        public static readonly StandardUnit Megabits = new StandardUnit("Megabits");
        public static readonly StandardUnit Gigabits = new StandardUnit("Gigabits");
        public static readonly StandardUnit Terabits = new StandardUnit("Terabits");
        public static readonly StandardUnit Percent = new StandardUnit("Percent");
        public static readonly StandardUnit Count = new StandardUnit("Count");
        public static readonly StandardUnit BytesSecond = new StandardUnit("Bytes/Second");
        public static readonly StandardUnit KilobytesSecond = new StandardUnit("Kilobytes/Second");
        public static readonly StandardUnit MegabytesSecond = new StandardUnit("Megabytes/Second");
        public static readonly StandardUnit GigabytesSecond = new StandardUnit("Gigabytes/Second");
        public static readonly StandardUnit TerabytesSecond = new StandardUnit("Terabytes/Second");
        public static readonly StandardUnit BitsSecond = new StandardUnit("Bits/Second");
        public static readonly StandardUnit KilobitsSecond = new StandardUnit("Kilobits/Second");
        public static readonly StandardUnit MegabitsSecond = new StandardUnit("Megabits/Second");
        public static readonly StandardUnit GigabitsSecond = new StandardUnit("Gigabits/Second");
        public static readonly StandardUnit TerabitsSecond = new StandardUnit("Terabits/Second");
        public static readonly StandardUnit CountSecond = new StandardUnit("Count/Second");
        public static readonly StandardUnit None = new StandardUnit("None");

        public StandardUnit(string value) : base(value) { }

        public static StandardUnit FindValue(string value)
        {
            return value == null ? null : FindValue<StandardUnit>(value);
        }
    }

    public class StateValue : ConstantClass
    {
        public static readonly StateValue ALARM = new StateValue("ALARM");
        public static readonly StateValue INSUFFICIENT_DATA = new StateValue("INSUFFICIENT_DATA");
        public static readonly StateValue OK = new StateValue("OK");

        public StateValue(string value) : base(value) { }

        public static StateValue FindValue(string value)
        {
            return value == null ? null : FindValue<StateValue>(value);
        }
    }
}

namespace Amazon.CloudWatch.Model
{
    public class Dimension
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class DimensionFilter
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class Datapoint
    {
        public DateTime Timestamp { get; set; }
        public double Average { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public double Sum { get; set; }
        public double SampleCount { get; set; }
        public StandardUnit Unit { get; set; }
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
        public StandardUnit Unit { get; set; }
    }

    public class GetMetricStatisticsResponse
    {
        public string Label { get; set; }
        public List<Datapoint> Datapoints { get; set; } = new List<Datapoint>();
    }

    public class Metric
    {
        public string Namespace { get; set; }
        public string MetricName { get; set; }
        public List<Dimension> Dimensions { get; set; } = new List<Dimension>();
    }

    public class ListMetricsRequest
    {
        public string Namespace { get; set; }
        public string MetricName { get; set; }
        public List<DimensionFilter> Dimensions { get; set; } = new List<DimensionFilter>();
        public string NextToken { get; set; }
    }

    public class ListMetricsResponse
    {
        public List<Metric> Metrics { get; set; } = new List<Metric>();
        public string NextToken { get; set; }
    }

    public class MetricAlarm
    {
        public string AlarmName { get; set; }
        public string AlarmDescription { get; set; }
        public StateValue StateValue { get; set; }
        public string StateReason { get; set; }
        public string Namespace { get; set; }
        public string MetricName { get; set; }
    }

    public class DescribeAlarmsRequest
    {
        public List<string> AlarmNames { get; set; } = new List<string>();
        public StateValue StateValue { get; set; }
        public string NextToken { get; set; }
    }

    public class DescribeAlarmsResponse
    {
        public List<MetricAlarm> MetricAlarms { get; set; } = new List<MetricAlarm>();
        public string NextToken { get; set; }
    }
}
