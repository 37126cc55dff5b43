// Stands in for Enterprise Library Common's NamedElementCollection<T>: the named entries of a logging configuration list.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public class NamedConfigurationElement
    {
        public string Name { get; set; }
    }

    public class NamedElementCollection<T> : IEnumerable<T> where T : NamedConfigurationElement
    {
        private readonly List<T> items = new List<T>();

        public void Add(T element) => items.Add(element);

        public T Get(string name) => items.Find(e => string.Equals(e.Name, name, StringComparison.Ordinal));

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
