// Stand-in for WMI's searcher (System.Management, see ManagementScope.cs): runs a WQL query over the class
// files of the scope's namespace folder. WHERE takes comparisons (=, <>, !=, <, >, <=, >=, LIKE with % and _)
// of a property with a 'string' or number, joined by AND and OR (AND binds first), no parentheses.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace System.Management
{
    public partial class ManagementObjectSearcher
    {
        private static readonly Regex Select = new Regex(@"^\s*SELECT\s+(?<props>.+?)\s+FROM\s+(?<class>\w+)(\s+WHERE\s+(?<where>.+?))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Token = new Regex(@"\s*('(?:[^']|'')*'|""[^""]*""|<>|!=|<=|>=|=|<|>|[\w.\-]+)", RegexOptions.Singleline);

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        public ManagementObjectSearcher(string scope, string queryString) : this(new ManagementScope(scope), new ObjectQuery(queryString))
        {
        }

        private readonly ManagementScope scope;
        private readonly ObjectQuery query;

        public ManagementObjectCollection Get()
        {
            Match m = Select.Match(query.QueryString ?? string.Empty);
            if (!m.Success)
            {
                throw new ManagementException("Invalid query");
            }
            string file = scope.ClassFile(m.Groups["class"].Value);
            string[] props = m.Groups["props"].Value.Trim() == "*" ? null : m.Groups["props"].Value.Split(',').Select(p => p.Trim()).ToArray();
            List<List<string[]>> where = m.Groups["where"].Success ? Parse(m.Groups["where"].Value) : null;
            var objects = new List<ManagementObject>();
            foreach (XElement instance in XDocument.Load(file).Root.Elements())
            {
                var values = instance.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value, StringComparer.OrdinalIgnoreCase);
                if (where == null || where.Any(all => all.All(c => Holds(values, c))))
                {
                    objects.Add(ManagementObject.From(instance, props));
                }
            }
            return new ManagementObjectCollection(objects);
        }

        /// <summary>Conditions as OR-groups of AND-ed [property, operator, value] triples.</summary>
        private static List<List<string[]>> Parse(string text)
        {
            var tokens = Token.Matches(text).Cast<Match>().Select(t => t.Groups[1].Value).ToList();
            var groups = new List<List<string[]>> { new List<string[]>() };
            for (int i = 0; i < tokens.Count;)
            {
                if (i + 2 >= tokens.Count)
                {
                    throw new ManagementException("Invalid query");
                }
                groups[groups.Count - 1].Add(new[] { tokens[i], tokens[i + 1].ToUpperInvariant(), tokens[i + 2] });
                i += 3;
                if (i < tokens.Count)
                {
                    string join = tokens[i++].ToUpperInvariant();
                    if (join == "OR")
                    {
                        groups.Add(new List<string[]>());
                    }
                    else if (join != "AND")
                    {
                        throw new ManagementException("Invalid query");
                    }
                }
            }
            return groups;
        }

        private static bool Holds(Dictionary<string, string> values, string[] condition)
        {
            string actual;
            if (!values.TryGetValue(condition[0], out actual))
            {
                throw new ManagementException("Invalid query");
            }
            string literal = condition[2];
            bool quoted = literal.StartsWith("'") || literal.StartsWith("\"");
            string wanted = quoted ? literal.Substring(1, literal.Length - 2).Replace("''", "'") : literal;
            if (condition[1] == "LIKE")
            {
                string pattern = "^" + Regex.Escape(wanted).Replace("%", ".*").Replace("_", ".") + "$";
                return Regex.IsMatch(actual, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
            double a, b;
            int order = !quoted && double.TryParse(actual, NumberStyles.Float, CultureInfo.InvariantCulture, out a) && double.TryParse(wanted, NumberStyles.Float, CultureInfo.InvariantCulture, out b)
                ? a.CompareTo(b)
                : string.Compare(actual, wanted, StringComparison.OrdinalIgnoreCase);
            switch (condition[1])
            {
                case "=": return order == 0;
                case "<>":
                case "!=": return order != 0;
                case "<": return order < 0;
                case ">": return order > 0;
                case "<=": return order <= 0;
                case ">=": return order >= 0;
                default: throw new ManagementException("Invalid query");
            }
        }
    }

    public partial class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count => objects.Count;

        IEnumerator IEnumerable.GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public partial class ManagementObject : ManagementBaseObject
    {
        private readonly Dictionary<string, string> properties;

        internal ManagementObject(Dictionary<string, string> properties)
        {
            this.properties = properties;
        }

        /// <summary>A property's value, as the class file holds it.</summary>
        public override object this[string propertyName]
        {
            get
            {
                string value;
                if (propertyName != null && arrays.TryGetValue(propertyName, out string[] items))
                {
                    return items;
                }
                if (propertyName == null || !properties.TryGetValue(propertyName, out value))
                {
                    throw new ManagementException("Not found");
                }
                return value;
            }
        }
    }
}
