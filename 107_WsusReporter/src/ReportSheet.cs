using System;
using System.Globalization;
using Lordalix.Xml;

namespace WsusReporter
{
    /// <summary>
    /// The program's result sheet: channels and a text, printed as the telbeto result XML
    /// (049 Lordalix.Xml) when the report ends.
    /// </summary>
    internal sealed class ReportSheet
    {
        private readonly Telbeto result = new Telbeto(string.Empty);
        private readonly Logger logger;

        public ReportSheet(Logger logger)
        {
            this.logger = logger;
        }

        /// <summary>Adds a channel; integer values drop their group separators.</summary>
        internal void AddEntry(string name, string value, bool isInteger)
        {
            if (isInteger)
            {
                result.AddResult(name, long.Parse(value.Replace(".", string.Empty).Replace(",", string.Empty), CultureInfo.InvariantCulture));
            }
            else
            {
                result.AddResult(name, double.Parse(value.Replace(',', '.'), CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Sets the result text.</summary>
        internal void SetStatus(string text)
        {
            result.Text = text;
        }

        /// <summary>Number of channels.</summary>
        internal int EntryCount()
        {
            return result.Results.Count;
        }

        /// <summary>Makes the result text from a channel: "name (value)", then ". text" when given.</summary>
        internal void FormatEntry(int index, string text)
        {
            Result channel = result.Results[index];
            result.Text = string.Format("{0} ({1})", channel.Channel, channel.Value);
            if (text != null && text.Length > 1)
            {
                result.Text += ". " + text;
            }
        }

        /// <summary>Prints the result XML and ends the program with exit code 0.</summary>
        internal void WriteAndExit()
        {
            logger.WriteLine(result.ToString(), false);
            result.Print();
            Environment.Exit(0);
        }
    }
}
