using System;
using System.IO;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)] sealed class ModuleInitializerAttribute : Attribute { }
}

/// <summary>
/// Mono keeps the registry in files and takes the LocalMachine store's folder from MONO_REGISTRY_PATH when the registry
/// is first used in a process; so, before any test here runs, this assembly's test host gets a store of its own in a
/// temp folder, not the machine's.
/// </summary>
static class PrivateRegistry
{
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Use()
    {
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "registry-" + Guid.NewGuid().ToString("N")));
    }
}
