using System.Collections.Generic;
using System.Linq;

namespace AWS_Sensor.NameSpaces
{
    /// <summary>
    /// The region's EC2 instances, by instance id.
    /// </summary>
    class AmazonEC2Metrics : ServiceMetrics
    {
        Amazon.EC2.AmazonEC2 ec2 = null;

        protected override string Prefix { get { return "EC2"; } }
        protected override string NameSpace { get { return "EC2"; } }
        protected override string Dimension { get { return "InstanceId"; } }

        protected override void CreateClient(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            ec2 = Amazon.AWSClientFactory.CreateAmazonEC2Client(sAWSAccessKey, sAWSSecretKey, new Amazon.EC2.AmazonEC2Config().WithServiceURL("https://ec2." + sRegion + ".amazonaws.com"));
        }

        protected override IEnumerable<string> ReadIDs()
        {
            return ec2.DescribeInstances(new Amazon.EC2.Model.DescribeInstancesRequest()).DescribeInstancesResult.Reservation.SelectMany(r => r.RunningInstance).Select(i => i.InstanceId);
        }

        protected override List<ACRequest> Requests
        {
            get
            {
                return new List<ACRequest>()
                {
                    new ACRequest("CPUUtilization", eStatistics.Average),
                    new ACRequest("DiskReadBytes", eStatistics.Sum),
                    new ACRequest("DiskReadOps", eStatistics.Sum),
                    new ACRequest("DiskWriteBytes", eStatistics.Sum),
                    new ACRequest("DiskWriteOps", eStatistics.Sum),
                    new ACRequest("NetworkIn", eStatistics.Sum),
                    new ACRequest("NetworkOut", eStatistics.Sum),
                    new ACRequest("StatusCheckFailed", eStatistics.Maximum)
                };
            }
        }

        public void DisplayEC2MetricValue(string sAWSAccessKey, string sAWSSecretKey, string sRegion, string sID, int frequency)
        {
            DisplayMetricValue(sAWSAccessKey, sAWSSecretKey, sRegion, sID, frequency);
        }
    }
}
