namespace PingSweep
{
	/// <summary>
	/// My.Application of the console program: the arguments the process was started with.
	/// </summary>
	internal static class AppContext
	{
		private static readonly MyProject.InstanceHolder<ConsoleAppHost> application = new MyProject.InstanceHolder<ConsoleAppHost>();

		internal static ConsoleAppHost GetApplication()
		{
			return application.GetInstance();
		}
	}
}
