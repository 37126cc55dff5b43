using System.Collections.Generic;
using System.Linq;

namespace AWS_Sensor.NameSpaces
{
    /// <summary>
    /// The region's block storage volumes, by volume id.
    /// </summary>
    class AmazonEBSMetrics : ServiceMetrics
    {
        Amazon.EC2.AmazonEC2 ebs = null;

        protected override string Prefix { get { return "EBS"; } }
        protected override string NameSpace { get { return "EBS"; } }
        protected override string Dimension { get { return "VolumeId"; } }

        protected override void CreateClient(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            ebs = Amazon.AWSClientFactory.CreateAmazonEC2Client(sAWSAccessKey, sAWSSecretKey, new Amazon.EC2.AmazonEC2Config().WithServiceURL("https://ec2." + sRegion + ".amazonaws.com"));
        }

        protected override IEnumerable<string> ReadIDs()
        {
            return ebs.DescribeVolumes(new Amazon.EC2.Model.DescribeVolumesRequest()).DescribeVolumesResult.Volume.Select(v => v.VolumeId);
        }

        protected override List<ACRequest> Requests
        {
            get
            {
                return new List<ACRequest>()
                {
                    new ACRequest("VolumeIdleTime", eStatistics.Sum),
                    new ACRequest("VolumeQueueLength", eStatistics.Average),
                    new ACRequest("VolumeReadBytes", eStatistics.Sum),
                    new ACRequest("VolumeWriteBytes", eStatistics.Sum),
                    new ACRequest("VolumeReadOps", eStatistics.Sum),
                    new ACRequest("VolumeWriteOps", eStatistics.Sum),
                    new ACRequest("VolumeTotalReadTime", eStatistics.Sum),
                    new ACRequest("VolumeTotalWriteTime", eStatistics.Sum)
                };
            }
        }

        public void DisplayESBMetricValue(string sAWSAccessKey, string sAWSSecretKey, string sRegion, string sID, int frequency)
        {
            DisplayMetricValue(sAWSAccessKey, sAWSSecretKey, sRegion, sID, frequency);
        }
    }
}
