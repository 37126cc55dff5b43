namespace MailChecker
{
	/// <summary>
	/// Logger of the mail check: the sensors' logger (004 HostContext) under this part's name.
	/// </summary>
	internal sealed class MailLogger : CustomSensors.Bootstrap.HostContext
	{
	}
}
