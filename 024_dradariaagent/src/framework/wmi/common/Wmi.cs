using System;
using System.Collections;
using System.ComponentModel;
using System.Management;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;

namespace dradaria.agent.framework.wmi.common
{
    /// <summary>A WMI scope on a host (this machine when no host is given), connected with optional credentials.</summary>
    public class WMIConnection
    {
        private ManagementScope scope;

        public WMIConnection() : this(".", @"root\cimv2") { }

        public WMIConnection(string hostName, string nameSpace) : this(hostName, nameSpace, null, null) { }

        public WMIConnection(string hostName, string nameSpace, string userName, string password)
        {
            HostName = hostName;
            NameSpace = nameSpace;
            UserName = userName;
            Password = password;
        }

        public string HostName { get; set; }
        public string NameSpace { get; private set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public ManagementScope Scope
        {
            get
            {
                if (scope == null)
                    Connect();
                return scope;
            }
        }

        public void Connect()
        {
            ConnectionOptions options = new ConnectionOptions();
            options.EnablePrivileges = true;
            options.Impersonation = ImpersonationLevel.Impersonate;
            if (!string.IsNullOrEmpty(UserName))
            {
                options.Username = UserName;
                options.Password = Password;
            }
            ManagementScope connecting = new ManagementScope(string.Format(@"\\{0}\{1}", HostName, NameSpace), options);
            connecting.Connect();
            scope = connecting;
        }

        public void Disconnect()
        {
            scope = null;
        }

        public bool IsConnected()
        {
            return scope != null && scope.IsConnected;
        }
    }

    /// <summary>Runs WQL queries on a connection.</summary>
    public class WQLCommand
    {
        protected readonly WMIConnection connection;

        public WQLCommand(WMIConnection connection)
        {
            this.connection = connection;
        }

