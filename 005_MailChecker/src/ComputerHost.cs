/*
 * Subclass of the Visual Basic Computer object, handed out per thread by AppServices.GetComputer.
 */
using Microsoft.VisualBasic.Devices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace MailChecker
{
	[EditorBrowsable(EditorBrowsableState.Never), GeneratedCode("MyTemplate", "10.0.0.0")]
	internal sealed class ComputerHost : Computer
	{
		[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
		public ComputerHost()
		{
		}
	}
}
