namespace AWS_Sensor
{
    /// <summary>
    /// One metric to read for a resource, with the statistic that reduces its datapoints.
    /// </summary>
    class ACRequest
    {
        public string Metric { get; private set; }
        public eStatistics Statistic { get; private set; }

        public ACRequest(string metric, eStatistics statistic)
        {
            Metric = metric;
            Statistic = statistic;
        }
    }
}
