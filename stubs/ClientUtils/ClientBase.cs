// Replacement for the hypervisor SDK samples' connection helper (ClientUtils, not served), over
// 007's VimApi, written after 027's VIClient: the connection parameters come from a query-style
// template ("?host={1}&username={2}&port=443&exml={0}") filled with the values given, and from
// the connection's settings file that its "exml" parameter names (XML: <connection host=""
// username="" password=""/>), which fills the parameters left empty. The host defaults to the
// folder that holds the settings file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using VimApi;

namespace ClientUtils
{
    public class ClientBase
    {
        public ClientInfo clientInfo;

        public ClientBase(string serviceURL, string[] serviceURLs)
        {
            string query = serviceURL;
            for (int i = 0; i < 10; i++)
                query = query.Replace("{" + i + "}", i < serviceURLs.Length ? serviceURLs[i] : string.Empty);
            clientInfo = new ClientInfo(query.TrimStart('?'));
        }
    }

    public class ClientInfo
    {
        public readonly Dictionary<string, string> Parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Connection Connection;
        public SvcUtil SvcUtil;

        public ClientInfo(string query)
        {
            foreach (string pair in query.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    Parameters[pair.Substring(0, eq)] = pair.Substring(eq + 1);
            }
        }

        public string Get(string name)
        {
            string value;
            return Parameters.TryGetValue(name, out value) ? value : string.Empty;
        }

        /// <summary>Completes the parameters from the settings file and creates the service for https://host:port/sdk.</summary>
        public void InitConnection()
        {
            string exml = Get("exml").Replace('\\', Path.DirectorySeparatorChar);
            if (exml.Length > 0 && File.Exists(exml))
            {
                foreach (XAttribute attribute in XElement.Load(exml).Attributes())
                {
                    if (Get(attribute.Name.LocalName).Length == 0)
                        Parameters[attribute.Name.LocalName] = attribute.Value;
                }
            }
            if (Get("host").Length == 0)
                Parameters["host"] = Path.GetDirectoryName(exml);
            Connection = new Connection("https://" + Get("host") + ":" + Get("port") + "/sdk");
            SvcUtil = new SvcUtil(this);
        }
    }

    public class Connection
    {
        public VimService Service;
        public ServiceContent ServiceContent;

        public Connection(string url)
        {
            ServicePointManager.ServerCertificateValidationCallback = ValidateCertificate;
            Service = new VimService();
            Service.Url = url;
            Service.CookieContainer = new CookieContainer();
        }

        /// <summary>Accepts only a certificate that the machine trusts for this name.</summary>
        private static bool ValidateCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        public void Connect()
        {
            ServiceContent = Service.RetrieveServiceContent(new ManagedObjectReference { type = "ServiceInstance", Value = "ServiceInstance" });
        }
    }

    public class SvcUtil
    {
        private readonly ClientInfo info;

        public SvcUtil(ClientInfo info)
        {
            this.info = info;
        }

        /// <summary>
        /// Logs in as the user of the connection's settings; without one the log-in is the
        /// Windows user's (SSPI), which this runtime has no provider for.
        /// </summary>
        public void ClientConnectSSPI()
        {
            Connection c = info.Connection;
            c.Connect();
            if (info.Get("username").Length == 0)
                throw new NotSupportedException("SSPI log-in: no SSPI provider on this runtime; give username and password in " + info.Get("exml"));
            c.Service.Login(c.ServiceContent.sessionManager, info.Get("username"), info.Get("password"), null);
        }

        public void ClientDisconnect()
        {
            Connection c = info.Connection;
            if (c.ServiceContent != null)
            {
                try { c.Service.Logout(c.ServiceContent.sessionManager); }
                catch (System.Web.Services.Protocols.SoapException) { }
            }
        }

        /// <summary>
        /// Every managed object of the given type below root (the root folder when null), as an
        /// array per object whose first element is its reference.
        /// </summary>
        public ArrayList GetDecendentMoRefs(ManagedObjectReference root, string type)
        {
            Connection c = info.Connection;
            SelectionSpec folders = new SelectionSpec { name = "folders" };
            TraversalSpec dcToVm = new TraversalSpec { name = "dcToVm", type = "Datacenter", path = "vmFolder", skip = false, skipSpecified = true, selectSet = new SelectionSpec[] { folders } };
            TraversalSpec dcToHost = new TraversalSpec { name = "dcToHost", type = "Datacenter", path = "hostFolder", skip = false, skipSpecified = true, selectSet = new SelectionSpec[] { folders } };
            TraversalSpec crToHost = new TraversalSpec { name = "crToHost", type = "ComputeResource", path = "host", skip = false, skipSpecified = true };
            TraversalSpec folderSpec = new TraversalSpec { name = "folders", type = "Folder", path = "childEntity", skip = false, skipSpecified = true,
                selectSet = new SelectionSpec[] { folders, dcToVm, dcToHost, crToHost } };
            PropertyFilterSpec spec = new PropertyFilterSpec
            {
                propSet = new PropertySpec[] { new PropertySpec { type = type, all = false, allSpecified = true, pathSet = new string[] { "name" } } },
                objectSet = new ObjectSpec[] { new ObjectSpec { obj = root ?? c.ServiceContent.rootFolder, skip = false, skipSpecified = true, selectSet = new SelectionSpec[] { folderSpec } } }
            };
            ArrayList result = new ArrayList();
            ObjectContent[] contents = c.Service.RetrieveProperties(c.ServiceContent.propertyCollector, new PropertyFilterSpec[] { spec });
            foreach (ObjectContent content in contents ?? new ObjectContent[0])
            {
                if (content.obj.type == type)
                    result.Add(new object[] { content.obj, content.propSet });
            }
            return result;
        }
    }
}
