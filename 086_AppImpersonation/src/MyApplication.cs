/*
 * Declares the application object that MyProjectHelpers.GetApplication creates on demand; it adds
 * only a parameterless constructor to ApplicationBase.
 */
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

namespace App.Impersonation
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MyApplication : ApplicationBase
    {
        public MyApplication()
        {
        }
    }
}
