/*
 * Service for EBS volumes. Listing turns each volume returned by one DescribeVolumes call into an
 * instance, and statistics use eight fixed volume metrics. The EC2 client is built through the
 * shared GetConfig, so it gets the region endpoint, the timeout and the proxy settings.
 */
using Amazon.EC2;
using Amazon.EC2.Model;
using System.Collections.Generic;

namespace AWSv2.Service
{
    internal class EBS : ServiceBase
    {
        public EBS(string accessKey, string secretKey, string region, string proxy, ushort proxyport, string proxyuser = null, string proxypass = null) : base(accessKey, secretKey, region, proxy, proxyport, proxyuser, proxypass)
        {
        }

        private IList<Volume> getVolumes()
        {
            // Volumes are described through the EC2 API, so this client uses the ec2 endpoint
            // rather than monitoring.
            IAmazonEC2 ec2 = new AmazonEC2Client(AccessKey, SecretKey, GetConfig<AmazonEC2Config>("ec2"));
            return ec2.DescribeVolumes(new DescribeVolumesRequest()).Volumes;
        }

        internal override IList<Instance> getInstances()
        {
            IList<Instance> instances = new List<Instance>();
            foreach (Volume volume in getVolumes())
            {
                instances.Add(new Instance(Namespace, volume.VolumeId, "VolumeId"));
            }

            return instances;
        }

        internal override ServiceType Namespace
        {
            get
            {
                return ServiceType.EBS;
            }
        }

        internal override IList<Metric> Metrics
        {
            get
            {
                // A new list is built on every read, with channel ids 1 to 8 in this order.
                // getFactor divides the Ops metrics by the period to give per-second rates and
                // turns VolumeIdleTime into a percentage of the period. Renaming a metric here
                // therefore also changes how it is scaled.
                List<Metric> metrics = new List<Metric>();
                metrics.Add(new Metric("VolumeIdleTime", MetricType.Sum, 1));
                metrics.Add(new Metric("VolumeQueueLength", MetricType.Average, 2));
                metrics.Add(new Metric("VolumeReadBytes", MetricType.Sum, 3));
                metrics.Add(new Metric("VolumeWriteBytes", MetricType.Sum, 4));
                metrics.Add(new Metric("VolumeReadOps", MetricType.Sum, 5));
                metrics.Add(new Metric("VolumeWriteOps", MetricType.Sum, 6));
                metrics.Add(new Metric("VolumeTotalReadTime", MetricType.Sum, 7));
                metrics.Add(new Metric("VolumeTotalWriteTime", MetricType.Sum, 8));

                return metrics;
            }
        }
    }
}
