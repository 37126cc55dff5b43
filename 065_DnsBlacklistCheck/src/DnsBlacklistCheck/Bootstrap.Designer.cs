namespace DnsBlacklistCheck {

internal static class Bootstrap
{

	[System.STAThread]
	static void Main()
	{
		Program.Main();
	}

}
}
