/*
 * Collects result rows in memory and turns them into one XML document that is printed to the
 * console. AddRow normalizes each value and stores a ReportRow, while SetStatus or FormatRow set
 * the status text. WriteAndExit then serializes every row in insertion order, followed by the
 * status, into outputBuilder, logs that text when logging is on, prints it and exits the process
 * with code 0. WriteError writes a shorter document that holds only a failure flag and a message,
 * and it does not exit. Both writers append to the same outputBuilder, which is never cleared.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;


namespace EmbeddedAssemblyLoader
{
    internal sealed partial class ReportWriter
    {
        private HostContext host;
        private XmlWriterSettings writerSettings;
        /// <summary>
        /// outputBuilder receives the serialized XML. Because nothing resets it, a second write
        /// appends another document after the first.
        /// </summary>
        private StringBuilder outputBuilder;
        private List<ReportRow> rows;
        /// <summary>
        /// statusText is written as the last element of the report. SetStatus, FormatRow or nothing
        /// at all sets it, and without a setter it stays empty.
        /// </summary>
        private string statusText;

        /// <summary>
        /// The XML declaration is always left out. Indentation is not set here; it is decided each
        /// time output is written.
        /// </summary>
        public ReportWriter(HostContext hostContext)
        {
            this.writerSettings = new XmlWriterSettings();
            this.outputBuilder = new StringBuilder();
            this.rows = new List<ReportRow>();
            this.statusText = string.Empty;
            this.host = hostContext;
            this.writerSettings.NewLineOnAttributes = false;
            this.writerSettings.OmitXmlDeclaration = true;
        }

        /// <summary>
        /// index is used directly, so an out-of-range value throws ArgumentOutOfRangeException from
        /// the list.
        /// </summary>
        public string GetName(int index)
        {
            return this.rows[index].Name;
        }

        public void SetName(int index, string value)
        {
            this.rows[index].Name = value;
        }

        public int GetCount()
        {
            return this.rows.Count;
        }

        /// <summary>
        /// When isInteger is true, two fixed substrings are removed from value. Otherwise every
        /// comma becomes a dot, for example "3,5" becomes "3.5". A non-empty label always forces
        /// Kind to Custom, whatever kind was passed. Rows are appended, so insertion order is the
        /// output order.
        /// </summary>
        public void AddRow(string name, string value, bool isInteger, ValueKind kind, string customUnit, ByteUnit byteScale, BitUnit bitScale, TimeUnit timeScale, ValueMode mode, ChartStyle style, LayoutMode layout, GroupMode group, AutoScaleMode autoScaling, string label, int channelId)
        {
            var row = new ReportRow();
            row.Name = name;
            row.ChannelId = channelId;
            if (isInteger)
            {
                row.Value = value.Replace(StringDecryptor.DecryptString(1409098164), string.Empty).Replace(StringDecryptor.DecryptString(1409098301), string.Empty);
            }
            else
            {
                row.Value = value.Replace(',', '.');
            }
            row.IsInteger = isInteger;
            row.Kind = kind;
            row.CustomUnit = customUnit;
            row.ByteScale = byteScale;
            row.BitScale = bitScale;
            row.TimeScale = timeScale;
            row.Mode = mode;
            row.Style = style;
            row.Layout = layout;
            row.Group = group;
            row.AutoScaling = autoScaling;
            row.Label = label;
            if (!string.IsNullOrEmpty(row.Label))
            {
                row.Kind = ValueKind.Custom;
            }

            this.rows.Add(row);
        }

        public void SetStatus(string status)
        {
            this.statusText = status;
        }

        /// <summary>
        /// itemIndex is offset by 2, so itemIndex 2 selects rows[0] and itemIndex Count+1 selects
        /// the last row. Anything outside that range sets the fixed default status. The unit is the
        /// enum name "Percent" for Percent rows, the custom unit for Custom rows, and empty
        /// otherwise. A suffix is appended only when it is longer than one character, so a
        /// single-character suffix is dropped.
        /// </summary>
        public void FormatRow(int itemIndex, string suffix)
        {
            itemIndex = itemIndex - 2;
            if (itemIndex >= 0 & itemIndex <= this.rows.Count - 1)
            {
                string unit = string.Empty;
                if (this.rows[itemIndex].Kind == ValueKind.Percent) unit = this.rows[itemIndex].Kind.ToString();
                if (this.rows[itemIndex].Kind == ValueKind.Custom) unit = this.rows[itemIndex].CustomUnit;
                this.statusText = string.Format(StringDecryptor.DecryptString(1409099138), this.rows[itemIndex].Name, this.rows[itemIndex].Value, unit).Trim();
                if (suffix.Length > 1)
                {
                    this.statusText = this.statusText + StringDecryptor.DecryptString(1409099010) + suffix;
                }
            }
            else
            {
                this.statusText = StringDecryptor.DecryptString(1409098245);
            }
        }

        public void WriteAndExit()
        {
            // An empty row list goes to ErrorReporter.ExitWithError before any XML is built.
            if (this.rows.Count == 0)
            {
                ErrorReporter.ExitWithError(StringDecryptor.DecryptString(1409098258), this.host, false, false);
            }

            // Output is indented only while a debugger is attached or logging is enabled;
            // otherwise it is compact.
            this.writerSettings.Indent = System.Diagnostics.Debugger.IsAttached || this.host.LogEnabled();
            using (var writer = XmlWriter.Create(this.outputBuilder, this.writerSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(StringDecryptor.DecryptString(1409098354));
                List<ReportRow>.Enumerator rowEnumerator = this.rows.GetEnumerator();
                try
                {
                    for (;rowEnumerator.MoveNext();)
                    {
                        var row = rowEnumerator.Current;
                        writer.WriteStartElement(StringDecryptor.DecryptString(1409098361));
                        writer.WriteStartElement(StringDecryptor.DecryptString(1409098314));
                        writer.WriteValue(row.Name);
                        writer.WriteEndElement();
                        // 999 is the default ChannelId, and rows that keep it get no channel
                        // element.
                        if (row.ChannelId != 999)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409098324));
                            writer.WriteValue(row.ChannelId);
                            writer.WriteEndElement();
                        }

                        // Custom rows write a fixed kind text followed by their own unit element.
                        // Every other kind writes its enum name, for example "BytesBandwidth".
                        if (row.Kind == ValueKind.Custom)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101220));
                            writer.WriteValue(StringDecryptor.DecryptString(1409101235));
                            writer.WriteEndElement();
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101244));
                            writer.WriteValue(row.CustomUnit);
                            writer.WriteEndElement();
                        }
                        else
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101220));
                            writer.WriteValue(row.Kind.ToString());
                            writer.WriteEndElement();
                        }

                        // Each optional element below is written only when its value differs from
                        // the ReportRow default, which keeps the output short.
                        if (row.ByteScale != ByteUnit.notset)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101197));
                            writer.WriteValue(row.ByteScale.ToString());
                            writer.WriteEndElement();
                        }

                        if (row.BitScale != BitUnit.notset)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101282));
                            // The bit scale name is written with two fixed substrings removed.
                            writer.WriteValue(row.BitScale.ToString().Replace(StringDecryptor.DecryptString(1409101298), string.Empty).Replace(StringDecryptor.DecryptString(1409101306), string.Empty));
                            writer.WriteEndElement();
                        }

                        if (row.TimeScale != TimeUnit.notset)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101250));
                            writer.WriteValue(row.TimeScale.ToString());
                            writer.WriteEndElement();
                        }

                        if (row.Mode != ValueMode.Absolute)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101266));
                            writer.WriteValue(row.Mode.ToString());
                            writer.WriteEndElement();
                        }

                        int number;
                        // Style and Layout are written as their numeric values, not their names.
                        // Group is written only when it is Average.
                        if (row.Style != ChartStyle.One)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101273));
                            number = (int) row.Style;
                            writer.WriteValue(number.ToString());
                            writer.WriteEndElement();
                        }

                        if (row.Layout != LayoutMode.One)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101097));
                            number = (int) row.Layout;
                            writer.WriteValue(number.ToString());
                            writer.WriteEndElement();
                        }

                        if (row.Group == GroupMode.Average)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101113));
                            number = (int) row.Group;
                            writer.WriteValue(number.ToString());
                            writer.WriteEndElement();
                        }

                        writer.WriteStartElement(StringDecryptor.DecryptString(1409101067));
                        // IsInteger selects one of two fixed flag texts.
                        if (row.IsInteger)
                        {
                            writer.WriteValue(StringDecryptor.DecryptString(1409101079));
                        }
                        else
                        {
                            writer.WriteValue(StringDecryptor.DecryptString(1409101087));
                        }

                        writer.WriteEndElement();
                        if (row.AutoScaling != AutoScaleMode.NotSet)
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101159));
                            writer.WriteValue(row.AutoScaling.ToString());
                            writer.WriteEndElement();
                        }

                        writer.WriteStartElement(StringDecryptor.DecryptString(1409101173));
                        double parsedValue;
                        // A value that contains the fixed substring and parses as a double is
                        // rewritten through decimal. Any NumberStyles are allowed, and the current
                        // culture is used because the provider is null. The stored row is changed
                        // too, so a second call would see the rewritten value.
                        if (row.Value.Contains(StringDecryptor.DecryptString(1409101121)) && double.TryParse(row.Value, System.Globalization.NumberStyles.Any, null, out parsedValue))
                        {
                            row.Value = new decimal(parsedValue).ToString();
                        }

                        writer.WriteValue(row.Value);
                        writer.WriteEndElement();
                        if (!string.IsNullOrEmpty(row.Label))
                        {
                            writer.WriteStartElement(StringDecryptor.DecryptString(1409101129));
                            writer.WriteValue(row.Label);
                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement();
                    }
                }
                finally
                {
                    rowEnumerator.Dispose();
                }

                // The status element comes after all rows and inside the root element.
                writer.WriteStartElement(StringDecryptor.DecryptString(1409101151));
                writer.WriteValue(this.statusText);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
            }

            if (this.host.LogEnabled())
            {
                this.host.DoLogging(StringDecryptor.DecryptString(1409099355), false);
                this.host.DoLogging(this.outputBuilder.ToString(), false);
            }

            // The report is printed in green and the color is reset. Environment.Exit(0) then ends
            // the process, so nothing the caller does afterward runs.
            System.Console.ForegroundColor = ConsoleColor.Green;
            System.Console.WriteLine(this.outputBuilder);
            System.Console.ResetColor();
            Environment.Exit(0);
        }

        /// <summary>
        /// Only the exception message is written; the stack trace and inner exceptions are not.
        /// </summary>
        public void ReportException(System.Exception exception)
        {
            this.WriteError(exception.Message);
        }

        /// <summary>
        /// Indentation follows the same rule as WriteAndExit. The document holds just the failure
        /// flag and the message. This method returns normally instead of exiting.
        /// </summary>
        public void WriteError(string message)
        {
            this.writerSettings.Indent = System.Diagnostics.Debugger.IsAttached || this.host.LogEnabled();
            using (var writer = XmlWriter.Create(this.outputBuilder, this.writerSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(StringDecryptor.DecryptString(1409098354));
                writer.WriteStartElement(StringDecryptor.DecryptString(1409100970));
                writer.WriteValue(StringDecryptor.DecryptString(1409101087));
                writer.WriteEndElement();
                writer.WriteStartElement(StringDecryptor.DecryptString(1409100982));
                writer.WriteValue(message);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            if (this.host.LogEnabled())
            {
                this.host.DoLogging(StringDecryptor.DecryptString(1409099275), false);
                this.host.DoLogging(this.outputBuilder.ToString(), false);
            }

            System.Console.WriteLine(this.outputBuilder);
        }

        /// <summary>
        /// The defaults here are what WriteAndExit compares against to skip optional elements.
        /// AddRow overwrites every field except in the case of Kind, which a label overrides.
        /// </summary>
        public sealed class ReportRow
        {
            public string Name;
            public int ChannelId;
            public string Value;
            public bool IsInteger;
            public ValueKind Kind;
            public string CustomUnit;
            public ByteUnit ByteScale;
            public BitUnit BitScale;
            public TimeUnit TimeScale;
            public AutoScaleMode AutoScaling;
            public ValueMode Mode;
            public ChartStyle Style;
            public LayoutMode Layout;
            public GroupMode Group;
            public string Label;

            public ReportRow()
            {
                this.Name = string.Empty;
                this.ChannelId = 999;
                this.Value = string.Empty;
                this.IsInteger = true;
                this.Kind = ValueKind.Custom;
                this.CustomUnit = string.Empty;
                this.ByteScale = ByteUnit.notset;
                this.BitScale = BitUnit.notset;
                this.TimeScale = TimeUnit.notset;
                this.AutoScaling = AutoScaleMode.NotSet;
                this.Mode = ValueMode.Absolute;
                this.Style = ChartStyle.One;
                this.Layout = LayoutMode.One;
                this.Group = GroupMode.None;
                this.Label = string.Empty;
            }
        }

        public enum AutoScaleMode
        {
            NotSet = 0,
            Auto = 1,
            All = 2
        }

        public enum ValueMode
        {
            Absolute = 0,
            Difference = 1
        }

        /// <summary>
        /// BitUnit and ByteUnit have identical member lists. Only their names matter to the writer,
        /// since it writes them with ToString.
        /// </summary>
        public enum BitUnit
        {
            notset = 0, One = 1, Kilo = 2, Mega = 3, Giga = 4, Tera = 5, Byte = 6, KiloByte = 7, MegaByte = 8, GigaByte = 9, TeraByte = 10, Bit = 11, KiloBit = 12, MegaBit = 13, GigaBit = 14, TeraBit = 15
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
        /// Kinds are written by name, except Custom, which is replaced by fixed text plus the row's
        /// custom unit.
        /// </summary>
        public enum ValueKind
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

        public enum ByteUnit
        {
            notset = 0, One = 1, Kilo = 2, Mega = 3, Giga = 4, Tera = 5, Byte = 6, KiloByte = 7, MegaByte = 8, GigaByte = 9, TeraByte = 10, Bit = 11, KiloBit = 12, MegaBit = 13, GigaBit = 14, TeraBit = 15
        }
    }
}
