/*
 * Lists the SQS queues of one account and region and describes the statistics to collect for them.
 * The constructor only forwards the credentials, region and proxy settings to ServiceBase, whose
 * AccessKey, SecretKey and GetConfig are used later. Metrics gives the fixed set of queue
 * statistics with their aggregation. getInstances asks the SDK client for the queue URLs and turns
 * each one into an Instance keyed by its queue name.
 */
using System;
using System.Collections.Generic;
using Amazon.SQS;
using Amazon.SQS.Model;
using Lordalix.Config;

namespace AWSv2.Service
{
    internal class SQS : ServiceBase
    {
        public SQS(string accessKey, string secretKey, string region, string proxy, ushort proxyport, string proxyuser = null, string proxypass = null)
            : base(accessKey, secretKey, region, proxy, proxyport, proxyuser, proxypass) { }

        internal override ServiceType Namespace { get { return ServiceType.SQS; } }

        /// <summary>
        /// Builds a new list on every read, so changing a returned list does not affect later
        /// reads. The numbers 1 to 8 follow list order. Queue-depth gauges use Average and counters
        /// use Sum.
        /// </summary>
        internal override IList<Metric> Metrics
        {
            get
            {
                IList<Metric> metrics = new List<Metric>();

                metrics.Add(new Metric("ApproximateNumberOfMessagesDelayed", MetricType.Average, 1));
                metrics.Add(new Metric("ApproximateNumberOfMessagesNotVisible", MetricType.Average, 2));
                metrics.Add(new Metric("ApproximateNumberOfMessagesVisible", MetricType.Average, 3));
                metrics.Add(new Metric("NumberOfEmptyReceives", MetricType.Sum, 4));
                metrics.Add(new Metric("NumberOfMessagesDeleted", MetricType.Sum, 5));
                metrics.Add(new Metric("NumberOfMessagesReceived", MetricType.Sum, 6));
                metrics.Add(new Metric("NumberOfMessagesSent", MetricType.Sum, 7));
                metrics.Add(new Metric("SentMessageSize", MetricType.Sum, 8));

                return metrics;
            }
        }

        /// <summary>
        /// Creates a new client on each call from the config that GetConfig returns for "sqs". The
        /// request sets no name prefix, so no filter is passed to ListQueues.
        /// </summary>
        private IList<string> getQueues()
        {
            var sqs_config = GetConfig<AmazonSQSConfig>("sqs");
            AmazonSQSClient client = new AmazonSQSClient(this.AccessKey, this.SecretKey, sqs_config);

            ListQueuesRequest request = new ListQueuesRequest();
            var response = client.ListQueues(request);
            return response.QueueUrls;
        }

        internal override IList<Instance> getInstances()
        {
            IList<Instance> instances = new List<Instance>();
            foreach(var queue in getQueues())
            {
                // Keeps the text after the last slash, so a URL ending in /123456789012/orders
                // gives "orders". With no slash, LastIndexOf returns -1 and the whole string is
                // kept.
                instances.Add(new Instance(ServiceType.SQS, queue.Substring(queue.LastIndexOf("/") + 1), "QueueName"));
            }
            return instances;
        }
    }
}
