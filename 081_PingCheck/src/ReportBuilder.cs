/*
 * Collects named metric entries and serializes them, followed by a result line, into one XML
 * document. The document goes to the console and, when the host has a file path, to the host as
 * well. Callers add entries with AddEntry, may rename them by index, and set the result text with
 * SetResultLine or FormatEntryLine before calling WriteReport, which ends the process with exit
 * code 0. WriteErrorReport emits a smaller document that holds only a flag and a message and does
 * not exit. Both writers append to the same StringBuilder, which is never cleared, so text from an
 * earlier write stays in front of later output.
 */
using System;
using System.Collections.Generic;

namespace PingCheck
{
    internal sealed partial class ReportBuilder
    {
        private ProbeHost _app;
        /// <summary>
        /// Shared by both writers: no XML declaration and attributes kept on one line. Indent is
        /// reassigned before each write.
        /// </summary>
        private System.Xml.XmlWriterSettings xmlws;
        private System.Text.StringBuilder strbld;
        /// <summary>
        /// Entries are serialized in insertion order. The index used by GetEntryName, SetEntryName
        /// and FormatEntryLine is a position in this list.
        /// </summary>
        private List<ReportEntry> _confitems;
        private string _footer;

        public ReportBuilder(ProbeHost host)
        {
            this.xmlws = new System.Xml.XmlWriterSettings();
            this.strbld = new System.Text.StringBuilder();
            this._confitems = new List<ReportEntry>();
            this._footer = string.Empty;
            this._app = host;
            this.xmlws.NewLineOnAttributes = false;
            this.xmlws.OmitXmlDeclaration = true;
        }

        /// <summary>
        /// List indexing throws ArgumentOutOfRangeException for a bad index. No bounds check is
        /// made here.
        /// </summary>
        public string GetEntryName(int index)
        {
            return this._confitems[index].Name;
        }

        public void SetEntryName(int index, string name)
        {
            this._confitems[index].Name = name;
        }

        public int GetEntryCount()
        {
            return this._confitems.Count;
        }

        /// <summary>
        /// Order 999 means unset, and WriteReport then omits it. Entries are appended without any
        /// check for duplicate names.
        /// </summary>
        public void AddEntry(string name, string value, bool isNumeric, MetricKind category, string customLabel, ScaleUnit scale, DataUnit dataUnit, TimeUnit timeUnit, ComparisonKind comparison, ValueStyle style, ValueMode mode, ValueVisibility visibility, AggregateKind aggregate, string note, int order)
        {
            ReportEntry entry = new ReportEntry();
            entry.Name = name;
            entry.Order = order;
            if (isNumeric)
            {
                // Numeric values have two fixed substrings removed, while other values have commas
                // replaced with dots. The choice depends only on isNumeric.
                entry.Value = value.Replace(StringTable.GetString(826737209), string.Empty).Replace(StringTable.GetString(826737072), string.Empty);
            }
            else
            {
                entry.Value = value.Replace(',', '.');
            }
            entry.IsNumeric = isNumeric;
            entry.Category = category;
            entry.CustomLabel = customLabel;
            entry.Scale = scale;
            entry.DataUnit = dataUnit;
            entry.TimeUnit = timeUnit;
            entry.ComparisonMode = comparison;
            entry.DisplayStyle = style;
            entry.DisplayMode = mode;
            entry.ShowMode = visibility;
            entry.AggregateMode = aggregate;
            entry.Note = note;
            // Any non-empty note forces the category to Custom, overriding the category passed in.
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(entry.Note, string.Empty, false) != 0)
            {
                entry.Category = MetricKind.Custom;
            }
            this._confitems.Add(entry);
        }

        public void SetResultLine(string content)
        {
            this._footer = content;
        }

        /// <summary>
        /// The incoming index is offset by two, so index 2 selects the first entry. With three
        /// entries, indexes 2 through 4 are valid, and 5 or 1 falls through to the fixed fallback
        /// text.
        /// </summary>
        public void FormatEntryLine(int index, string message)
        {
            index -= 2;
            if ((index >= 0) && (index <= (this._confitems.Count - 1)))
            {
                string label = string.Empty;
                // Only Percent and Custom produce a label: Percent uses its enum name and Custom
                // uses CustomLabel. Every other category leaves the label empty.
                if (this._confitems[index].Category == MetricKind.Percent)
                {
                    label = this._confitems[index].Category.ToString();
                }
                if (this._confitems[index].Category == MetricKind.Custom)
                {
                    label = this._confitems[index].CustomLabel;
                }
                this._footer = string.Format(StringTable.GetString(826738191), this._confitems[index].Name, this._confitems[index].Value, label).Trim();
                // The message is appended, after a separator, only when it is longer than one
                // character, so an empty or single-character message is dropped.
                if (message.Length > 1)
                {
                    this._footer = this._footer + StringTable.GetString(826738319) + message;
                }
            }
            else
            {
                this._footer = StringTable.GetString(826737032);
            }
        }

