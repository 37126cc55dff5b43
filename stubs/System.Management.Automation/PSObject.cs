// Stand-in for System.Management.Automation.PSObject and its property bag (PowerShell engine): wraps an object and
// exposes its public properties, plus note properties added at run time.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Management.Automation
{
    public class PSObject
    {
        readonly PSMemberInfoCollection<PSPropertyInfo> properties = new PSMemberInfoCollection<PSPropertyInfo>();

        public PSObject() : this(new object()) { }

        public PSObject(object obj)
        {
            BaseObject = obj is PSObject ps ? ps.BaseObject : obj ?? throw new ArgumentNullException(nameof(obj));
            if (!(BaseObject is PSCustomObjectMarker))
                foreach (var p in BaseObject.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
                    properties.Add(new PSAdaptedProperty(BaseObject, p));
        }

        public object BaseObject { get; }

        public object ImmediateBaseObject => BaseObject;

        public PSMemberInfoCollection<PSPropertyInfo> Properties => properties;

        public PSMemberInfoCollection<PSPropertyInfo> Members => properties;

        public static PSObject AsPSObject(object obj) => obj as PSObject ?? new PSObject(obj);

        public override string ToString() => BaseObject.ToString();
    }

    sealed class PSCustomObjectMarker { }

    public abstract class PSMemberInfo
    {
        public string Name { get; protected set; }

        public abstract object Value { get; set; }
    }

    public abstract class PSPropertyInfo : PSMemberInfo { }

    public class PSNoteProperty : PSPropertyInfo
    {
        object value;

        public PSNoteProperty(string name, object value) { Name = name; this.value = value; }

        public override object Value { get => value; set => this.value = value; }
    }

    sealed class PSAdaptedProperty : PSPropertyInfo
    {
        readonly object target;
        readonly Reflection.PropertyInfo property;

        public PSAdaptedProperty(object target, Reflection.PropertyInfo property) { this.target = target; this.property = property; Name = property.Name; }

        public override object Value { get => property.GetValue(target, null); set => property.SetValue(target, value, null); }
    }

    public class PSMemberInfoCollection<T> : IEnumerable<T> where T : PSMemberInfo
    {
        readonly List<T> items = new List<T>();

        public T this[string name] => items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));

        public void Add(T member)
        {
            items.RemoveAll(i => string.Equals(i.Name, member.Name, StringComparison.OrdinalIgnoreCase));
            items.Add(member);
        }

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
