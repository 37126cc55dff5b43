/*
 * Resolves resource requests raised for this assembly by returning the assembly that holds the
 * named resource. RegisterResolver hooks OnResourceResolve into the current AppDomain. The first
 * request builds a shared table mapping each resource name to an entry, and each entry loads its
 * assembly on first use and then returns that cached result.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PingSweep
{
	internal static class EmbeddedAssemblyResolver
	{
		static EmbeddedAssemblyResolver()
		{
			EmbeddedAssemblyResolver.ownAssembly = typeof(EmbeddedAssemblyResolver).Assembly;
		}

		internal static void RegisterResolver()
		{
			AppDomain.CurrentDomain.ResourceResolve += EmbeddedAssemblyResolver.OnResourceResolve;
		}

		private static Assembly OnResourceResolve(object sender, ResolveEventArgs e)
		{
			// Requests from any other assembly, and names not in the table, get null, which
			// reports the resource as not found here.
			if (e.RequestingAssembly != EmbeddedAssemblyResolver.ownAssembly)
			{
				return null;
			}
			EmbeddedAssemblyResolver.EnsureEntries();
			EmbeddedAssemblyResolver.EmbeddedAssemblyEntry entry;
			if (!EmbeddedAssemblyResolver.entries.TryGetValue(e.Name, out entry))
			{
				return null;
			}
			return entry.GetAssembly();
		}

		private static void EnsureEntries()
		{
			// Double-checked lock: the volatile field is assigned only after the dictionary is
			// fully built, so a reader never sees a partial table.
			if (EmbeddedAssemblyResolver.entries == null)
			{
				lock (EmbeddedAssemblyResolver.ownAssembly)
				{
					if (EmbeddedAssemblyResolver.entries == null)
					{
						string table = StringDecoder.GetString(-1502149737);
						// Entries are split on ':' and fields on '|'. Field 0 is the assembly
						// name, and every later field is a resource name mapped to that one shared
						// entry, so "A|r1|r2" maps r1 and r2 to A. The keys match
						// case-sensitively, and a name repeated anywhere makes Add throw.
						string[] array = table.Split(new char[] { ':' });
						int upperBound = array.GetUpperBound(0);
						Dictionary<string, EmbeddedAssemblyResolver.EmbeddedAssemblyEntry> dictionary = new Dictionary<string, EmbeddedAssemblyResolver.EmbeddedAssemblyEntry>(3, StringComparer.Ordinal);
						int num = 0;
						while (num <= upperBound)
						{
							string[] array2 = array[num].Split(new char[] { '|' });
							EmbeddedAssemblyResolver.EmbeddedAssemblyEntry entry = new EmbeddedAssemblyResolver.EmbeddedAssemblyEntry(array2[0]);
							int num2 = 1;
							int upperBound2 = array2.GetUpperBound(0);
							while (num2 <= upperBound2)
							{
								dictionary.Add(array2[num2], entry);
								num2++;
							}
							num++;
						}
						EmbeddedAssemblyResolver.entries = dictionary;
					}
				}
			}
		}

		private static readonly Assembly ownAssembly;

		private static volatile Dictionary<string, EmbeddedAssemblyResolver.EmbeddedAssemblyEntry> entries;

		private sealed class EmbeddedAssemblyEntry
		{
			internal EmbeddedAssemblyEntry(string name)
			{
				this.assemblyName = name;
			}

			internal Assembly GetAssembly()
			{
				// Uses the same double-checked pattern, locking on the entry itself, so concurrent
				// requests for resources that share one assembly load it only once.
				if (this.assembly == null)
				{
					lock (this)
					{
						if (this.assembly == null)
						{
							this.assembly = EmbeddedAssemblyEntry.LoadAssembly(this.assemblyName);
						}
					}
				}
				return this.assembly;
			}

			private static Assembly LoadAssembly(string name)
			{
				// Assembly.Load by name is the fallback when the locator returns null.
				return AssemblyLocator.FindEmbeddedAssembly(name) ?? Assembly.Load(name);
			}

			private readonly string assemblyName;

			private volatile Assembly assembly;
		}
	}
}
