namespace App.Impersonation
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.Devices;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    [EditorBrowsable(EditorBrowsableState.Never), GeneratedCode("MyTemplate", "8.0.0.0")]
    internal sealed class ComputerHost : Microsoft.VisualBasic.Devices.Computer
    {
        [DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
        public ComputerHost()
        {
        }
    }
}
