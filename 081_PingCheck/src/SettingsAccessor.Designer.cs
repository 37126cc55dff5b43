using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PingCheck
{
	[DebuggerNonUserCode]
	[HideModuleName]
	[StandardModule]
	internal sealed class SettingsAccessor
	{
		internal static PingDelayedUp.My.MySettings GetSettings()
		{
			return PingDelayedUp.My.MySettings.Default;
		}
	}
}
