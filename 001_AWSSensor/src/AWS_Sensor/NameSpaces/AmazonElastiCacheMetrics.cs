using System.Collections.Generic;
using System.Linq;

namespace AWS_Sensor.NameSpaces
{
    /// <summary>
    /// The region's cache clusters, by cluster id.
    /// </summary>
    class AmazonElastiCacheMetrics : ServiceMetrics
    {
        Amazon.ElastiCache.AmazonElastiCache cache = null;

        protected override string Prefix { get { return "EC"; } }
        protected override string NameSpace { get { return "ElastiCache"; } }
        protected override string Dimension { get { return "CacheClusterId"; } }

        protected override void CreateClient(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            cache = Amazon.AWSClientFactory.CreateAmazonElastiCacheClient(sAWSAccessKey, sAWSSecretKey, new Amazon.ElastiCache.AmazonElastiCacheConfig().WithServiceURL("https://elasticache." + sRegion + ".amazonaws.com"));
        }

        protected override IEnumerable<string> ReadIDs()
        {
            return cache.DescribeCacheClusters(new Amazon.ElastiCache.Model.DescribeCacheClustersRequest()).DescribeCacheClustersResult.CacheClusters.Select(c => c.CacheClusterId);
        }

        protected override List<ACRequest> Requests
        {
            get
            {
                return new List<ACRequest>()
                {
                    new ACRequest("CPUUtilization", eStatistics.Average),
                    new ACRequest("SwapUsage", eStatistics.Average),
                    new ACRequest("FreeableMemory", eStatistics.Average),
                    new ACRequest("NetworkBytesIn", eStatistics.Sum),
                    new ACRequest("NetworkBytesOut", eStatistics.Sum),
                    new ACRequest("CurrConnections", eStatistics.Average),
                    new ACRequest("CurrItems", eStatistics.Average),
                    new ACRequest("Evictions", eStatistics.Sum),
                    new ACRequest("GetHits", eStatistics.Sum),
                    new ACRequest("GetMisses", eStatistics.Sum)
                };
            }
        }

        public void DisplayClusterMetricValue(string sAWSAccessKey, string sAWSSecretKey, string sRegion, string sID, int frequency)
        {
            DisplayMetricValue(sAWSAccessKey, sAWSSecretKey, sRegion, sID, frequency);
        }
    }
}
