using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace CustomSensors.Network
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "11.0.0.0")]
    internal sealed class ApplicationContext : ApplicationBase
    {
        public ApplicationContext()
        {
        }
    }
}