        public void WriteReport()
        {
            // An empty entry list is handed to Helpers.ExitWithError with a fixed message before any
            // XML is built.
            if (this._confitems.Count == 0)
            {
                Helpers.ExitWithError(StringTable.GetString(826737055), this._app, false, false);
            }
            // Indented output is used only under a debugger or when the host writes a trace file;
            // otherwise the report is written as a compact single line.
            this.xmlws.Indent = System.Diagnostics.Debugger.IsAttached || this._app.HasFilePath();
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(this.strbld, this.xmlws))
            {
                writer.WriteStartDocument();
                // Each entry becomes one child element. Optional fields are written only when they
                // differ from the defaults set by ReportEntry's constructor.
                writer.WriteStartElement(StringTable.GetString(826737151));
                foreach (ReportEntry entry in this._confitems)
                {
                    writer.WriteStartElement(StringTable.GetString(826737140));
                    writer.WriteStartElement(StringTable.GetString(826737095));
                    writer.WriteValue(entry.Name);
                    writer.WriteEndElement();
                    // 999 is the constructor's default order, treated here as not set.
                    if (entry.Order != 999)
                    {
                        writer.WriteStartElement(StringTable.GetString(826737113));
                        writer.WriteValue(entry.Order);
                        writer.WriteEndElement();
                    }
                    // Custom entries write a fixed category string followed by their CustomLabel,
                    // while other categories write their enum name.
                    if (entry.Category == MetricKind.Custom)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740265));
                        writer.WriteValue(StringTable.GetString(826740286));
                        writer.WriteEndElement();
                        writer.WriteStartElement(StringTable.GetString(826740273));
                        writer.WriteValue(entry.CustomLabel);
                        writer.WriteEndElement();
                    }
                    else
                    {
                        writer.WriteStartElement(StringTable.GetString(826740265));
                        writer.WriteValue(entry.Category.ToString());
                        writer.WriteEndElement();
                    }
                    if (entry.Scale != ScaleUnit.notset)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740224));
                        writer.WriteValue(entry.Scale.ToString());
                        writer.WriteEndElement();
                    }
                    if (entry.DataUnit != DataUnit.notset)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740335));
                        // The enum name is written with two fixed substrings removed.
                        writer.WriteValue(entry.DataUnit.ToString().Replace(StringTable.GetString(826740351), string.Empty).Replace(StringTable.GetString(826740343), string.Empty));
                        writer.WriteEndElement();
                    }
                    if (entry.TimeUnit != TimeUnit.notset)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740303));
                        writer.WriteValue(entry.TimeUnit.ToString());
                        writer.WriteEndElement();
                    }
                    if (entry.ComparisonMode != ComparisonKind.Absolute)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740319));
                        writer.WriteValue(entry.ComparisonMode.ToString());
                        writer.WriteEndElement();
                    }
                    if (entry.DisplayStyle != ValueStyle.Standard)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740308));
                        // Style and mode are written as their integer values, not their names.
                        writer.WriteValue(((int) entry.DisplayStyle).ToString());
                        writer.WriteEndElement();
                    }
                    if (entry.DisplayMode != ValueMode.Standard)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740388));
                        writer.WriteValue(((int) entry.DisplayMode).ToString());
                        writer.WriteEndElement();
                    }
                    // The visibility element is written only for Visible, as an integer, so the
                    // default Hidden leaves it out.
                    if (entry.ShowMode == ValueVisibility.Visible)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740404));
                        writer.WriteValue(((int) entry.ShowMode).ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteStartElement(StringTable.GetString(826740358));
                    if (entry.IsNumeric)
                    {
                        writer.WriteValue(StringTable.GetString(826740378));
                    }
                    else
                    {
                        writer.WriteValue(StringTable.GetString(826740370));
                    }
                    writer.WriteEndElement();
                    if (entry.AggregateMode != AggregateKind.NotSet)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740458));
                        writer.WriteValue(entry.AggregateMode.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteStartElement(StringTable.GetString(826740472));
                    // When the value contains a certain substring and parses as a double under the
                    // current culture, it is converted to decimal and back to text. Decimal's
                    // ToString never uses exponent notation. The rewritten text is also stored
                    // back into the entry.
                    if (entry.Value.Contains(StringTable.GetString(826740428)) && double.TryParse(entry.Value, System.Globalization.NumberStyles.Any, null, out double num))
                    {
                        decimal num2 = (decimal) num;
                        entry.Value = num2.ToString();
                    }
                    writer.WriteValue(entry.Value);
                    writer.WriteEndElement();
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(entry.Note, string.Empty, false) != 0)
                    {
                        writer.WriteStartElement(StringTable.GetString(826740420));
                        writer.WriteValue(entry.Note);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                // The result line set by SetResultLine or FormatEntryLine follows all entries. If
                // neither was called, it stays empty.
                writer.WriteStartElement(StringTable.GetString(826740434));
                writer.WriteValue(this._footer);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
            }
            // Host output gets a fixed header line before the XML.
            if (this._app.HasFilePath())
            {
                this._app.WriteLine(StringTable.GetString(826738134), false);
                this._app.WriteLine(this.strbld.ToString(), false);
            }
            System.Console.ForegroundColor = System.ConsoleColor.Green;
            System.Console.WriteLine(this.strbld);
            System.Console.ResetColor();
            // Environment.Exit ends the process with code 0 whatever Environment.ExitCode held
            // before.
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Only the exception's Message is reported. The stack trace and inner exceptions are not
        /// written.
        /// </summary>
        public void ReportException(Exception exception)
        {
            this.WriteErrorReport(exception.Message);
        }

        /// <summary>
        /// Unlike WriteReport, this path neither recolors the console nor exits, so control returns
        /// to the caller.
        /// </summary>
        public void WriteErrorReport(string message)
        {
            this.xmlws.Indent = System.Diagnostics.Debugger.IsAttached || this._app.HasFilePath();
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(this.strbld, this.xmlws))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(StringTable.GetString(826737151));
                writer.WriteStartElement(StringTable.GetString(826740519));
                writer.WriteValue(StringTable.GetString(826740370));
                writer.WriteEndElement();
                writer.WriteStartElement(StringTable.GetString(826740539));
                writer.WriteValue(message);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            if (this._app.HasFilePath())
            {
                this._app.WriteLine(StringTable.GetString(826738054), false);
                this._app.WriteLine(this.strbld.ToString(), false);
            }
            System.Console.WriteLine(this.strbld);
        }

        /// <summary>
        /// NotSet is the default and leaves the aggregate element out.
        /// </summary>
        public enum AggregateKind
        {
            NotSet = 0,
            Auto = 1,
            All = 2
        }

        /// <summary>
        /// Absolute is the default and leaves the comparison element out.
        /// </summary>
        public enum ComparisonKind
        {
            Absolute = 0,
            Difference = 1
        }

        /// <summary>
        /// notset is the default and leaves the element out. The members mirror ScaleUnit.
        /// </summary>
        public enum DataUnit
        {
            notset = 0,
            One = 1,
            Kilo = 2,
            Mega = 3,
            Giga = 4,
            Tera = 5,
            Byte = 6,
            KiloByte = 7,
            MegaByte = 8,
            GigaByte = 9,
            TeraByte = 10,
            Bit = 11,
            KiloBit = 12,
            MegaBit = 13,
            GigaBit = 14,
            TeraBit = 15
        }

        public enum TimeUnit
        {
            notset = 0,
            Second = 1,
            Minute = 2,
            Hour = 3,
            Day = 4
        }

        /// <summary>
        /// Every member except Custom is written by name. Custom writes a fixed string plus the
        /// entry's CustomLabel.
        /// </summary>
        public enum MetricKind
        {
            BytesBandwidth = 0,
            BytesMemory = 1,
            BytesDisk = 2,
            Temperature = 3,
            Percent = 4,
            TimeResponse = 5,
            TimeSeconds = 6,
            Custom = 7,
            Count = 8,
            CPU = 9,
            BytesFile = 10,
            SpeedDisk = 11,
            SpeedNet = 12,
            TimeHours = 13
        }

        public enum ScaleUnit
        {
            notset = 0,
            One = 1,
            Kilo = 2,
            Mega = 3,
            Giga = 4,
            Tera = 5,
            Byte = 6,
            KiloByte = 7,
            MegaByte = 8,
            GigaByte = 9,
            TeraByte = 10,
            Bit = 11,
            KiloBit = 12,
            MegaBit = 13,
            GigaBit = 14,
            TeraBit = 15
        }

        /// <summary>
        /// A mutable record of one metric. AddEntry fills every field, and WriteReport may rewrite
        /// Value during serialization.
        /// </summary>
        public sealed class ReportEntry
        {
            public string Name;
            public int Order;
            public string Value;
            public bool IsNumeric;
            public MetricKind Category;
            public string CustomLabel;
            public ScaleUnit Scale;
            public DataUnit DataUnit;
            public TimeUnit TimeUnit;
            public AggregateKind AggregateMode;
            public ComparisonKind ComparisonMode;
            public ValueStyle DisplayStyle;
            public ValueMode DisplayMode;
            public ValueVisibility ShowMode;
            public string Note;

            /// <summary>
            /// These defaults match the values WriteReport omits: order 999, notset units, NotSet
            /// aggregate, Absolute comparison, Standard style and mode, and Hidden visibility.
            /// </summary>
            public ReportEntry()
            {
                this.Name = string.Empty;
                this.Order = 999;
                this.Value = string.Empty;
                this.IsNumeric = true;
                this.Category = MetricKind.Custom;
                this.CustomLabel = string.Empty;
                this.Scale = ScaleUnit.notset;
                this.DataUnit = DataUnit.notset;
                this.TimeUnit = TimeUnit.notset;
                this.AggregateMode = AggregateKind.NotSet;
                this.ComparisonMode = ComparisonKind.Absolute;
                this.DisplayStyle = ValueStyle.Standard;
                this.DisplayMode = ValueMode.Standard;
                this.ShowMode = ValueVisibility.Hidden;
                this.Note = string.Empty;
            }
        }
    }
}
