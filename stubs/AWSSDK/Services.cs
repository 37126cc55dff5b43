// Replacement for the cloud provider's SDK 1.3.19 (not served): the SQS, EC2, RDS, load balancing,
// notification and cache clients with the list calls that 001 makes, their configs, requests and
// *Result answers, and AWSClientFactory, which creates every client.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Amazon.Util;

namespace Amazon
{
    public static class AWSClientFactory
    {
        public static CloudWatch.AmazonCloudWatch CreateAmazonCloudWatchClient(string awsAccessKey, string awsSecretAccessKey, CloudWatch.AmazonCloudWatchConfig config)
        {
            return new CloudWatch.AmazonCloudWatchClient(awsAccessKey, awsSecretAccessKey, config);
        }

        public static SQS.AmazonSQS CreateAmazonSQSClient(string awsAccessKey, string awsSecretAccessKey, SQS.AmazonSQSConfig config)
        {
            return new SQS.AmazonSQSClient(awsAccessKey, awsSecretAccessKey, config);
        }

        public static EC2.AmazonEC2 CreateAmazonEC2Client(string awsAccessKey, string awsSecretAccessKey, EC2.AmazonEC2Config config)
        {
            return new EC2.AmazonEC2Client(awsAccessKey, awsSecretAccessKey, config);
        }

        public static RDS.AmazonRDS CreateAmazonRDSClient(string awsAccessKey, string awsSecretAccessKey, RDS.AmazonRDSConfig config)
        {
            return new RDS.AmazonRDSClient(awsAccessKey, awsSecretAccessKey, config);
        }

        public static ElasticLoadBalancing.AmazonElasticLoadBalancing CreateAmazonElasticLoadBalancingClient(string awsAccessKey, string awsSecretAccessKey, ElasticLoadBalancing.AmazonElasticLoadBalancingConfig config)
        {
            return new ElasticLoadBalancing.AmazonElasticLoadBalancingClient(awsAccessKey, awsSecretAccessKey, config);
        }

        public static SimpleNotificationService.AmazonSimpleNotificationService CreateAmazonSNSClient(string awsAccessKey, string awsSecretAccessKey, SimpleNotificationService.AmazonSimpleNotificationServiceConfig config)
        {
            return new SimpleNotificationService.AmazonSimpleNotificationServiceClient(awsAccessKey, awsSecretAccessKey, config);
        }

        public static ElastiCache.AmazonElastiCache CreateAmazonElastiCacheClient(string awsAccessKey, string awsSecretAccessKey, ElastiCache.AmazonElastiCacheConfig config)
        {
            return new ElastiCache.AmazonElastiCacheClient(awsAccessKey, awsSecretAccessKey, config);
        }
    }

    /// <summary>The ServiceURL of a client's config, settable with WithServiceURL.</summary>
    public abstract class ServiceConfig<T> where T : ServiceConfig<T>
    {
        public string ServiceURL { get; set; }

        public T WithServiceURL(string url) { ServiceURL = url; return (T)this; }
    }
}

namespace Amazon.SQS
{
    public interface AmazonSQS : IDisposable
    {
        Model.ListQueuesResponse ListQueues(Model.ListQueuesRequest request);
    }

    public class AmazonSQSConfig : ServiceConfig<AmazonSQSConfig> { }

    public class AmazonSQSException : AmazonServiceError
    {
        public AmazonSQSException(string message, string errorCode, HttpStatusCode statusCode) : base(message, errorCode, statusCode) { }
    }

    public class AmazonSQSClient : AmazonSQS
    {
        readonly QueryService service;

        public AmazonSQSClient(string awsAccessKey, string awsSecretAccessKey, AmazonSQSConfig config)
        {
            service = new QueryService(awsAccessKey, awsSecretAccessKey, config.ServiceURL, "2012-11-05", (m, c, s) => new AmazonSQSException(m, c, s));
        }

        public Model.ListQueuesResponse ListQueues(Model.ListQueuesRequest request)
        {
            XElement root = service.Call("ListQueues", "QueueNamePrefix", request.QueueNamePrefix);
            return new Model.ListQueuesResponse { ListQueuesResult = new Model.ListQueuesResult { QueueUrl = QueryService.All(root, "QueueUrl").Select(e => e.Value).ToList() } };
        }

        public void Dispose() { }
    }
}

namespace Amazon.SQS.Model
{
    public class ListQueuesRequest
    {
        public string QueueNamePrefix { get; set; }
    }

    public class ListQueuesResult
    {
        public List<string> QueueUrl { get; set; } = new List<string>();
    }

    public class ListQueuesResponse
    {
        public ListQueuesResult ListQueuesResult { get; set; }
    }
}

namespace Amazon.EC2
{
    public interface AmazonEC2 : IDisposable
    {
        Model.DescribeInstancesResponse DescribeInstances(Model.DescribeInstancesRequest request);
        Model.DescribeVolumesResponse DescribeVolumes(Model.DescribeVolumesRequest request);
    }

