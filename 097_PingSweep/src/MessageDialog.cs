using System.Windows.Forms;

namespace PingSweep
{
	/// <summary>
	/// Error message window shown instead of the console line when the program runs inside the
	/// sensor factory; the message also goes to the trace file.
	/// </summary>
	internal sealed class MessageDialog
	{
		private readonly ReportWriter trace;

		public MessageDialog(ReportWriter trace)
		{
			this.trace = trace;
		}

		public void ShowMessageBox(string message)
		{
			trace?.WriteLine(message, false);
			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
