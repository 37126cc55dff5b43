// Stand-in for System.EnterpriseServices.Internal.Publish (GacInstall/GacRemove), which throws
// NotImplementedException under Mono. It hands on to the runtime's own GAC tool, Mono's gacutil.
using System.Diagnostics;

namespace System.EnterpriseServices.Internal
{
    public class Publish
    {
        /// <summary>Installs the assembly at the given path into the GAC (gacutil -i).</summary>
        public void GacInstall(string AssemblyPath)
        {
            Gacutil("-i", AssemblyPath);
        }

        /// <summary>Removes the assembly at the given path from the GAC, by its full name (gacutil -us).</summary>
        public void GacRemove(string AssemblyPath)
        {
            Gacutil("-us", AssemblyPath);
        }

        private static void Gacutil(string command, string assemblyPath)
        {
            var info = new ProcessStartInfo("gacutil", command + " \"" + assemblyPath + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new InvalidOperationException(output.Trim());
                }
            }
        }
    }
}
