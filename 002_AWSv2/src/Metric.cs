/*
 * Immutable description of one CloudWatch metric to fetch: its name, the statistic to request, and
 * the output channel its values are reported under.
 */
namespace AWSv2
{
    public class Metric
    {
        public string Name { get; private set; }
        public int ChannelId { get; private set; }
        public MetricType Type { get; private set; }

        public Metric(string name, MetricType statistic, int channelid)
        { 
            Name = name;
            Type = statistic;
            ChannelId = channelid;
        }
    }
}
