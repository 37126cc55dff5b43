using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace DnsBlacklistCheck
{
	[StandardModule]
	[DebuggerNonUserCode]
	[HideModuleName]
	internal sealed class SettingsAccess
	{
		internal static CustomSensors.My.MySettings GetSettings()
		{
			return CustomSensors.My.MySettings.Default;
		}
	}
}
