using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.VisualBasic.ApplicationServices;

namespace PingCheck
{
	[GeneratedCode("MyTemplate", "10.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal sealed class ConsoleApplication : ConsoleApplicationBase
	{
		public ConsoleApplication()
		{
		}
	}
}
