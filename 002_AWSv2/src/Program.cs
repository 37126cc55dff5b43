/*
 * Command-line entry point that registers the options, parses the arguments and then takes one of
 * two paths. When Region, Instance or Dimensions is empty, it writes an XML list of the resources
 * found in a fixed list of regions. Otherwise it builds one service, creates one instance from it
 * and prints that instance's statistics. Both paths get their services from ServiceFactory, and
 * initConfig must run before parseArguments. Any exception on either path is printed as an error
 * Telbeto instead of escaping Main.
 */
using AWSv2.Service;
using Lordalix.Config;
using Lordalix.Xml;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace AWSv2
{
    class Program
    {
        #region config
        /// <summary>
        /// Registers the options in Config.Instance, each with a long name, a short switch and a
        /// help text. Values are read back by the long name, so a rename here must match the
        /// Config.Instance lookups in Program, Custom and ServiceBase.
        /// </summary>
        public static void initConfig()
        {
            Config.Instance.Items.Add(new ConfigItemEnum<ServiceType>("Service", "service", "Which Service is it?", true));
            Config.Instance.Items.Add(new ConfigItem("AccessKey", "ak", "", true));
            Config.Instance.Items.Add(new ConfigItem("SecretKey", "sk", "", true));
            Config.Instance.Items.Add(new ConfigItem("File", "file", "", false));
            Config.Instance.Items.Add(new ConfigItem("Region", "reg", "", false));
            Config.Instance.Items.Add(new ConfigItem("Instance", "inst", "", false));
            Config.Instance.Items.Add(new ConfigItem("Dimensions", "dim", "", false));
            Config.Instance.Items.Add(new ConfigItem("Proxy", "pr", "", null));
            Config.Instance.Items.Add(new ConfigItemInteger("ProxyPort", "prpo", "", 8080) { Minimum = 1, Maximum = 65535 });
            Config.Instance.Items.Add(new ConfigItem("ProxyUser", "prus", "", null));
            Config.Instance.Items.Add(new ConfigItem("ProxyPass", "prpw", "", null));
            Config.Instance.Items.Add(new ConfigItem("Detailed", "detail", "Do you want the ec2 to be 60 oder 300 sec interval", false));
            Config.Instance.Items.Add(new ConfigItem("MetricType", "mt", "", false));
            Config.Instance.Items.Add(new ConfigItem("MetricName", "mn", "", false));
            Config.Instance.Items.Add(new ConfigItemInteger("Period", "per", "", false));
            Config.Instance.Items.Add(new ConfigItem("CustomNamespace", "ns", "", false));
        }
        #endregion

        static void Main(string[] args)
        {
            initConfig();

            string error;
            // A parse failure is printed in the same error form as a runtime failure, and the run
            // ends before any AWS call.
            if (!Config.Instance.parseArguments(args, out error))
            {
                System.Console.WriteLine(new Telbeto(error) { Error = true });
                return;
            }

            try
            {
                // If any one of the three options is empty, the program lists resources; all three
                // must be set for a statistics query.
                if (string.IsNullOrEmpty((string)Config.Instance["Region"]) || string.IsNullOrEmpty((string)Config.Instance["Instance"]) || string.IsNullOrEmpty((string)Config.Instance["Dimensions"]))
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    // CloseOutput is false so that writer.Close below finishes the XML without
                    // closing Console.Out, which the catch block may still write to.
                    settings.CloseOutput = false;
                    settings.Encoding = Encoding.UTF8;
                    settings.Indent = true;
                    settings.OmitXmlDeclaration = false;

                    // Makes the console encoding match the UTF-8 declared in the XML header.
                    System.Console.OutputEncoding = Encoding.UTF8;
                    XmlWriter writer = XmlWriter.Create(System.Console.Out, settings);
                    writer.WriteStartDocument();
                    writer.WriteStartElement("telbeto");

                    foreach (string region in _regions)
                    {
                        // Each region gets its own service from ListInstances. Each item element
                        // holds the region name followed by whatever fields the instance writes.
                        foreach (Instance instance in ListInstances(region))
                        {
                            writer.WriteStartElement("item");
                            writer.WriteStartElement("region");
                            writer.WriteString(region);
                            writer.WriteEndElement();
                            instance.WriteToXml(writer);
                            writer.WriteEndElement();
                        }
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Close();
                }
                else
                {
                    getData();
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(new Telbeto(e.Message) { Error = true });
            }
        }

        /// <summary>
        /// Builds a service bound to the given region and asks it for its resources. If
        /// getInstances throws, the listing stops at that point and Main's catch prints the error.
        /// </summary>
        private static IList<Instance> ListInstances(string region)
        {
            return ServiceFactory.getService(region).getInstances();
        }

        private static void getData()
        {
            ServiceBase service = ServiceFactory.getService(null);

            if (service == null)
            {
                throw new Exception("Unknown Servicetype");
            }

            // readStatistics writes its own output, so getData returns nothing to Main.
            Instance instance = service.createInstance();
            service.readStatistics(instance);
        }

        /// <summary>
        /// Regions scanned in listing mode, in this order; a region not in this list is never
        /// listed.
        /// </summary>
        private static IEnumerable<string> _regions = new[] {
            "us-east-1",
            "us-east-2",
            "us-west-1",
            "us-west-2",
            "eu-west-1",
            "eu-central-1",
            "ap-southeast-1",
            "ap-southeast-2",
            "ap-south-1",
            "ap-northeast-1",
            "ap-northeast-2",
            "sa-east-1",
            "ca-central-1",
            "eu-west-2",
            "ap-south-1",
            "eu-west-3"
        };
    }
}
