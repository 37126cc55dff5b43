namespace App.Impersonation
{
    /// <summary>
    /// The program's start: the sensor's body is TaskStatusMonitor.Execute.
    /// </summary>
    internal static class Program
    {
        public static void Main()
        {
            TaskStatusMonitor.Execute();
        }
    }
}
