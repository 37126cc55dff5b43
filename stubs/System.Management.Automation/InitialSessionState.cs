// Stand-in for System.Management.Automation.Runspaces.InitialSessionState (PowerShell engine): the session state a
// local runspace starts with, holding the module paths to import. The engine that would load them is not here.
using System.Collections.Generic;

namespace System.Management.Automation.Runspaces
{
    public sealed class InitialSessionState
    {
        InitialSessionState() { }

        public static InitialSessionState CreateDefault() => new InitialSessionState();

        public List<string> Modules { get; } = new List<string>();

        public void ImportPSModule(string[] name) => Modules.AddRange(name);
    }

    public static partial class RunspaceFactory
    {
        public static Runspace CreateRunspace(InitialSessionState initialSessionState) => new Runspace();
    }
}
