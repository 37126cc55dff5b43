/*
 * EC2 variant of Instance that adds a Detailed flag and a Name and appends both to the listing XML
 * after the base fields. Detailed is written as 1 or 0 and starts false; Name starts null.
 */
using Amazon.EC2.Model;
using System.Xml;

namespace AWSv2.Service
{
    internal class EC2Instance : Instance
    {
        public bool Detailed { get; set; }
        public string Name { get; set; }

        public EC2Instance(string id, string dimensions) : base(Service.ServiceType.EC2, id, dimensions)
        {
            Detailed = false;
        }

        public override void WriteToXml(XmlWriter writer)
        {
            base.WriteToXml(writer);

            writer.WriteStartElement("Detailed");
            writer.WriteString(Detailed ? "1" : "0");
            writer.WriteEndElement();

            writer.WriteStartElement("Name");
            writer.WriteString(Name);
            writer.WriteEndElement();
        }
    }
}
