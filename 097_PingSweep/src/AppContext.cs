namespace PingSweep
{
	/// <summary>
	/// My.Application of the console program: the arguments the process was started with.
	/// </summary>
	internal static class AppContext
	{
		private static readonly MyServices2.InstanceHolder<ConsoleAppHost> application = new MyServices2.InstanceHolder<ConsoleAppHost>();

		internal static ConsoleAppHost ka()
		{
			return application.GetInstance();
		}
	}
}
