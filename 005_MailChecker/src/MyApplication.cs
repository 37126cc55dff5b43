using Microsoft.VisualBasic.ApplicationServices;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace MailChecker
{
	/// <summary>
	/// The console application: command line and version information.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never), GeneratedCode("MyTemplate", "10.0.0.0")]
	internal sealed class MyApplication : ConsoleApplicationBase
	{
	}
}