        public ManagementObjectCollection ExecuteWQL(string query)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(connection.Scope, new ObjectQuery(query)))
                return searcher.Get();
        }
    }

    /// <summary>Reads and writes a host's registry through WMI's StdRegProv; roots are named as "HKEY_LOCAL_MACHINE".</summary>
    public class RegistryCommand : WQLCommand
    {
        public RegistryCommand(WMIConnection connection) : base(connection) { }

        private static uint Root(string rootKey)
        {
            switch (rootKey.ToUpperInvariant())
            {
                case "HKEY_CLASSES_ROOT": return 0x80000000;
                case "HKEY_CURRENT_USER": return 0x80000001;
                case "HKEY_LOCAL_MACHINE": return 0x80000002;
                case "HKEY_USERS": return 0x80000003;
                case "HKEY_CURRENT_CONFIG": return 0x80000005;
                default: throw new ArgumentException("Unknown registry root: " + rootKey);
            }
        }

        private ManagementBaseObject Invoke(string method, string rootKey, string subKey, string valueName, string argName, object argValue)
        {
            using (ManagementClass registry = new ManagementClass(connection.Scope, new ManagementPath("StdRegProv"), null))
            {
                ManagementBaseObject inParams = registry.GetMethodParameters(method);
                inParams["hDefKey"] = Root(rootKey);
                inParams["sSubKeyName"] = subKey;
                if (valueName != null)
                    inParams["sValueName"] = valueName;
                if (argName != null)
                    inParams[argName] = argValue;
                ManagementBaseObject result = registry.InvokeMethod(method, inParams, null);
                uint code = Convert.ToUInt32(result["ReturnValue"]);
                return code == 0 ? result : null;
            }
        }

        public string GetStringValue(string rootKey, string subKey, string valueName)
        {
            ManagementBaseObject result = Invoke("GetStringValue", rootKey, subKey, valueName, null, null);
            return result == null ? null : (string)result["sValue"];
        }

        public uint? GetDWORDValue(string rootKey, string subKey, string valueName)
        {
            ManagementBaseObject result = Invoke("GetDWORDValue", rootKey, subKey, valueName, null, null);
            return result == null ? (uint?)null : Convert.ToUInt32(result["uValue"]);
        }

        public string[] GetMultiStringValue(string rootKey, string subKey, string valueName)
        {
            ManagementBaseObject result = Invoke("GetMultiStringValue", rootKey, subKey, valueName, null, null);
            return result == null ? null : (string[])result["sValue"];
        }

        public void SetStringArrayValue(string rootKey, string subKey, string valueName, string[] values)
        {
            if (Invoke("SetMultiStringValue", rootKey, subKey, valueName, "sValue", values) == null)
                throw new ManagementException("Could not set " + subKey + "\\" + valueName);
        }

        /// <summary>Names of the key's subkeys; with recursive, their subkeys too, as relative paths.</summary>
        public ArrayList ListSubKeys(string rootKey, string subKey, bool recursive)
        {
            ArrayList keys = new ArrayList();
            ManagementBaseObject result = Invoke("EnumKey", rootKey, subKey, null, null, null);
            string[] names = result == null ? null : (string[])result["sNames"];
            if (names == null)
                return keys;
            foreach (string name in names)
            {
                keys.Add(name);
                if (recursive)
                    foreach (string child in ListSubKeys(rootKey, subKey + "\\" + name, true))
                        keys.Add(name + "\\" + child);
            }
            return keys;
        }
    }

    /// <summary>Starts processes on a host through Win32_Process.</summary>
    public class ProcessCommand : WQLCommand
    {
        public ProcessCommand(WMIConnection connection) : base(connection) { }

        /// <summary>Starts the command line and returns its process ID, or 0 when it did not start.</summary>
        public uint CreateProcess(string commandLine, string currentDirectory, bool hidden)
        {
            using (ManagementClass process = new ManagementClass(connection.Scope, new ManagementPath("Win32_Process"), null))
            {
                ManagementBaseObject inParams = process.GetMethodParameters("Create");
                inParams["CommandLine"] = commandLine;
                inParams["CurrentDirectory"] = currentDirectory;
                if (hidden)
                {
                    ManagementClass startup = new ManagementClass(connection.Scope, new ManagementPath("Win32_ProcessStartup"), null);
                    ManagementObject startupInfo = startup.CreateInstance();
                    startupInfo["ShowWindow"] = (ushort)0;
                    inParams["ProcessStartupInformation"] = startupInfo;
                }
                ManagementBaseObject result = process.InvokeMethod("Create", inParams, null);
                return Convert.ToUInt32(result["ReturnValue"]) == 0 ? Convert.ToUInt32(result["ProcessId"]) : 0;
            }
        }

        /// <summary>Waits until the process has ended; false when it still runs after timeoutMinutes.</summary>
        public bool WaitProcessIDCompleted(string processId, int timeoutMinutes)
        {
            DateTime limit = DateTime.Now.AddMinutes(timeoutMinutes);
            do
            {
                if (ExecuteWQL("select ProcessId from Win32_Process where ProcessId=" + uint.Parse(processId)).Count == 0)
                    return true;
                Thread.Sleep(1000);
            } while (DateTime.Now < limit);
            return false;
        }
    }

    /// <summary>A connection to a network share (such as \\host\ADMIN$) with the given credentials.</summary>
    public class WNetConnection
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class NETRESOURCE
        {
            public int dwScope;
            public int dwType = 1;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(NETRESOURCE netResource, string password, string username, int flags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);

        private readonly string userName;
        private readonly string password;
        private readonly string share;

        public WNetConnection(string userName, string password, string share)
        {
            this.userName = userName;
            this.password = password;
            this.share = share;
        }

        public bool Connected { get; private set; }

        public void Connect()
        {
            int result = WNetAddConnection2(new NETRESOURCE { lpRemoteName = share }, password, userName, 0);
            if (result != 0)
                throw new Win32Exception(result);
            Connected = true;
        }

        public void Disconnect()
        {
            if (Connected)
                WNetCancelConnection2(share, 0, true);
            Connected = false;
        }
    }

    public static class WMIHelper
    {
        public enum OSArchitecture { ARCH_32_BIT, ARCH_64_BIT }

        private static ManagementObject OperatingSystem(string host, string userName, string password)
        {
            WQLCommand query = new WQLCommand(new WMIConnection(host, @"root\cimv2", userName, password));
            foreach (ManagementObject os in query.ExecuteWQL("select OSArchitecture, OperatingSystemSKU from Win32_OperatingSystem"))
                return os;
            throw new ManagementException("No Win32_OperatingSystem on " + host);
        }

        public static OSArchitecture GetOSArchitecture(string host, string userName, string password)
        {
            string architecture = Convert.ToString(OperatingSystem(host, userName, password)["OSArchitecture"]);
            return architecture != null && architecture.Contains("64") ? OSArchitecture.ARCH_64_BIT : OSArchitecture.ARCH_32_BIT;
        }

        /// <summary>The Windows SKU number; 0 when it is not known.</summary>
        public static int GetOSSKU(string host, string userName, string password)
        {
            object sku = OperatingSystem(host, userName, password)["OperatingSystemSKU"];
            return sku == null ? 0 : Convert.ToInt32(sku);
        }
    }

    /// <summary>Service control on a host, through the service control manager.</summary>
    public static class RemoteServiceUtil
    {
        public static bool IsRunning(string serviceName, string host)
        {
            using (ServiceController service = new ServiceController(serviceName, host))
                return service.Status == ServiceControllerStatus.Running;
        }

        public static bool IsDisabled(string serviceName, string host)
        {
            using (ManagementObject service = Service(serviceName, host))
                return string.Equals(Convert.ToString(service["StartMode"]), "Disabled", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Sets the service to start on demand.</summary>
        public static void EnableService(string serviceName, string host)
        {
            using (ManagementObject service = Service(serviceName, host))
            {
                object code = service.InvokeMethod("ChangeStartMode", new object[] { "Manual" });
                if (Convert.ToUInt32(code) != 0)
                    throw new ManagementException("Could not enable " + serviceName + " on " + host);
            }
        }

        /// <summary>Starts the service; with wait, waits up to maxWait for it to run.</summary>
        public static void StartService(string serviceName, string host, bool wait, TimeSpan maxWait)
        {
            using (ServiceController service = new ServiceController(serviceName, host))
            {
                if (service.Status != ServiceControllerStatus.Running)
                    service.Start();
                if (wait)
                    service.WaitForStatus(ServiceControllerStatus.Running, maxWait);
            }
        }

        private static ManagementObject Service(string serviceName, string host)
        {
            ManagementObject service = new ManagementObject(new ManagementScope(string.Format(@"\\{0}\root\cimv2", host)),
                new ManagementPath("Win32_Service.Name='" + serviceName.Replace("'", "\\'") + "'"), null);
            service.Get();
            return service;
        }
    }
}
