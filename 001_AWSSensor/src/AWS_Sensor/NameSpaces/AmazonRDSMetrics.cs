using System.Collections.Generic;
using System.Linq;

namespace AWS_Sensor.NameSpaces
{
    /// <summary>
    /// The region's database instances, by identifier.
    /// </summary>
    class AmazonRDSMetrics : ServiceMetrics
    {
        Amazon.RDS.AmazonRDS rds = null;

        protected override string Prefix { get { return "RDS"; } }
        protected override string NameSpace { get { return "RDS"; } }
        protected override string Dimension { get { return "DBInstanceIdentifier"; } }

        protected override void CreateClient(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            rds = Amazon.AWSClientFactory.CreateAmazonRDSClient(sAWSAccessKey, sAWSSecretKey, new Amazon.RDS.AmazonRDSConfig().WithServiceURL("https://rds." + sRegion + ".amazonaws.com"));
        }

        protected override IEnumerable<string> ReadIDs()
        {
            return rds.DescribeDBInstances(new Amazon.RDS.Model.DescribeDBInstancesRequest()).DescribeDBInstancesResult.DBInstances.Select(i => i.DBInstanceIdentifier);
        }

        protected override List<ACRequest> Requests
        {
            get
            {
                return new List<ACRequest>()
                {
                    new ACRequest("CPUUtilization", eStatistics.Average),
                    new ACRequest("DatabaseConnections", eStatistics.Average),
                    new ACRequest("FreeableMemory", eStatistics.Average),
                    new ACRequest("FreeStorageSpace", eStatistics.Average),
                    new ACRequest("ReadIOPS", eStatistics.Average),
                    new ACRequest("WriteIOPS", eStatistics.Average),
                    new ACRequest("ReadLatency", eStatistics.Average),
                    new ACRequest("WriteLatency", eStatistics.Average),
                    new ACRequest("ReadThroughput", eStatistics.Average),
                    new ACRequest("WriteThroughput", eStatistics.Average),
                    new ACRequest("SwapUsage", eStatistics.Average)
                };
            }
        }

        public void DisplayEC2MetricValue(string sAWSAccessKey, string sAWSSecretKey, string sRegion, string sID, int frequency)
        {
            DisplayMetricValue(sAWSAccessKey, sAWSSecretKey, sRegion, sID, frequency);
        }
    }
}
