using System;

namespace PingSweep
{
	/// <summary>
	/// The usage dialog: the shared runtime's Usage form (051), filled through the setters that
	/// ConsoleHost.ShowReportDialog calls. Closing it raises the callback.
	/// </summary>
	internal sealed class ReportDialog : CustomSensors.Usage
	{
		public delegate void ReportDialogCallback(object sender, EventArgs e);

		private ReportDialogCallback closedCallback;

		public void SetFrmCallback(ReportDialogCallback callback)
		{
			closedCallback = callback;
			FormClosed += (sender, e) => closedCallback?.Invoke(sender, e);
		}

		public void SetMessageTitle(string value)
		{
			Caption = value;
		}

		public void SetMessageCaption(string value)
		{
			Explanation = value;
		}

		public void SetHeaders(string value)
		{
			Parameters = value;
		}

		public void SetValues(string value)
		{
			ParametersExpl = value;
		}

		public void SetVersions(string value)
		{
			ReturnValue = value;
		}

		/// <summary>
		/// Whether the dialog text may be copied to the clipboard; the Usage form has no copy button,
		/// so the flag is kept only.
		/// </summary>
		public void SetClipboardText(bool value)
		{
			Tag = value;
		}
	}
}
