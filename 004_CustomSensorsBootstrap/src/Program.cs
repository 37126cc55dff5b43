namespace CustomSensors.Bootstrap
{
    /// <summary>
    /// Start of the program: the body is MailChecker.Run.
    /// </summary>
    internal static class Program
    {
        [System.STAThread()]
        private static void Main()
        {
            MailChecker.Run();
        }
    }
}
