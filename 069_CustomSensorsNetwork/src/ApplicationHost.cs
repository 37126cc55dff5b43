using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace CustomSensors.Network
{
    [GeneratedCode("MyTemplate", "11.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class ApplicationHost : ApplicationBase
    {
        public ApplicationHost()
        {
        }
    }
}
