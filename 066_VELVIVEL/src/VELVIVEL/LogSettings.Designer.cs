using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LogfileReader.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

//------------------------------------------------------------------/
// Settings class
//------------------------------------------------------------------/

namespace VELVIVEL
{
    [StandardModule()]
    [HideModuleName()]
    [DebuggerNonUserCode()]
    internal sealed class LogSettings
    {
        internal static MySettings GetSettings()
        {
            return MySettings.Default;
        }
    }
}
