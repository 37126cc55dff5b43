namespace dradaria.agent.AgentMonitor
{
    /// <summary>Runs the technician's command-line arguments against the running agent.</summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            new ConsoleApplication().LaunchTask(args);
        }
    }
}
