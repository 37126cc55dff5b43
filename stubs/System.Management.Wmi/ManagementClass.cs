// Stand-in for WMI classes, object paths and class methods (System.Management.ManagementClass, ManagementPath,
// ManagementBaseObject, PropertyData; see ManagementScope.cs for the store). GetInstances gives every instance of the
// class file; an object made from a path (Class='value' or Class.Property='value') is the instance whose key (the
// named property, else its first attribute) has that value. A method call is answered from the class file: the
// first instance whose attributes equal every input parameter gives its other attributes as the output parameters,
// with ReturnValue 0; with no such instance ReturnValue is 1 and the outputs are null. Example, the remote registry
// (root/default/StdRegProv.xml): <Instance sSubKeyName="SOFTWARE\Vendor\Product" sValueName="Port" sValue="808" />.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace System.Management
{
    public enum AuthenticationLevel { Default, None, Connect, Call, Packet, PacketIntegrity, PacketPrivacy, Unchanged }

    public partial class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }

        public AuthenticationLevel Authentication { get; set; }
    }

    public enum ManagementStatus
    {
        NoError = 0,
        Failed = -2147217407,
        NotFound = -2147217406,
        InvalidClass = -2147217392,
        NotSupported = -2147217396,
        InvalidNamespace = -2147217394,
        InvalidQuery = -2147217385,
    }

    public partial class ManagementException
    {
        public ManagementStatus ErrorCode
        {
            get
            {
                switch (Message)
                {
                    case "Not found": return ManagementStatus.NotFound;
                    case "Invalid class": return ManagementStatus.InvalidClass;
                    case "Invalid namespace": return ManagementStatus.InvalidNamespace;
                    case "Invalid query": return ManagementStatus.InvalidQuery;
                    default: return ManagementStatus.Failed;
                }
            }
        }
    }

    public partial class ManagementScope
    {
        /// <summary>This computer's root\cimv2.</summary>
        public ManagementScope() : this(null)
        {
        }

        /// <summary>The namespace's folder in the store; namespace names are matched without regard to case, as WMI does.</summary>
        static string NamespaceFolder(string store, string namespacePath)
        {
            string folder = store;
            foreach (string part in namespacePath.Split('\\'))
            {
                string next = System.IO.Path.Combine(folder, part);
                folder = Directory.Exists(folder) && !Directory.Exists(next)
                    ? Directory.GetDirectories(folder).FirstOrDefault(d => string.Equals(System.IO.Path.GetFileName(d), part, StringComparison.OrdinalIgnoreCase)) ?? next
                    : next;
            }
            return folder;
        }

        /// <summary>The class file of the namespace; class names are matched without regard to case, as WMI does.</summary>
        internal string ClassFile(string className)
        {
            string folder = Folder;
            string file = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.xml").FirstOrDefault(f =>
                string.Equals(System.IO.Path.GetFileNameWithoutExtension(f), className, StringComparison.OrdinalIgnoreCase)) : null;
            return file ?? throw new ManagementException("Invalid class");
        }

        internal XElement[] Instances(string className) => XDocument.Load(ClassFile(className)).Root.Elements("Instance").ToArray();
    }

    public partial class ManagementObjectCollection : IDisposable
    {
        /// <summary>Copies as many objects as the array holds from index on.</summary>
        public void CopyTo(ManagementObject[] objectCollection, int index) =>
            objects.CopyTo(0, objectCollection, index, Math.Min(objects.Count, objectCollection.Length - index));

        public void Dispose()
        {
        }
    }

    public partial class ManagementObject
    {
        ManagementPath path;

        public ManagementObject() : this(new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase))
        {
        }

        readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// An instance of a class file: each attribute a property; child elements of one name an array property
        /// (&lt;HostResource&gt;E:\vm.vhdx&lt;/HostResource&gt;). Only the named properties are kept when props is given.
        /// </summary>
        internal static ManagementObject From(XElement instance, string[] props = null)
        {
            Func<string, bool> wanted = name => props == null || props.Contains(name, StringComparer.OrdinalIgnoreCase);
            var item = new ManagementObject(instance.Attributes().Where(a => wanted(a.Name.LocalName))
                .ToDictionary(a => a.Name.LocalName, a => a.Value, StringComparer.OrdinalIgnoreCase));
            foreach (var array in instance.Elements().GroupBy(e => e.Name.LocalName).Where(g => wanted(g.Key)))
            {
                item.arrays[array.Key] = array.Select(e => e.Value).ToArray();
            }
            return item;
        }

        /// <summary>Setting the path loads the instance it names from this computer's store (none: no properties).</summary>
        public ManagementPath Path
        {
            get => path;
            set
            {
                path = value;
                properties.Clear();
                Match m = Regex.Match(value.Path ?? "", @"(?:^|:)(?<class>\w+)(?:\.(?<key>\w+))?\s*=\s*['""](?<value>.*)['""]\s*$");
                if (!m.Success)
                {
                    return;
                }
                XElement[] instances;
                try { instances = new ManagementScope().Instances(m.Groups["class"].Value); }
                catch (ManagementException) { return; }
                XElement found = instances.FirstOrDefault(i =>
                {
                    XAttribute key = m.Groups["key"].Success ? i.Attribute(m.Groups["key"].Value) : i.Attributes().FirstOrDefault();
                    return key != null && string.Equals(key.Value, m.Groups["value"].Value, StringComparison.OrdinalIgnoreCase);
                });
                foreach (XAttribute a in found?.Attributes() ?? Enumerable.Empty<XAttribute>())
                {
                    properties[a.Name.LocalName] = a.Value;
                }
            }
        }

        public new PropertyDataCollection Properties => new PropertyDataCollection(properties);
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }

        public string Name { get; }

        public object Value { get; }
    }

    public class PropertyDataCollection : IEnumerable<PropertyData>
    {
        readonly Dictionary<string, string> values;

        internal PropertyDataCollection(Dictionary<string, string> values) { this.values = values; }

        public PropertyData this[string propertyName] =>
            values.TryGetValue(propertyName, out string value) ? new PropertyData(propertyName, value) : throw new ManagementException("Not found");

        public IEnumerator<PropertyData> GetEnumerator() => values.Select(v => new PropertyData(v.Key, v.Value)).GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }

        public string Path { get; }

        public string ClassName => Path?.Split(':').Last();
    }

    public class ObjectGetOptions { }

    public class InvokeMethodOptions { }

    public class ManagementBaseObject : IDisposable
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal IEnumerable<KeyValuePair<string, object>> Properties => properties;

        public virtual object this[string propertyName]
        {
            get => properties.TryGetValue(propertyName, out object value) ? value : null;
            set => properties[propertyName] = value;
        }

        public void Dispose()
        {
        }
    }

    public partial class ManagementObjectSearcher : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementClass : IDisposable
    {
        readonly ManagementScope scope;
        readonly ManagementPath path;

        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
        {
            this.scope = scope;
            this.path = path;
        }

        public ManagementBaseObject GetMethodParameters(string methodName) => new ManagementBaseObject();

        public ManagementObjectCollection GetInstances() =>
            new ManagementObjectCollection(scope.Instances(path.ClassName).Select(i => ManagementObject.From(i)).ToList());

        public void Dispose()
        {
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            var given = (inParameters?.Properties ?? Enumerable.Empty<KeyValuePair<string, object>>()).ToList();
            XElement match = scope.Instances(path.ClassName).FirstOrDefault(instance => given.All(p =>
                string.Equals((string)instance.Attribute(p.Key), Convert.ToString(p.Value), StringComparison.OrdinalIgnoreCase)));
            var result = new ManagementBaseObject();
            result["ReturnValue"] = match == null ? 1u : 0u;
            if (match != null)
            {
                foreach (XAttribute attribute in match.Attributes().Where(a => !given.Any(p => string.Equals(p.Key, a.Name.LocalName, StringComparison.OrdinalIgnoreCase))))
                {
                    result[attribute.Name.LocalName] = attribute.Value;
                }
            }
            return result;
        }
    }
}
