// Stand-in for WMI (see ManagementScope.cs), members the managed disk services (067) use: a searcher on the
// default namespace (root\cimv2), disposing, the typed enumerator, and GetRelated. Associations are class files
// too, as in WMI: an instance with Antecedent and Dependent object paths (Class.Key="value", backslashes doubled)
// joins the object whose __RELPATH is one end to the instances the other end names.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace System.Management
{
    public partial class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(ObjectQuery query) : this(new ManagementScope("root\\cimv2"), query)
        {
        }
    }

    public partial class ManagementObjectCollection : IDisposable
    {
        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects);
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> objects;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> objects)
            {
                this.objects = objects;
            }

            public ManagementObject Current
            {
                get { return objects[index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                return ++index < objects.Count;
            }

            public void Reset()
            {
                index = -1;
            }

            public void Dispose()
            {
            }
        }
    }

    public partial class ManagementObject
    {
        /// <summary>Instances of relatedClass joined to this object by an association class of its namespace.</summary>
        public ManagementObjectCollection GetRelated(string relatedClass)
        {
            var related = new List<ManagementObject>();
            string path;
            if (properties.TryGetValue("__RELPATH", out path))
            {
                string folder = new ManagementScope("root\\cimv2").Folder;
                foreach (string file in Directory.GetFiles(folder, "*.xml"))
                {
                    foreach (XElement link in XDocument.Load(file).Root.Elements())
                    {
                        string antecedent = (string)link.Attribute("Antecedent"), dependent = (string)link.Attribute("Dependent");
                        string other = antecedent == path ? dependent : dependent == path ? antecedent : null;
                        if (other != null && other.StartsWith(relatedClass + ".", StringComparison.OrdinalIgnoreCase))
                        {
                            related.AddRange(Find(folder, relatedClass, other.Substring(relatedClass.Length + 1)));
                        }
                    }
                }
            }
            return new ManagementObjectCollection(related);
        }

        /// <summary>The instances of a class whose key property has the value of a path's Key="value" part.</summary>
        private static IEnumerable<ManagementObject> Find(string folder, string className, string keyPart)
        {
            int equals = keyPart.IndexOf('=');
            string key = keyPart.Substring(0, equals);
            string value = keyPart.Substring(equals + 1).Trim('"').Replace("\\\\", "\\");
            string file = System.IO.Path.Combine(folder, className + ".xml");
            if (!File.Exists(file))
            {
                return Enumerable.Empty<ManagementObject>();
            }
            return XDocument.Load(file).Root.Elements()
                .Where(e => (string)e.Attribute(key) == value)
                .Select(e => new ManagementObject(e.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value, StringComparer.OrdinalIgnoreCase)))
                .ToList();
        }
    }
}