    public class AmazonEC2Config : ServiceConfig<AmazonEC2Config> { }

    public class AmazonEC2Client : AmazonEC2
    {
        readonly QueryService service;

        public AmazonEC2Client(string awsAccessKey, string awsSecretAccessKey, AmazonEC2Config config)
        {
            service = new QueryService(awsAccessKey, awsSecretAccessKey, config.ServiceURL, "2016-11-15", (m, c, s) => new AmazonServiceError(m, c, s));
        }

        public Model.DescribeInstancesResponse DescribeInstances(Model.DescribeInstancesRequest request)
        {
            XElement root = service.Call("DescribeInstances");
            var result = new Model.DescribeInstancesResult();
            foreach (XElement r in Items(root, "reservationSet"))
            {
                result.Reservation.Add(new Model.Reservation
                {
                    ReservationId = QueryService.Value(r, "reservationId"),
                    RunningInstance = Items(r, "instancesSet").Select(i => new Model.RunningInstance { InstanceId = QueryService.Value(i, "instanceId") }).ToList(),
                });
            }
            return new Model.DescribeInstancesResponse { DescribeInstancesResult = result };
        }

        public Model.DescribeVolumesResponse DescribeVolumes(Model.DescribeVolumesRequest request)
        {
            XElement root = service.Call("DescribeVolumes");
            var volumes = Items(root, "volumeSet").Select(v => new Model.Volume { VolumeId = QueryService.Value(v, "volumeId") }).ToList();
            return new Model.DescribeVolumesResponse { DescribeVolumesResult = new Model.DescribeVolumesResult { Volume = volumes } };
        }

        /// <summary>The item elements of the first list element named so.</summary>
        static IEnumerable<XElement> Items(XElement e, string list)
        {
            XElement set = QueryService.All(e, list).FirstOrDefault();
            return set == null ? Enumerable.Empty<XElement>() : set.Elements().Where(i => i.Name.LocalName == "item");
        }

        public void Dispose() { }
    }
}

namespace Amazon.EC2.Model
{
    public class DescribeInstancesRequest { }

    public class RunningInstance
    {
        public string InstanceId { get; set; }
    }

    public class Reservation
    {
        public string ReservationId { get; set; }
        public List<RunningInstance> RunningInstance { get; set; } = new List<RunningInstance>();
    }

    public class DescribeInstancesResult
    {
        public List<Reservation> Reservation { get; set; } = new List<Reservation>();
    }

    public class DescribeInstancesResponse
    {
        public DescribeInstancesResult DescribeInstancesResult { get; set; }
    }

    public class DescribeVolumesRequest { }

    public class Volume
    {
        public string VolumeId { get; set; }
    }

    public class DescribeVolumesResult
    {
        public List<Volume> Volume { get; set; } = new List<Volume>();
    }

    public class DescribeVolumesResponse
    {
        public DescribeVolumesResult DescribeVolumesResult { get; set; }
    }
}

namespace Amazon.RDS
{
    public interface AmazonRDS : IDisposable
    {
        Model.DescribeDBInstancesResponse DescribeDBInstances(Model.DescribeDBInstancesRequest request);
    }

    public class AmazonRDSConfig : ServiceConfig<AmazonRDSConfig> { }

    public class AmazonRDSClient : AmazonRDS
    {
        readonly QueryService service;

        public AmazonRDSClient(string awsAccessKey, string awsSecretAccessKey, AmazonRDSConfig config)
        {
            service = new QueryService(awsAccessKey, awsSecretAccessKey, config.ServiceURL, "2014-10-31", (m, c, s) => new AmazonServiceError(m, c, s));
        }

        public Model.DescribeDBInstancesResponse DescribeDBInstances(Model.DescribeDBInstancesRequest request)
        {
            XElement root = service.Call("DescribeDBInstances");
            var instances = QueryService.All(root, "DBInstanceIdentifier").Select(e => new Model.DBInstance { DBInstanceIdentifier = e.Value }).ToList();
            return new Model.DescribeDBInstancesResponse { DescribeDBInstancesResult = new Model.DescribeDBInstancesResult { DBInstances = instances } };
        }

        public void Dispose() { }
    }
}

namespace Amazon.RDS.Model
{
    public class DescribeDBInstancesRequest { }

    public class DBInstance
    {
        public string DBInstanceIdentifier { get; set; }
    }

    public class DescribeDBInstancesResult
    {
        public List<DBInstance> DBInstances { get; set; } = new List<DBInstance>();
    }

    public class DescribeDBInstancesResponse
    {
        public DescribeDBInstancesResult DescribeDBInstancesResult { get; set; }
    }
}

namespace Amazon.ElasticLoadBalancing
{
    public interface AmazonElasticLoadBalancing : IDisposable
    {
        Model.DescribeLoadBalancersResponse DescribeLoadBalancers(Model.DescribeLoadBalancersRequest request);
    }

    public class AmazonElasticLoadBalancingConfig : ServiceConfig<AmazonElasticLoadBalancingConfig> { }

