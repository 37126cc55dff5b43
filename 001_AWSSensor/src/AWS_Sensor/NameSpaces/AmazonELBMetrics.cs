using System.Collections.Generic;
using System.Linq;

namespace AWS_Sensor.NameSpaces
{
    /// <summary>
    /// The region's load balancers, by name; their metrics can be narrowed to one availability zone.
    /// </summary>
    class AmazonELBMetrics : ServiceMetrics
    {
        Amazon.ElasticLoadBalancing.AmazonElasticLoadBalancing elb = null;

        protected override string Prefix { get { return "ELB"; } }
        protected override string NameSpace { get { return "ELB"; } }
        protected override string Dimension { get { return "LoadBalancerName"; } }

        protected override void CreateClient(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            elb = Amazon.AWSClientFactory.CreateAmazonElasticLoadBalancingClient(sAWSAccessKey, sAWSSecretKey, new Amazon.ElasticLoadBalancing.AmazonElasticLoadBalancingConfig().WithServiceURL("https://elasticloadbalancing." + sRegion + ".amazonaws.com"));
        }

        protected override IEnumerable<string> ReadIDs()
        {
            return elb.DescribeLoadBalancers(new Amazon.ElasticLoadBalancing.Model.DescribeLoadBalancersRequest()).DescribeLoadBalancersResult.LoadBalancerDescriptions.Select(l => l.LoadBalancerName);
        }

        protected override List<ACRequest> Requests
        {
            get
            {
                return new List<ACRequest>()
                {
                    new ACRequest("Latency", eStatistics.Average),
                    new ACRequest("RequestCount", eStatistics.Sum),
                    new ACRequest("HealthyHostCount", eStatistics.Average),
                    new ACRequest("UnHealthyHostCount", eStatistics.Average),
                    new ACRequest("HTTPCode_Backend_2XX", eStatistics.Sum),
                    new ACRequest("HTTPCode_Backend_3XX", eStatistics.Sum),
                    new ACRequest("HTTPCode_Backend_4XX", eStatistics.Sum),
                    new ACRequest("HTTPCode_Backend_5XX", eStatistics.Sum),
                    new ACRequest("HTTPCode_ELB_4XX", eStatistics.Sum),
                    new ACRequest("HTTPCode_ELB_5XX", eStatistics.Sum)
                };
            }
        }

        public void DisplayELBMetricValue(string sAWSAccessKey, string sAWSSecretKey, string sRegion, string sID, int frequency, string availabilityZone)
        {
            DisplayMetricValue(sAWSAccessKey, sAWSSecretKey, sRegion, sID, frequency, availabilityZone);
        }
    }
}
