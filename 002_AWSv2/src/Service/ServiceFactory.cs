using Lordalix.Config;
using System;
using System.Collections.Generic;

namespace AWSv2.Service
{
    /// <summary>
    /// Creates the service for the -service option with the credentials and proxy options. A null
    /// region takes -reg. Service types without a class in this program give null.
    /// </summary>
    internal static class ServiceFactory
    {
        public static ServiceBase getService(string region)
        {
            // The sensors read the lists of a response as empty when the service sends none.
            Amazon.AWSConfigs.InitializeCollections = true;

            Config config = Config.Instance;
            string accessKey = config["AccessKey"], secretKey = config["SecretKey"];
            string proxy = config["Proxy"], proxyUser = config["ProxyUser"], proxyPass = config["ProxyPass"];
            ushort proxyPort = (ushort)(int)config["ProxyPort"];
            region = region ?? (string)config["Region"];

            switch ((ServiceType)config["Service"])
            {
                case ServiceType.EC2:
                    return new EC2(accessKey, secretKey, region, proxy, proxyPort, proxyUser, proxyPass);
                case ServiceType.EBS:
                    return new EBS(accessKey, secretKey, region, proxy, proxyPort, proxyUser, proxyPass);
                case ServiceType.SQS:
                    return new SQS(accessKey, secretKey, region, proxy, proxyPort, proxyUser, proxyPass);
                case ServiceType.Alarm:
                    return new Alarm(accessKey, secretKey, region, proxy, proxyPort, proxyUser, proxyPass);
                case ServiceType.Custom:
                    Custom custom = new Custom(accessKey, secretKey, region, proxy, proxyPort, proxyUser, proxyPass);
                    if (!String.IsNullOrEmpty((string)config["MetricName"]))
                    {
                        MetricType type = String.IsNullOrEmpty((string)config["MetricType"]) ? MetricType.Average : (MetricType)Enum.Parse(typeof(MetricType), (string)config["MetricType"], true);
                        custom.SetMetrics(new List<Metric> { new Metric((string)config["MetricName"], type, 1) });
                    }
                    return custom;
                default:
                    return null;
            }
        }
    }
}
