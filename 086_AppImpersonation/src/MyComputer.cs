/*
 * Provides the computer object that MyProjectHelpers.GetComputer creates lazily, subclassing
 * Computer with the public parameterless constructor that ContextHolder's new() constraint
 * requires.
 */
namespace App.Impersonation
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal sealed class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {

        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer()
        {
        }
    }
}
