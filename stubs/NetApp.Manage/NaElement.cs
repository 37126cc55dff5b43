// Stands in for NetApp.Manage.NaElement of the vendor's ONTAPI client library: one XML element of a
// request or reply, with its children, content and attributes. Only the members the parts call.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace NetApp.Manage
{
    public class NaElement
    {
        private readonly string _name;
        private string _content;
        private readonly List<NaElement> _children = new List<NaElement>();
        private readonly Dictionary<string, string> _attrs = new Dictionary<string, string>();

        public NaElement(string name) { _name = name; }

        public NaElement(string name, string content) : this(name) { _content = content; }

        public void AddChildElement(NaElement child) { _children.Add(child); }

        public void AddNewChild(string name, string content) { _children.Add(new NaElement(name, content)); }

        public void SetContent(string content) { _content = content; }

        public string GetContent() { return _content; }

        public string GetName() { return _name; }

        public NaElement GetChildByName(string name) { return _children.FirstOrDefault(c => c._name == name); }

        public string GetChildContent(string name) { return GetChildByName(name)?._content; }

        public int GetChildIntValue(string name, int defaultValue)
        {
            return int.TryParse(GetChildContent(name), out int value) ? value : defaultValue;
        }

        public List<NaElement> GetChildren() { return new List<NaElement>(_children); }

        public bool HasChildren() { return _children.Count > 0; }

        public string GetAttr(string name) { return _attrs.TryGetValue(name, out string value) ? value : null; }

        public string ToPrettyString(string indent)
        {
            var sb = new StringBuilder();
            sb.Append(indent).Append('<').Append(_name);
            foreach (var a in _attrs)
                sb.Append(' ').Append(a.Key).Append("=\"").Append(System.Security.SecurityElement.Escape(a.Value)).Append('"');
            sb.Append('>');
            if (_children.Count == 0)
                return sb.Append(System.Security.SecurityElement.Escape(_content ?? "")).Append("</").Append(_name).Append(">\n").ToString();
            sb.Append('\n');
            foreach (var child in _children)
                sb.Append(child.ToPrettyString(indent + "\t"));
            return sb.Append(indent).Append("</").Append(_name).Append(">\n").ToString();
        }

        internal XElement ToXElement(XNamespace ns)
        {
            var x = new XElement(ns + _name);
            foreach (var a in _attrs)
                x.SetAttributeValue(a.Key, a.Value);
            if (_children.Count == 0)
                x.Value = _content ?? "";
            foreach (var child in _children)
                x.Add(child.ToXElement(ns));
            return x;
        }

        internal static NaElement FromXElement(XElement x)
        {
            var e = new NaElement(x.Name.LocalName);
            foreach (var a in x.Attributes().Where(a => !a.IsNamespaceDeclaration))
                e._attrs[a.Name.LocalName] = a.Value;
            if (x.HasElements)
                foreach (var child in x.Elements())
                    e._children.Add(FromXElement(child));
            else
                e._content = x.Value;
            return e;
        }
    }
}
