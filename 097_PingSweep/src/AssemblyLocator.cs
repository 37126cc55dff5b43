using System.Reflection;

namespace PingSweep
{
	/// <summary>
	/// Lookup of assemblies embedded in this program. The program carries none (no resources are in
	/// the tree), so every name answers null and the caller loads it the normal way.
	/// </summary>
	internal static class AssemblyLocator
	{
		internal static Assembly FindEmbeddedAssembly(string name)
		{
			return null;
		}
	}
}
