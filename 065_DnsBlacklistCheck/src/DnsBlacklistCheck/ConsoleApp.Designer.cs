#pragma warning disable 1591

namespace DnsBlacklistCheck
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class ConsoleApp : global::Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase {
    }
}
#pragma warning restore 1591