    public class AmazonElasticLoadBalancingClient : AmazonElasticLoadBalancing
    {
        readonly QueryService service;

        public AmazonElasticLoadBalancingClient(string awsAccessKey, string awsSecretAccessKey, AmazonElasticLoadBalancingConfig config)
        {
            service = new QueryService(awsAccessKey, awsSecretAccessKey, config.ServiceURL, "2012-06-01", (m, c, s) => new AmazonServiceError(m, c, s));
        }

        public Model.DescribeLoadBalancersResponse DescribeLoadBalancers(Model.DescribeLoadBalancersRequest request)
        {
            XElement root = service.Call("DescribeLoadBalancers");
            var balancers = QueryService.All(root, "LoadBalancerName").Select(e => new Model.LoadBalancerDescription { LoadBalancerName = e.Value }).ToList();
            return new Model.DescribeLoadBalancersResponse { DescribeLoadBalancersResult = new Model.DescribeLoadBalancersResult { LoadBalancerDescriptions = balancers } };
        }

        public void Dispose() { }
    }
}

namespace Amazon.ElasticLoadBalancing.Model
{
    public class DescribeLoadBalancersRequest { }

    public class LoadBalancerDescription
    {
        public string LoadBalancerName { get; set; }
    }

    public class DescribeLoadBalancersResult
    {
        public List<LoadBalancerDescription> LoadBalancerDescriptions { get; set; } = new List<LoadBalancerDescription>();
    }

    public class DescribeLoadBalancersResponse
    {
        public DescribeLoadBalancersResult DescribeLoadBalancersResult { get; set; }
    }
}

namespace Amazon.SimpleNotificationService
{
    public interface AmazonSimpleNotificationService : IDisposable
    {
        Model.ListTopicsResponse ListTopics(Model.ListTopicsRequest request);
    }

    public class AmazonSimpleNotificationServiceConfig : ServiceConfig<AmazonSimpleNotificationServiceConfig> { }

    public class AmazonSimpleNotificationServiceClient : AmazonSimpleNotificationService
    {
        readonly QueryService service;

        public AmazonSimpleNotificationServiceClient(string awsAccessKey, string awsSecretAccessKey, AmazonSimpleNotificationServiceConfig config)
        {
            service = new QueryService(awsAccessKey, awsSecretAccessKey, config.ServiceURL, "2010-03-31", (m, c, s) => new AmazonServiceError(m, c, s));
        }

        public Model.ListTopicsResponse ListTopics(Model.ListTopicsRequest request)
        {
            XElement root = service.Call("ListTopics");
            var topics = QueryService.All(root, "TopicArn").Select(e => new Model.Topic { TopicArn = e.Value }).ToList();
            return new Model.ListTopicsResponse { ListTopicsResult = new Model.ListTopicsResult { Topics = topics } };
        }

        public void Dispose() { }
    }
}

namespace Amazon.SimpleNotificationService.Model
{
    public class ListTopicsRequest { }

    public class Topic
    {
        public string TopicArn { get; set; }
    }

    public class ListTopicsResult
    {
        public List<Topic> Topics { get; set; } = new List<Topic>();
    }

    public class ListTopicsResponse
    {
        public ListTopicsResult ListTopicsResult { get; set; }
    }
}

namespace Amazon.ElastiCache
{
    public interface AmazonElastiCache : IDisposable
    {
        Model.DescribeCacheClustersResponse DescribeCacheClusters(Model.DescribeCacheClustersRequest request);
    }

    public class AmazonElastiCacheConfig : ServiceConfig<AmazonElastiCacheConfig> { }

    public class AmazonElastiCacheClient : AmazonElastiCache
    {
        readonly QueryService service;

        public AmazonElastiCacheClient(string awsAccessKey, string awsSecretAccessKey, AmazonElastiCacheConfig config)
        {
            service = new QueryService(awsAccessKey, awsSecretAccessKey, config.ServiceURL, "2015-02-02", (m, c, s) => new AmazonServiceError(m, c, s));
        }

        public Model.DescribeCacheClustersResponse DescribeCacheClusters(Model.DescribeCacheClustersRequest request)
        {
            XElement root = service.Call("DescribeCacheClusters");
            var clusters = QueryService.All(root, "CacheClusterId").Select(e => new Model.CacheCluster { CacheClusterId = e.Value }).ToList();
            return new Model.DescribeCacheClustersResponse { DescribeCacheClustersResult = new Model.DescribeCacheClustersResult { CacheClusters = clusters } };
        }

        public void Dispose() { }
    }
}

namespace Amazon.ElastiCache.Model
{
    public class DescribeCacheClustersRequest { }

    public class CacheCluster
    {
        public string CacheClusterId { get; set; }
    }

    public class DescribeCacheClustersResult
    {
        public List<CacheCluster> CacheClusters { get; set; } = new List<CacheCluster>();
    }

    public class DescribeCacheClustersResponse
    {
        public DescribeCacheClustersResult DescribeCacheClustersResult { get; set; }
    }
}
