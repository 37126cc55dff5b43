/*
 * Instance for custom metrics whose CloudWatch namespace and period are set after construction;
 * the namespace replaces the base NamespaceStr used in statistics requests. Period starts at 0 and
 * the namespace starts as null until they are set.
 */
using Amazon.CloudWatch.Model;
using Amazon.EC2.Model;
using Lordalix.Config;

namespace AWSv2.Service
{
    internal class CustomInstance : Instance
    {
        private string _namespace;

        public override string NamespaceStr
        {
            get
            {
                return _namespace;
            }
        }

        public int Period { get; set; }

        public CustomInstance(string id, string dimensions) : base(Service.ServiceType.Custom, id, dimensions)
        {
            Period = 0;
            _namespace = null;
        }

        public void SetNamespaceStr(string value)
        {
            _namespace = value;
        }
    }
}
