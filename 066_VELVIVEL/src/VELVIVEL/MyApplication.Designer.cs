using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;


namespace VELVIVEL
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "10.0.0.0")]
    internal sealed class MyApplication : Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
    {
        public MyApplication()
        {
        }
    }
}
