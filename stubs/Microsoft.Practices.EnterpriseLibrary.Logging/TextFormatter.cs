// Stands in for Enterprise Library Logging's TextFormatter: fills a template's {token}s from a log entry.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
    public class TextFormatter
    {
        private const string DefaultTemplate = "Timestamp: {timestamp}{newline}Message: {message}{newline}Category: {category}{newline}Severity: {severity}{newline}EventId: {eventid}{newline}Machine: {machine}{newline}Extended Properties: {dictionary({key} - {value}{newline})}";
        private static readonly Regex DictionaryToken = new Regex(@"\{dictionary\((?<item>.*?)\)\}", RegexOptions.Singleline);
        private static readonly Regex KeyValueToken = new Regex(@"\{keyvalue\((?<key>[^)]*)\)\}");

        public TextFormatter(string template)
        {
            Template = string.IsNullOrEmpty(template) ? DefaultTemplate : template;
        }

        public string Template { get; }

        public string Format(LogEntry log)
        {
            string text = DictionaryToken.Replace(Template, m =>
            {
                var items = new StringBuilder();
                foreach (var pair in log.ExtendedProperties)
                    items.Append(m.Groups["item"].Value.Replace("{key}", pair.Key).Replace("{value}", Convert.ToString(pair.Value, CultureInfo.CurrentCulture)));
                return items.ToString();
            });
            text = KeyValueToken.Replace(text, m => log.ExtendedProperties.TryGetValue(m.Groups["key"].Value, out object value) ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Empty);
            return new StringBuilder(text)
                .Replace("{timestamp}", log.TimeStamp.ToString(CultureInfo.CurrentCulture))
                .Replace("{category}", string.Join(", ", log.Categories))
                .Replace("{severity}", log.Severity.ToString())
                .Replace("{eventid}", log.EventId.ToString(CultureInfo.InvariantCulture))
                .Replace("{machine}", Environment.MachineName)
                .Replace("{appDomain}", AppDomain.CurrentDomain.FriendlyName)
                .Replace("{processId}", Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture))
                .Replace("{newline}", Environment.NewLine)
                .Replace("{tab}", "\t")
                .Replace("{message}", log.Message)
                .ToString();
        }
    }
}
