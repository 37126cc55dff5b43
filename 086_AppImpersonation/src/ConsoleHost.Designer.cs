namespace App.Impersonation
{
    using Microsoft.VisualBasic.ApplicationServices;
    using Microsoft.VisualBasic.CompilerServices;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    [EditorBrowsable(EditorBrowsableState.Never), GeneratedCode("MyTemplate", "8.0.0.0")]
    internal sealed class ConsoleHost : ConsoleApplicationBase
    {
        public ConsoleHost()
        {
        }
    }
}
