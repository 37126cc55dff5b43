using Amazon.CloudWatch.Model;
using Lordalix.Config;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AWSv2.Service
{
    /// <summary>
    /// One monitored resource: its id and the dimension names it is measured by ("InstanceId",
    /// "QueueName", or "Name=Value" pairs, comma-separated). A null id or dimensions are taken
    /// from the -inst and -dim options, as the data mode creates its instance.
    /// </summary>
    public class Instance
    {
        public ServiceType ServiceType { get; private set; }
        public string Id { get; private set; }
        public string Dimensions { get; private set; }

        public Instance(ServiceType serviceType, string id, string dimensions)
        {
            ServiceType = serviceType;
            Id = id ?? (string)Config.Instance["Instance"];
            Dimensions = dimensions ?? (string)Config.Instance["Dimensions"];
        }

        /// <summary>The CloudWatch namespace, "AWS/" and the service name.</summary>
        public virtual string NamespaceStr
        {
            get { return "AWS/" + ServiceType; }
        }

        /// <summary>Writes the id and dimensions elements of a listing item.</summary>
        public virtual void WriteToXml(XmlWriter writer)
        {
            writer.WriteElementString("id", Id);
            writer.WriteElementString("dimensions", Dimensions);
        }

        /// <summary>A dimension given by name alone takes the instance id as its value.</summary>
        public virtual List<Dimension> getDimensions()
        {
            List<Dimension> dims = new List<Dimension>();
            foreach (string part in (Dimensions ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = part.IndexOf('=');
                dims.Add(eq < 0 ? new Dimension { Name = part.Trim(), Value = Id } : new Dimension { Name = part.Substring(0, eq).Trim(), Value = part.Substring(eq + 1).Trim() });
            }
            return dims;
        }
    }
}
