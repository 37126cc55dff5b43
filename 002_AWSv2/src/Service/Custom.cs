/*
 * Service for metrics in a user-chosen CloudWatch namespace. It cannot list resources or report a
 * fixed ServiceType, so getInstances and Namespace both throw InvalidOperationException. Instances
 * are built from the Period and CustomNamespace options instead. The metric list is whatever
 * SetMetrics last stored, and it must be non-null before the inherited readStatistics loops over
 * it.
 */
using Amazon.CloudWatch;
using Amazon.CloudWatch.Model;
using Lordalix.Config;
using Lordalix.Xml;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AWSv2.Service
{
    internal class Custom : ServiceBase
    {
        private IList<Metric> _metrics;

        public Custom(string accessKey, string secretKey, string region, string proxy, ushort proxyport, string proxyuser = null, string proxypass = null) : base(accessKey, secretKey, region, proxy, proxyport, proxyuser, proxypass)
        {
        }

        internal override IList<Instance> getInstances()
        {
            throw new InvalidOperationException();
        }

        internal override ServiceType Namespace
        {
            get
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// A CustomInstance carries its own period from the Period option; any other instance falls
        /// back to the 300-second default.
        /// </summary>
        internal override int getPeriod(Instance i)
        {
            if(i is CustomInstance)
            {
                return ((CustomInstance)i).Period;
            }

            return base.getPeriod(i);
        }

        internal override Instance createInstance(string id = null, string dimensions = null)
        {
            CustomInstance inst = new CustomInstance(id, dimensions);
            // The unboxing cast throws if the stored Period value is not an int.
            inst.Period = (int) Config.Instance["Period"];
            inst.SetNamespaceStr((string)Config.Instance["CustomNamespace"]);
            return inst;
        }

        internal override IList<Metric> Metrics
        {
            get
            {
                return _metrics;
            }
        }

        public void SetMetrics(IList<Metric> metrics)
        {
            _metrics = metrics;
        }
    }
}
