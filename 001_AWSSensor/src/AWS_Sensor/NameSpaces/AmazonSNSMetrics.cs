using System.Collections.Generic;
using System.Linq;

namespace AWS_Sensor.NameSpaces
{
    /// <summary>
    /// The region's notification topics, by name (the text after the last ':' of the ARN).
    /// </summary>
    class AmazonSNSMetrics : ServiceMetrics
    {
        Amazon.SimpleNotificationService.AmazonSimpleNotificationService sns = null;

        protected override string Prefix { get { return "SNS"; } }
        protected override string NameSpace { get { return "SNS"; } }
        protected override string Dimension { get { return "TopicName"; } }

        protected override void CreateClient(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            sns = Amazon.AWSClientFactory.CreateAmazonSNSClient(sAWSAccessKey, sAWSSecretKey, new Amazon.SimpleNotificationService.AmazonSimpleNotificationServiceConfig().WithServiceURL("https://sns." + sRegion + ".amazonaws.com"));
        }

        protected override IEnumerable<string> ReadIDs()
        {
            return sns.ListTopics(new Amazon.SimpleNotificationService.Model.ListTopicsRequest()).ListTopicsResult.Topics.Select(t => t.TopicArn.Substring(t.TopicArn.LastIndexOf(':') + 1));
        }

        protected override List<ACRequest> Requests
        {
            get
            {
                return new List<ACRequest>()
                {
                    new ACRequest("NumberOfMessagesPublished", eStatistics.Sum),
                    new ACRequest("PublishSize", eStatistics.Average),
                    new ACRequest("NumberOfNotificationsDelivered", eStatistics.Sum),
                    new ACRequest("NumberOfNotificationsFailed", eStatistics.Sum)
                };
            }
        }

        public void DisplaySNSMetricValue(string sAWSAccessKey, string sAWSSecretKey, string sRegion, string sID, int frequency)
        {
            DisplayMetricValue(sAWSAccessKey, sAWSSecretKey, sRegion, sID, frequency);
        }
    }
}
