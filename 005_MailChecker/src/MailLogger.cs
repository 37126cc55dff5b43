using System.Collections.ObjectModel;

namespace MailChecker
{
	/// <summary>
	/// Logger of the mail check: the sensors' logger (004 HostContext) under this part's names.
	/// </summary>
	internal sealed class MailLogger : CustomSensors.Bootstrap.HostContext
	{
		public void bv(ReadOnlyCollection<string> args, string[] masked)
		{
			bt(args, masked);
		}

		public void bv(string text, bool show)
		{
			bt(text, show);
		}

		public void bw(string text, bool show)
		{
			bu(text, show);
		}
	}
}
