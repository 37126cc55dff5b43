/*
 * Names the aggregation a metric uses, such as Sum for SQS counters.
 */
namespace AWSv2
{
    public enum MetricType
    {
        Sum,
        Average,
        Minimum,
        Maximum,
    }
}
