//*****************************************************************************************************************************************
// This module contains the logic to resolve the manually added reference assemblies.
//*****************************************************************************************************************************************
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DnsBlacklistCheck
{
    internal static class ResourceAssemblyResolver
    {
        private static readonly Assembly ExecutingAssembly = typeof(ResourceAssemblyResolver).Assembly;
        private static volatile Dictionary<string, LazyAssembly> ResourceMap;

        internal static void HookResourceResolve()
        {
            AppDomain.CurrentDomain.ResourceResolve += CurrentDomain_ResourceResolve;
        }

        private static Assembly CurrentDomain_ResourceResolve(object sender, ResolveEventArgs e)
        {
            if (!ReferenceEquals(e.RequestingAssembly, ExecutingAssembly)) return null;

            InitializeResourceData();

            LazyAssembly resource = null;

            return ResourceMap.TryGetValue(e.Name, out resource) ? resource.GetAssembly() : null;
        }

        private static void InitializeResourceData()
        {
            if (ResourceMap == null)
            {
                lock (ExecutingAssembly)
                {
                    if (ResourceMap == null)
                    {
#region "Resource Map"
                        Dictionary<string, LazyAssembly> resourceMap = new Dictionary<string, LazyAssembly>(3, StringComparer.Ordinal);
                        string[] hashGroups = "4NKAAYSNAZG0:AAWB4ZNXF77S2P2QUQFV45CMBNZ681K4HIN+:SEEPRICL8M9VJ8SFVO+VB8G7ING973FY5BC2F|AM9VJ8SFVO:AMGH94H8QRUAIJA1SBTS6PVJSBG858KH5BC2F|AL4ZNXF77S2P2QUQFV45CMBNZ681K4HIN588J7PBC2F".Split(':');

                        foreach (string hashGroup in hashGroups)
                        {
                            string[] comp = hashGroup.Split('|');
                            LazyAssembly item = new LazyAssembly(comp[0]);
                            for (int i = 1; i < comp.Length; i++)
                            {
                                resourceMap.Add(comp[i], item);
                            }
                        }
#endregion

                        ResourceMap = resourceMap;
                    }
                }
            }
        }

        private sealed class LazyAssembly
        {
            private readonly string _hash;
            private volatile Assembly _asm;

            internal LazyAssembly(string hash)
            {
                this._hash = hash;
            }

            internal Assembly GetAssembly()
            {
                if (_asm == null)
                {
                    lock (this)
                    {
                        if (_asm == null)
                        {
                            _asm = ResolveData(_hash);
                        }
                    }
                }

                return _asm;
            }

            private static Assembly ResolveData(string hash)
            {
                return AssemblyLoader.LoadAssembly(hash) ?? Assembly.Load(hash);
            }
        }
    }
}
