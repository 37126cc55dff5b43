// Stand-in for WMI class methods (System.Management.ManagementClass, ManagementPath, ManagementBaseObject; see
// ManagementScope.cs for the store). A method call is answered from the class file of the scope's namespace: the
// first instance whose attributes equal every input parameter gives its other attributes as the output parameters,
// with ReturnValue 0; with no such instance ReturnValue is 1 and the outputs are null. Example, the remote registry
// (root/default/StdRegProv.xml): <Instance sSubKeyName="SOFTWARE\Vendor\Product" sValueName="Port" sValue="808" />.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace System.Management
{
    public partial class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }

        public string Path { get; }

        public string ClassName => Path?.Split(':').Last();
    }

    public class ObjectGetOptions { }

    public class InvokeMethodOptions { }

    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal IEnumerable<KeyValuePair<string, object>> Properties => properties;

        public object this[string propertyName]
        {
            get => properties.TryGetValue(propertyName, out object value) ? value : null;
            set => properties[propertyName] = value;
        }
    }

    public class ManagementClass
    {
        readonly ManagementScope scope;
        readonly ManagementPath path;

        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
        {
            this.scope = scope;
            this.path = path;
        }

        public ManagementBaseObject GetMethodParameters(string methodName) => new ManagementBaseObject();

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            string file = Path.Combine(scope.Folder, path.ClassName + ".xml");
            if (!File.Exists(file))
            {
                throw new ManagementException("Invalid class");
            }
            var given = (inParameters?.Properties ?? Enumerable.Empty<KeyValuePair<string, object>>()).ToList();
            XElement match = XDocument.Load(file).Root.Elements("Instance").FirstOrDefault(instance => given.All(p =>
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
