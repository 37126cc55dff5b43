namespace SensorRuntime
{
    /// <summary>
    /// The runtime's result writer for the XML sensors: WriteError prints an error result (the
    /// telbeto XML of 049 Lordalix.Xml) and writes it to the logger.
    /// </summary>
    internal sealed class MessageReporter
    {
        private readonly FileLogger logger;

        public MessageReporter(FileLogger logger)
        {
            this.logger = logger;
        }

        internal void WriteError(string message)
        {
            global::Lordalix.Xml.Telbeto result = new global::Lordalix.Xml.Telbeto(message, true);
            if (this.logger != null)
            {
                this.logger.WriteLine(result.ToString(), false);
            }
            result.Print();
        }
    }
}
