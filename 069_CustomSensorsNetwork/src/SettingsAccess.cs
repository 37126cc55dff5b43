/*
 * Returns MySettings.Default from the Impersonate.My namespace through a single static accessor
 * that adds no state or caching of its own.
 */
using Impersonate.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;

namespace CustomSensors.Network
{
    [HideModuleName]
    [StandardModule]
    [DebuggerNonUserCode]
    internal sealed class SettingsAccess
    {
        internal static Impersonate.My.MySettings GetSettings()
        {
            return MySettings.Default;
        }
    }
}
