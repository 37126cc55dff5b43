/*
 * Hands callers the shared MySettings.Default instance through one static accessor, so they need
 * no instance of their own.
 */
namespace App.Impersonation
{
    using Microsoft.VisualBasic;
    using ScheduledTaskXML.My;
    using System.Diagnostics;

    [HideModuleName, DebuggerNonUserCode]
    internal sealed class AppSettings
    {
        internal static MySettings GetSettings()
        {
            return MySettings.Default;
        }
    }
}
