using Amazon.EC2;
using Amazon.EC2.Model;
using Lordalix.Config;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AWSv2.Service
{
    /// <summary>
    /// Service for EC2 instances, measured by the dimension "InstanceId". Instances with detailed
    /// monitoring are read in 60 s periods, the others in 300 s.
    /// </summary>
    internal class EC2 : ServiceBase
    {
        public EC2(string accessKey, string secretKey, string region, string proxy, ushort proxyport, string proxyuser = null, string proxypass = null) : base(accessKey, secretKey, region, proxy, proxyport, proxyuser, proxypass)
        {
        }

        internal override ServiceType Namespace
        {
            get { return ServiceType.EC2; }
        }

        internal override IList<Instance> getInstances()
        {
            IAmazonEC2 ec2 = new AmazonEC2Client(AccessKey, SecretKey, GetConfig<AmazonEC2Config>("ec2"));
            IList<Instance> instances = new List<Instance>();
            // Only the first page of DescribeInstances is read, as for the volumes.
            foreach (Reservation reservation in ec2.DescribeInstances(new DescribeInstancesRequest()).Reservations)
            {
                foreach (Amazon.EC2.Model.Instance i in reservation.Instances)
                {
                    Tag name = i.Tags.FirstOrDefault(t => t.Key == "Name");
                    instances.Add(new EC2Instance(i.InstanceId, "InstanceId")
                    {
                        Detailed = i.Monitoring != null && i.Monitoring.State == MonitoringState.Enabled,
                        Name = name == null ? null : name.Value,
                    });
                }
            }
            return instances;
        }

        internal override int getPeriod(Instance i)
        {
            return i is EC2Instance && ((EC2Instance)i).Detailed ? 60 : base.getPeriod(i);
        }

        /// <summary>-detail=1 (or true) marks the instance as detailed-monitored.</summary>
        internal override Instance createInstance(string id = null, string dimensions = null)
        {
            string detailed = Convert.ToString((object)Config.Instance["Detailed"]);
            return new EC2Instance(id, dimensions) { Detailed = detailed == "1" || detailed.Equals("true", StringComparison.OrdinalIgnoreCase) };
        }

        internal override IList<Metric> Metrics
        {
            get
            {
                List<Metric> metrics = new List<Metric>();
                metrics.Add(new Metric("CPUUtilization", MetricType.Average, 1));
                metrics.Add(new Metric("DiskReadBytes", MetricType.Sum, 2));
                metrics.Add(new Metric("DiskWriteBytes", MetricType.Sum, 3));
                metrics.Add(new Metric("DiskReadOps", MetricType.Sum, 4));
                metrics.Add(new Metric("DiskWriteOps", MetricType.Sum, 5));
                metrics.Add(new Metric("NetworkIn", MetricType.Sum, 6));
                metrics.Add(new Metric("NetworkOut", MetricType.Sum, 7));
                return metrics;
            }
        }
    }
}
