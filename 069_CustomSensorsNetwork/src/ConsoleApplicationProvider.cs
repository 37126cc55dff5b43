namespace CustomSensors.Network
{
    /// <summary>
    /// The My accessor of the console application (its command line).
    /// </summary>
    internal static class ConsoleApplicationProvider
    {
        [System.ThreadStatic]
        private static ConsoleApplication application;

        internal static ConsoleApplication GetApplication()
        {
            if (application == null)
            {
                application = new ConsoleApplication();
            }
            return application;
        }
    }
}
