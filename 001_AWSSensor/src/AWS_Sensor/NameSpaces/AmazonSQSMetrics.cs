/*
 * Lists the SQS queues of a region and reports CloudWatch metrics for one named queue.
 * SeviceReqAndRes has to run first, because it creates the SQS and CloudWatch clients and stores
 * the queue listing in instance fields that the other methods read. GetInstanceIDs turns that
 * listing into "SQS@name" ids, while DisplaySQSMetricValue checks the name against a fresh listing
 * through ValidateQueueName and then hands a list of metric and statistic pairs to
 * GetServiceMetric.DisplayServiceMetricValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AWS_Sensor.NameSpaces
{
    class AmazonSQSMetrics
    {
        Amazon.SQS.AmazonSQS sqs = null; //using this object going to get the sqs list
        Amazon.CloudWatch.AmazonCloudWatch cw = null; // using this object going to get the cloudwatch metrics
        /// <summary>
        /// Filled by SeviceReqAndRes and read by GetInstanceIDs; stays null until that method
        /// succeeds.
        /// </summary>
        Amazon.SQS.Model.ListQueuesResponse sqsResponse = null; // has the stored goup of queues

        #region SQS
        /// <summary>
        /// creates the cloudwatch and SQS clients and loads the list of queues
        /// </summary>
        public void SeviceReqAndRes(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            try
            {
                cw = Amazon.AWSClientFactory.CreateAmazonCloudWatchClient(sAWSAccessKey, sAWSSecretKey, new Amazon.CloudWatch.AmazonCloudWatchConfig() { ServiceURL = "https://monitoring." + sRegion + ".amazonaws.com" }); //create an instance of Amazon.CloudWatch.AmazonCloudWatch class
                sqs = Amazon.AWSClientFactory.CreateAmazonSQSClient(sAWSAccessKey, sAWSSecretKey, new Amazon.SQS.AmazonSQSConfig().WithServiceURL("https://sqs." + sRegion + ".amazonaws.com"));
                sqsResponse = sqs.ListQueues(new Amazon.SQS.Model.ListQueuesRequest());

            }
            catch (Amazon.SQS.AmazonSQSException ex)
            {
                // Service exceptions are rewrapped so the caller gets a message naming which
                // service failed.
                throw new Exception(string.Format("There was a problem while accesssing the SQS data. ({0})", ex.Message));
            }
            catch (Amazon.CloudWatch.AmazonCloudWatchException ex)
            {
                throw new Exception(string.Format("There was a problem while accesssing cloudwatch. ({0})", ex.Message));
            }
            catch (Exception)
            {
                // Any other exception is rethrown as is, keeping its stack trace.
                throw;
            }
        }
       
        /// <summary>
        /// to get the SQS queue names
        /// </summary>
        /// <returns>set of queue names. can be empty</returns>
        public List<string> GetInstanceIDs(string sAWSAccessKey, string sAWSSecretKey, string sRegion)
        {
            SeviceReqAndRes(sAWSAccessKey, sAWSSecretKey, sRegion);
            List<string> lstInstanceId = new List<string>();

            // The queue name is the text after the last '/' of each queue URL, so ".../123/orders"
            // becomes "SQS@orders".
            foreach (string QueueUrl in sqsResponse.ListQueuesResult.QueueUrl)
            {
                lstInstanceId.Add("SQS@" + QueueUrl.Substring(QueueUrl.LastIndexOf("/") + 1));
            }

            return lstInstanceId;
        }
        public bool ValidateQueueName(string sQueueName)
        {
          
            // Needs sqs to be set by SeviceReqAndRes, and lists the queues again instead of using
            // the stored response.
            Amazon.SQS.Model.ListQueuesResponse sqsResponse = sqs.ListQueues(new Amazon.SQS.Model.ListQueuesRequest());
            for (int i = 0; i < sqsResponse.ListQueuesResult.QueueUrl.Count; i++)
            {
                string sQueueUrlID = sqsResponse.ListQueuesResult.QueueUrl[i].Substring(sqsResponse.ListQueuesResult.QueueUrl[i].LastIndexOf("/") + 1);
                // The comparison is ordinal and case-sensitive, so "Orders" does not match a queue
                // named "orders".
                if (sQueueUrlID.Equals(sQueueName))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// to display the queue metric values based on the queue name
        /// </summary>
        public void DisplaySQSMetricValue(string sAWSAccessKey, string sAWSSecretKey, string sRegion, string sID, int frequency)
        {
            SeviceReqAndRes(sAWSAccessKey, sAWSSecretKey, sRegion);
            if (ValidateQueueName(sID))
            {
                // Queue-depth metrics use averages, while count and size metrics use sums over the
                // period.
                List<ACRequest> lstAcRequest = new List<ACRequest>()
                    {
                        new ACRequest("ApproximateNumberOfMessagesDelayed",eStatistics.Average),
                        new ACRequest("ApproximateNumberOfMessagesNotVisible",eStatistics.Average),
                        new ACRequest("ApproximateNumberOfMessagesVisible",eStatistics.Average),
                        new ACRequest("NumberOfEmptyReceives",eStatistics.Sum),
                        new ACRequest("NumberOfMessagesDeleted",eStatistics.Sum),
                        new ACRequest("NumberOfMessagesReceived",eStatistics.Sum),
                        new ACRequest("NumberOfMessagesSent",eStatistics.Sum),
                        new ACRequest("SentMessageSize",eStatistics.Sum)
                    };

                // The queue name is passed as the value of the "QueueName" dimension, together
                // with the client, the frequency and the service label.
                GetServiceMetric.DisplayServiceMetricValue(lstAcRequest, sID, cw, "SQS", "QueueName", frequency, "");
            }
            else
            {
                // An unknown queue name is reported by exception, which the caller prints as an
                // error block.
                throw new Exception("There is no instance with the given ID (" + sID + ")");
            }
        }
        #endregion
        string sXmlOutput = string.Empty;
    }
}
