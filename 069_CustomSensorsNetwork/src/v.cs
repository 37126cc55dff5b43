namespace CustomSensors.Network
{
    /// <summary>
    /// The My accessor of the console application (its command line).
    /// </summary>
    internal static class v
    {
        [System.ThreadStatic]
        private static ConsoleApplication application;

        internal static ConsoleApplication fg()
        {
            if (application == null)
            {
                application = new ConsoleApplication();
            }
            return application;
        }
    }
}
