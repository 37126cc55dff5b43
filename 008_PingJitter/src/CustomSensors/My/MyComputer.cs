/*
 * Derives a parameterless Computer subclass from the Visual Basic runtime's Devices.Computer,
 * hidden from editor browsing and debugger stepping.
 */
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
namespace CustomSensors.My
{
	[EditorBrowsable(EditorBrowsableState.Never), GeneratedCode("MyTemplate", "8.0.0.0")]
	internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
	{
		[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
		public MyComputer()
		{
		}
	}
}
