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
		internal static global::CustomSensors.My.MySettings GetSettings()
		{
			return global::CustomSensors.My.MySettings.Default;
		}
	}
}
