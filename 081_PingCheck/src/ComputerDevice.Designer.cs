using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace PingCheck
{
	[GeneratedCode("MyTemplate", "10.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal sealed class ComputerDevice : Microsoft.VisualBasic.Devices.Computer
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerHidden]
		public ComputerDevice() : base()
		{
		}
	}
}
