// Stand-in for the CIM-XML (WBEM) client library that 102_EvteTo, 103 and 056 call (not served by NuGet):
// a small client that sends CIM-XML EnumerateInstances requests (DSP0200/DSP0201) over HTTP(S) with Basic
// authentication to /cimom and reads the named instances from the answer. Called members only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Wbem.BaseDataTypes;

namespace Wbem
{
    public class CimManager
    {
        /// <summary>CIM_EnabledLogicalElement.EnabledState value map (0..10).</summary>
        public enum EnabledState { Unknown, Other, Enabled, Disabled, ShuttingDown, NotApplicable, EnabledButOffline, InTest, Deferred, Quiesce, Starting }

        /// <summary>CIM_ManagedSystemElement.HealthState value map.</summary>
        public enum HealthState { Unknown = 0, OK = 5, DegradedWarning = 10, MinorFailure = 15, MajorFailure = 20, CriticalFailure = 25, NonRecoverableError = 30 }

        /// <summary>Fan control mode value map (0..3).</summary>
        public enum FanControlMode { Unknown, Other, Automatic, Manual }

        private readonly Uri _uri;
        private readonly string _user;
        private readonly string _password;
        private readonly string _namespace = "root/cimv2";

        public CimManager(string uri, string user, string password, int port, bool secure)
        {
            _uri = new UriBuilder(secure ? "https" : "http", uri, port, "/cimom").Uri;
            _user = user;
            _password = password;
        }

        /// <summary>
        /// Tries each port (5989 when none are given; 5988 is the plain-HTTP CIM port, the others HTTPS) and
        /// returns a manager for the first one whose server answers a CIM request with these credentials, else null.
        /// </summary>
        public static CimManager MakeCimManager(string server, string user, string password, IEnumerable<int> ports)
        {
            foreach (int port in ports ?? new[] { 5989 })
            {
                var cim = new CimManager(server, user, password, port, port != 5988);
                try
                {
                    cim.Call("EnumerateInstanceNames", "CIM_ComputerSystem");
                    return cim;
                }
                catch (WebException) { }
                catch (IOException) { }
                catch (CimException) { return cim; }
            }
            return null;
        }

        public CimInstanceList GetInstances(string className)
        {
            var list = new CimInstanceList();
            foreach (XElement named in Call("EnumerateInstances", className).Descendants("VALUE.NAMEDINSTANCE"))
            {
                var name = new CimInstanceName(named.Element("INSTANCENAME"));
                var props = new CimPropertyList();
                foreach (XElement p in named.Element("INSTANCE").Elements())
                {
                    XElement v = p.Element("VALUE");
                    if (p.Name == "PROPERTY.ARRAY")
                    {
                        var items = new List<string>();
                        foreach (XElement i in p.Descendants("VALUE")) items.Add(i.Value);
                        props.Add(new CimProperty((string)p.Attribute("NAME"), string.Join(",", items.ToArray())));
                    }
                    else
                        props.Add(new CimProperty((string)p.Attribute("NAME"), v == null ? null : v.Value));
                }
                list.Add(new CimInstance(name, props));
            }
            return list;
        }

        /// <summary>Sends one intrinsic method call and returns its IRETURNVALUE; a CIM ERROR answer throws CimException.</summary>
        private XElement Call(string method, string className)
        {
            var nsPath = new XElement("LOCALNAMESPACEPATH");
            foreach (string part in _namespace.Split('/')) nsPath.Add(new XElement("NAMESPACE", new XAttribute("NAME", part)));
            var body = new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement("CIM", new XAttribute("CIMVERSION", "2.0"), new XAttribute("DTDVERSION", "2.0"),
                    new XElement("MESSAGE", new XAttribute("ID", "1"), new XAttribute("PROTOCOLVERSION", "1.0"),
                        new XElement("SIMPLEREQ",
                            new XElement("IMETHODCALL", new XAttribute("NAME", method), nsPath,
                                new XElement("IPARAMVALUE", new XAttribute("NAME", "ClassName"),
                                    new XElement("CLASSNAME", new XAttribute("NAME", className))))))));
            byte[] data = Encoding.UTF8.GetBytes(body.Declaration + body.ToString(SaveOptions.DisableFormatting));

            var request = (HttpWebRequest)WebRequest.Create(_uri);
            request.Method = "POST";
            request.ContentType = "application/xml; charset=\"utf-8\"";
            request.Headers["CIMOperation"] = "MethodCall";
            request.Headers["CIMMethod"] = method;
            request.Headers["CIMObject"] = Uri.EscapeDataString(_namespace);
            request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_user + ":" + _password));
            request.Timeout = 30000;
            request.ContentLength = data.Length;
            using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);

            XDocument answer;
            using (var response = (HttpWebResponse)request.GetResponse())
            using (Stream s = response.GetResponseStream())
                answer = XDocument.Load(s);
            XElement rsp = null;
            foreach (XElement e in answer.Descendants("IMETHODRESPONSE")) rsp = e;
            if (rsp == null) throw new CimException(0, "no IMETHODRESPONSE in the answer");
            XElement error = rsp.Element("ERROR");
            if (error != null) throw new CimException((int?)error.Attribute("CODE") ?? 0, (string)error.Attribute("DESCRIPTION"));
            return rsp.Element("IRETURNVALUE") ?? new XElement("IRETURNVALUE");
        }
    }

    /// <summary>A CIM ERROR answer (CODE and DESCRIPTION).</summary>
    public class CimException : Exception
    {
        public int Code { get; private set; }
        public CimException(int code, string description) : base("CIM error " + code + ": " + description) { Code = code; }
    }

    public class CimInstance
    {
        public CimInstance(CimInstanceName name, CimPropertyList properties) { InstanceName = name; Properties = properties; }
        public CimInstanceName InstanceName { get; private set; }
        public CimPropertyList Properties { get; private set; }
    }

    public class CimInstanceList : List<CimInstance> { }

    public class CimProperty
    {
        public CimProperty(string name, string value) { Name = name; Value = value; }
        public string Name { get; private set; }
        public string Value { get; private set; }
    }

    /// <summary>The instance's properties; the indexer answers a property with a null value for a name the instance lacks.</summary>
    public class CimPropertyList : List<CimProperty>
    {
        public CimProperty this[string name]
        {
            get { return Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) ?? new CimProperty(name, null); }
        }
    }
}

namespace Wbem.BaseDataTypes
{
    /// <summary>An INSTANCENAME: the class name and its key bindings, written as Class.Key="value",...</summary>
    public class CimInstanceName
    {
        public CimInstanceName(XElement instanceName)
        {
            ClassName = (string)instanceName.Attribute("CLASSNAME");
            Keys = new List<KeyValuePair<string, string>>();
            foreach (XElement kb in instanceName.Elements("KEYBINDING"))
                Keys.Add(new KeyValuePair<string, string>((string)kb.Attribute("NAME"), kb.Value));
        }

        public string ClassName { get; private set; }
        public List<KeyValuePair<string, string>> Keys { get; private set; }

        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var k in Keys) parts.Add(k.Key + "=\"" + k.Value + "\"");
            return ClassName + (parts.Count > 0 ? "." + string.Join(",", parts.ToArray()) : "");
        }
    }
}
