// Stand-in for the XenAPI client library (the hypervisor's management SDK, not served by NuGet): an
// XML-RPC client with the typed calls that 057_XenServerRRDSensor makes (session, VM and host).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace XenAPI
{
    public enum API_Version { API_1_1, API_1_2, API_1_3 }

    public enum vm_power_state { Halted, Paused, Running, Suspended, unknown }

    /// <summary>A server error; ErrorDescription[0] is the error code, e.g. HOST_IS_SLAVE.</summary>
    public class Failure : Exception
    {
        public List<string> ErrorDescription { get; }

        public Failure(List<string> errorDescription) : base(string.Join(" ", errorDescription))
        {
            ErrorDescription = errorDescription;
        }
    }

    /// <summary>An opaque reference to a server object of type T.</summary>
    public class XenRef<T>
    {
        internal string opaque_ref { get; }

        public XenRef(string opaqueRef) { opaque_ref = opaqueRef; }

        public override string ToString() => opaque_ref;
    }

    public class Session
    {
        internal string Url { get; }
        /// <summary>The session reference handed out by login; it goes with every later call.</summary>
        public string uuid { get; private set; }

        public Session(string url) { Url = url; }

        public void login_with_password(string username, string password, API_Version version)
        {
            var v = version.ToString().Substring(4).Replace('_', '.');
            uuid = (string)Call("session.login_with_password", username, password, v);
        }

        public void logout()
        {
            Call("session.logout", uuid);
            uuid = null;
        }

        /// <summary>Posts an XML-RPC methodCall and returns the Value of a Success reply; throws Failure otherwise.</summary>
        internal object Call(string method, params object[] args)
        {
            var request = new XElement("methodCall", new XElement("methodName", method),
                new XElement("params", args.Select(a => new XElement("param", Encode(a)))));
            string reply;
            using (var wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "text/xml";
                wc.Encoding = Encoding.UTF8;
                reply = wc.UploadString(Url, request.ToString(SaveOptions.DisableFormatting));
            }
            var doc = XDocument.Parse(reply);
            if (doc.Root.Element("fault") != null)
                throw new Failure(new List<string> { "XMLRPC_FAULT", Decode(doc.Root.Element("fault").Element("value")).ToString() });
            var result = (Hashtable)Decode(doc.Root.Element("params").Element("param").Element("value"));
            if ((string)result["Status"] != "Success")
                throw new Failure(((object[])result["ErrorDescription"]).Select(o => o.ToString()).ToList());
            return result["Value"];
        }

        private static XElement Encode(object value)
        {
            switch (value)
            {
                case bool b: return new XElement("value", new XElement("boolean", b ? 1 : 0));
                case int i: return new XElement("value", new XElement("int", i));
                case double d: return new XElement("value", new XElement("double", d.ToString(CultureInfo.InvariantCulture)));
                default: return new XElement("value", new XElement("string", value?.ToString() ?? ""));
            }
        }

        private static object Decode(XElement value)
        {
            var typed = value.Elements().FirstOrDefault();
            if (typed == null)
                return value.Value;
            switch (typed.Name.LocalName)
            {
                case "boolean": return typed.Value.Trim() == "1";
                case "int":
                case "i4":
                case "i8": return long.Parse(typed.Value.Trim(), CultureInfo.InvariantCulture);
                case "double": return double.Parse(typed.Value.Trim(), CultureInfo.InvariantCulture);
                case "array": return typed.Element("data").Elements("value").Select(Decode).ToArray();
                case "struct":
                    var table = new Hashtable();
                    foreach (var m in typed.Elements("member"))
                        table[m.Element("name").Value] = Decode(m.Element("value"));
                    return table;
                default: return typed.Value;
            }
        }
    }

    /// <summary>Shared by VM and Host: turning reply values into references.</summary>
    public abstract class XenObject<T>
    {
        protected static List<XenRef<U>> Refs<U>(object value) =>
            ((object[])value).Select(o => new XenRef<U>((string)o)).ToList();

        protected static List<XenRef<T>> GetAll(Session session, string cls) =>
            Refs<T>(session.Call(cls + ".get_all", session.uuid));

        protected static Hashtable GetRecord(Session session, string cls, XenRef<T> obj) =>
            (Hashtable)session.Call(cls + ".get_record", session.uuid, obj.opaque_ref);
    }

    public class VM : XenObject<VM>
    {
        public string uuid;
        public string name_label;
        public bool is_a_template;
        public bool is_control_domain;
        public vm_power_state power_state;
        public XenRef<Host> resident_on;

        public static List<XenRef<VM>> get_all(Session session) => GetAll(session, "VM");

        public static VM get_record(Session session, XenRef<VM> vm)
        {
            var r = GetRecord(session, "VM", vm);
            return new VM
            {
                uuid = (string)r["uuid"],
                name_label = (string)r["name_label"],
                is_a_template = (bool)r["is_a_template"],
                is_control_domain = (bool)r["is_control_domain"],
                power_state = Enum.TryParse((string)r["power_state"], out vm_power_state s) ? s : vm_power_state.unknown,
                resident_on = new XenRef<Host>((string)r["resident_on"])
            };
        }
    }

    public class Host : XenObject<Host>
    {
        public string uuid;
        public string name_label;
        public string address;
        public List<XenRef<VM>> resident_VMs;

        public static List<XenRef<Host>> get_all(Session session) => GetAll(session, "host");

        public static Host get_record(Session session, XenRef<Host> host)
        {
            var r = GetRecord(session, "host", host);
            return new Host
            {
                uuid = (string)r["uuid"],
                name_label = (string)r["name_label"],
                address = (string)r["address"],
                resident_VMs = Refs<VM>(r["resident_VMs"])
            };
        }
    }
}
