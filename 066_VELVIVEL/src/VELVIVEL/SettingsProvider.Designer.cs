using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CustomSensors.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

//------------------------------------------------------------------/
// Custom Sensors - Settings class
//------------------------------------------------------------------/

namespace VELVIVEL
{
    [StandardModule()]
    [HideModuleName()]
    [DebuggerNonUserCode()]
    internal sealed class SettingsProvider
    {
        internal static MySettings GetSettings()
        {
            return MySettings.Default;
        }
    }
}
