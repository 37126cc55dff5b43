// Stand-in for System.ServiceProcess.ServiceController (its status queries throw NotImplementedException
// under Mono): the service control manager of each computer is read from a store on disk, the XML file that
// the environment variable SERVICES_STORE names:
// <Services><Service Name="RemoteRegistry" Machine="host1" Status="Running" /></Services>
// Machine left out or "." is this computer; Status is a ServiceControllerStatus name.
using System.Linq;
using System.Xml.Linq;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7,
    }

    public class ServiceController
    {
        private XElement entry;

        public ServiceController(string name) : this(name, ".")
        {
        }

        public ServiceController(string name, string machineName)
        {
            ServiceName = name;
            MachineName = machineName;
        }

        public string ServiceName { get; }
        public string MachineName { get; }

        public ServiceControllerStatus Status => (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), (string)Entry().Attribute("Status"), true);

        /// <summary>The service's entry in the store, read on first use as the framework does.</summary>
        private XElement Entry()
        {
            if (entry == null)
            {
                string store = Environment.GetEnvironmentVariable("SERVICES_STORE");
                XElement root = store != null && IO.File.Exists(store) ? XDocument.Load(store).Root : new XElement("Services");
                entry = root.Elements("Service").FirstOrDefault(s => string.Equals((string)s.Attribute("Name"), ServiceName, StringComparison.OrdinalIgnoreCase)
                    && IsSameMachine((string)s.Attribute("Machine") ?? ".", MachineName));
                if (entry == null)
                {
                    throw new InvalidOperationException(string.Format("Service {0} was not found on computer '{1}'.", ServiceName, MachineName));
                }
            }
            return entry;
        }

        private static bool IsSameMachine(string a, string b)
        {
            return string.Equals(Local(a), Local(b), StringComparison.OrdinalIgnoreCase);
        }

        private static string Local(string name)
        {
            return name == "." || string.Equals(name, "localhost", StringComparison.OrdinalIgnoreCase) ? Environment.MachineName : name;
        }
    }
}
