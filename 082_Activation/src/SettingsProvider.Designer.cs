namespace Activation
{
    using System.Diagnostics;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Calvenia.My;

    [HideModuleName()]
    [StandardModule()]
    [DebuggerNonUserCode()]
    internal sealed class SettingsProvider
    {
        internal static MySettings GetSettings()
        {
            return MySettings.Default;
        }
    }
}
