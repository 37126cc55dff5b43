using System;
using System.Collections.Generic;
using System.Linq;

namespace AWS_Sensor.NameSpaces
{
    /// <summary>
    /// Lists one service's resources in a region as "PREFIX@id" and displays the CloudWatch metrics
    /// of one of them; each subclass names the service's client and list call, its namespace,
    /// dimension and metrics.
    /// </summary>
    abstract class ServiceMetrics
    {
        protected Amazon.CloudWatch.AmazonCloudWatch cw = null;

        /// <summary>The prefix of the listed ids, which the metric mode's switch matches.</summary>
        protected abstract string Prefix { get; }
        /// <summary>The CloudWatch namespace without its "AWS/".</summary>
        protected abstract string NameSpace { get; }
        protected abstract string Dimension { get; }
        protected abstract List<ACRequest> Requests { get; }
        protected abstract void CreateClient(string sAWSAccessKey, string sAWSSecretKey, string sRegion);
        protected abstract IEnumerable<string> ReadIDs();

        /// <summary>
        /// creates the cloudwatch client and the service's client for the region
        /// </summary>
        public void SeviceReqAndRes(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            cw = Amazon.AWSClientFactory.CreateAmazonCloudWatchClient(sAWSAccessKey, sAWSSecretKey, new Amazon.CloudWatch.AmazonCloudWatchConfig() { ServiceURL = "https://monitoring." + sRegion + ".amazonaws.com" });
            CreateClient(sAWSAccessKey, sAWSSecretKey, sRegion);
        }

        public List<string> GetInstanceIDs(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            SeviceReqAndRes(sAWSAccessKey, sAWSSecretKey, sRegion);
            return ReadIDs().Select(id => Prefix + "@" + id).ToList();
        }

        /// <summary>
        /// Displays the metrics of the resource with the given id; an id the service does not
        /// list is an error.
        /// </summary>
        protected void DisplayMetricValue(string sAWSAccessKey, string sAWSSecretKey, string sRegion, string sID, int frequency, string availabilityZone = "")
        {
            SeviceReqAndRes(sAWSAccessKey, sAWSSecretKey, sRegion);
            if (!ReadIDs().Contains(sID))
            {
                throw new Exception("There is no instance with the given ID (" + sID + ")");
            }
            GetServiceMetric.DisplayServiceMetricValue(Requests, sID, cw, NameSpace, Dimension, frequency, availabilityZone);
        }
    }
}
