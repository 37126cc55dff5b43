using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace PingSweep
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode("MyTemplate", "11.0.0.0")]
	internal sealed class ApplicationHost : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
	{
		public ApplicationHost()
		{
		}
	}

	[GeneratedCode("MyTemplate", "11.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal sealed class ConsoleAppHost : Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
	{
		public ConsoleAppHost()
		{
		}
	}

	[GeneratedCode("MyTemplate", "11.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal sealed class ComputerHost : Microsoft.VisualBasic.Devices.Computer
	{
		[DebuggerHidden]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ComputerHost()
		{
		}
	}
}
