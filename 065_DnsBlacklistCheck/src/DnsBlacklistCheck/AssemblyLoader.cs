using System.Reflection;

namespace DnsBlacklistCheck
{
    /// <summary>
    /// Lookup of the assemblies embedded in this program. The program carries none (no resources are
    /// in the tree), so every name answers null and the caller loads it the normal way.
    /// </summary>
    internal static class AssemblyLoader
    {
        internal static Assembly LoadAssembly(string hash)
        {
            return null;
        }
    }
}
