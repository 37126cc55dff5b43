using System;
using System.Collections.Generic;
using System.Linq;

namespace TorraNix
{
	// Small thread safe implementationof the HashSet<T>
	public class ThreadSafeSlimHashSet<T>
	{
		/// <summary>
		/// Add, Remove, Contains and Clear take the lock.
		/// </summary>
		private HashSet<T> hashSet;
		private Object mutex = new Object();

		public ThreadSafeSlimHashSet()
		{
			hashSet = new HashSet<T>();
		}

		public ThreadSafeSlimHashSet(IEnumerable<T> collection)
		{
			// Duplicates in the collection collapse into one entry.
			hashSet = new HashSet<T>(collection);
		}

		public bool Add(T item)
		{
			bool result;
			lock(mutex)
			{
				result = hashSet.Add(item);
			}
			return result;
		}

		public bool Remove(T item)
		{
			bool result;
			lock (mutex)
			{
				result = hashSet.Remove(item);
			}
			return result;
		}

		public bool Contains(T item)
		{
			// Contains reads the set under the lock, so it is guarded against a concurrent Add
			// or Remove by the mutex.
			bool result;
			lock (mutex)
			{
				result = hashSet.Contains(item);
			}
			return result;
		}

		public void Clear()
		{
			lock (mutex)
			{
				hashSet.Clear();
			}
		}
	}
}
