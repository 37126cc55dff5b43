// Stand-in for WMI (System.Management: scope, query, searcher, objects), which throws NotImplementedException
// under Mono. It answers WQL "SELECT * | p1, p2 FROM Class [WHERE conditions]" from a store on disk: the folder
// that the environment variable WMI_STORE names holds one folder per namespace (root/cimv2) and in it one file
// per class, Class.xml: <Instances><Instance Caption="..." Version="10.0.19045" /></Instances> (an attribute
// per property). The store plays the computer that the scope path names (\\server\root\cimv2).
using System.IO;

namespace System.Management
{
    public enum ImpersonationLevel
    {
        Default = 0,
        Anonymous = 1,
        Identify = 2,
        Impersonate = 3,
        Delegate = 4,
    }

    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public ImpersonationLevel Impersonation { get; set; }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementScope
    {
        public ManagementScope(string path) : this(path, new ConnectionOptions())
        {
        }

        public ManagementScope(string path, ConnectionOptions options)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>The namespace part of the path ("\\server\root\cimv2" gives "root\cimv2"; none: root\cimv2).</summary>
        internal string NamespacePath
        {
            get
            {
                string path = (Path ?? string.Empty).Replace('/', '\\');
                if (path.StartsWith("\\\\"))
                {
                    int slash = path.IndexOf('\\', 2);
                    path = slash < 0 ? string.Empty : path.Substring(slash + 1);
                }
                return path.Trim('\\').Length == 0 ? "root\\cimv2" : path.Trim('\\');
            }
        }

        internal string Folder
        {
            get
            {
                string store = Environment.GetEnvironmentVariable("WMI_STORE");
                if (string.IsNullOrEmpty(store) || !Directory.Exists(store))
                {
                    throw new ManagementException("The RPC server is unavailable (WMI_STORE).");
                }
                return IO.Path.Combine(store, NamespacePath.Replace('\\', IO.Path.DirectorySeparatorChar));
            }
        }

        public void Connect()
        {
            if (!Directory.Exists(Folder))
            {
                throw new ManagementException("Invalid namespace");
            }
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; set; }
    }
}
