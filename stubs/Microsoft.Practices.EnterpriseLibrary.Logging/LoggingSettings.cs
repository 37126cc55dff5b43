// Stands in for Enterprise Library Logging's configuration classes: the "loggingConfiguration" section with its
// listeners, formatters, category sources and special sources, read from the application's configuration file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    public class LoggingSettings : ConfigurationSection
    {
        public bool TracingEnabled { get; private set; } = true;
        public string DefaultCategory { get; private set; } = "General";
        public NamedElementCollection<TraceListenerData> TraceListeners { get; } = new NamedElementCollection<TraceListenerData>();
        public NamedElementCollection<FormatterData> Formatters { get; } = new NamedElementCollection<FormatterData>();
        public NamedElementCollection<TraceSourceData> CategorySources { get; } = new NamedElementCollection<TraceSourceData>();
        public SpecialTraceSourcesData SpecialSources { get; } = new SpecialTraceSourcesData();

        protected override void DeserializeSection(XmlReader reader)
        {
            XElement root = XElement.Load(reader);
            TracingEnabled = (string)root.Attribute("tracingEnabled") != "false";
            DefaultCategory = (string)root.Attribute("defaultCategory") ?? DefaultCategory;
            foreach (XElement add in Adds(root.Element("listeners")))
            {
                string dataType = ((string)add.Attribute("listenerDataType") ?? string.Empty).Split(',')[0].Trim();
                Type type = typeof(LoggingSettings).Assembly.GetType(dataType) ?? typeof(TraceListenerData);
                var data = (TraceListenerData)Activator.CreateInstance(type);
                data.Load(add);
                TraceListeners.Add(data);
            }
            foreach (XElement add in Adds(root.Element("formatters")))
            {
                var data = new FormatterData();
                data.Load(add);
                Formatters.Add(data);
            }
            foreach (XElement add in Adds(root.Element("categorySources")))
                CategorySources.Add(TraceSourceData.Load(add));
            XElement special = root.Element("specialSources");
            SpecialSources.AllEvents = TraceSourceData.Load(special?.Element("allEvents"));
            SpecialSources.NotProcessed = TraceSourceData.Load(special?.Element("notProcessed"));
            SpecialSources.Errors = TraceSourceData.Load(special?.Element("errors"));
        }

        internal static IEnumerable<XElement> Adds(XElement list) => list?.Elements("add") ?? Enumerable.Empty<XElement>();
    }

    /// <summary>One configured element with its attributes kept by name.</summary>
    public class AttributedElementData : NamedConfigurationElement
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        internal void Load(XElement element)
        {
            foreach (XAttribute a in element.Attributes())
                attributes[a.Name.LocalName] = a.Value;
            Name = Attribute("name");
        }

        protected string Attribute(string name) => attributes.TryGetValue(name, out string value) ? value : null;
    }

    public class TraceListenerData : AttributedElementData
    {
        public string Formatter => Attribute("formatter");

        public virtual TraceListener BuildTraceListener(LoggingSettings settings)
        {
            throw new ConfigurationErrorsException(string.Format("Trace listener '{0}' has a listenerDataType this logging block does not support.", Name));
        }

        protected TextFormatter BuildFormatter(LoggingSettings settings)
        {
            FormatterData data = Formatter == null ? null : settings.Formatters.Get(Formatter);
            return data == null ? null : new TextFormatter(data.Template);
        }
    }

    public class FlatFileTraceListenerData : TraceListenerData
    {
        public string FileName => Attribute("fileName") ?? "trace.log";
        public string Header => Attribute("header");
        public string Footer => Attribute("footer");

        public override TraceListener BuildTraceListener(LoggingSettings settings)
        {
            return new TraceListeners.FlatFileTraceListener(FileName, Header, Footer, BuildFormatter(settings)) { Name = Name };
        }
    }

    public class FormattedEventLogTraceListenerData : TraceListenerData
    {
        public string Source => Attribute("source");
        public string Log => Attribute("log") ?? string.Empty;
        public string MachineName => Attribute("machineName") ?? ".";

        public override TraceListener BuildTraceListener(LoggingSettings settings)
        {
            return new TraceListeners.FormattedEventLogTraceListener(Source, Log, MachineName, BuildFormatter(settings)) { Name = Name };
        }
    }

    public class FormatterData : AttributedElementData
    {
        public string Template => Attribute("template");
    }

    public class TraceSourceData : NamedConfigurationElement
    {
        public SourceLevels SwitchValue { get; set; } = SourceLevels.All;
        public List<string> TraceListeners { get; } = new List<string>();

        internal static TraceSourceData Load(XElement element)
        {
            if (element == null)
                return null;
            var data = new TraceSourceData { Name = (string)element.Attribute("name") };
            string level = (string)element.Attribute("switchValue");
            if (level != null)
                data.SwitchValue = (SourceLevels)Enum.Parse(typeof(SourceLevels), level, true);
            foreach (XElement add in LoggingSettings.Adds(element.Element("listeners")))
                data.TraceListeners.Add((string)add.Attribute("name"));
            return data;
        }
    }

    public class SpecialTraceSourcesData
    {
        public TraceSourceData AllEvents { get; set; }
        public TraceSourceData NotProcessed { get; set; }
        public TraceSourceData Errors { get; set; }
    }
}
