using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DnsBlacklistCheck
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "11.0.0.0")]
    internal sealed class AppComputer : Microsoft.VisualBasic.Devices.Computer
    {
        [DebuggerHidden]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AppComputer()
        {
        }
    }

    [GeneratedCode("MyTemplate", "11.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class ApplicationLifetime : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
    }

    [Microsoft.VisualBasic.HideModuleName]
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    [DebuggerNonUserCode]
    internal static class CustomSensorsSettingsAccess
    {
        internal static global::CustomSensors.My.MySettings GetSettings()
        {
            return global::CustomSensors.My.MySettings.Default;
        }
    }
}
