using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace CustomSensors.Bootstrap
{

    /// <summary>
    /// Class para recolección de xmls de datos y errores.
    /// </summary>
    internal sealed partial class ReportWriter
    {
        /// <summary>
        /// Written by name into the notifychanged element, so renaming a member changes the output
        /// text. NotSet suppresses the element.
        /// </summary>
        public enum CountScope
        {
            NotSet = 0,
            Auto = 1,
            All = 2
        }

        /// <summary>
        /// Written by name into the mode element. Absolute is the default and suppresses the
        /// element, so only Difference is ever written.
        /// </summary>
        public enum ValueMode
        {
            Absolute = 0,
            Difference = 1
        }

        /// <summary>
        /// Member names other than Custom are written verbatim as the unit text, so renaming a
        /// member changes the output. Custom instead writes "Custom" plus a customunit element.
        /// </summary>
        public enum MeasureKind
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

        /// <summary>
        /// Written into volsize with "Byte" and "Bit" stripped from the name. For example, KiloByte
        /// and KiloBit both become "Kilo", and Byte and Bit both become an empty string. notset
        /// suppresses the element.
        /// </summary>
        public enum BitUnit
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
        /// Written by name into speedvalue without stripping, so the full name such as "MegaBit"
        /// appears. notset suppresses the element.
        /// </summary>
        public enum ByteUnit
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
        /// Written by name into speedtime. notset suppresses the element.
        /// </summary>
        public enum TimeUnit
        {
            notset = 0,
            Second = 1,
            Minute = 2,
            Hour = 3,
            Day = 4
        }

        /// <summary>
        /// Objeto que almacena información de un canal del resultado.
        /// Se almacena en la lista de canales del xml.
        /// </summary>
        public sealed class ReportEntry
        {
            /// <summary>
            /// Obtiene o establece el nombre del canal.
            /// </summary>
            public string Name;

            /// <summary>
            /// Obtiene o establece el identificador del canal (999 si no se indica).
            /// </summary>
            public int ChannelId;

            /// <summary>
            /// Obtiene o establece el valor del canal.
            /// </summary>
            public string Value;

            /// <summary>
            /// Obtiene o establece true si el valor del canal es entero.
            /// </summary>
            public bool IsInteger;

            /// <summary>
            /// Obtiene o establece el tipo de unidad del canal.
            /// </summary>
            public MeasureKind Kind;

            /// <summary>
            /// Obtiene o establece la unidad personalizada del canal, en caso de que el tipo sea “Custom”.
            /// </summary>
            public string CustomLabel;

            /// <summary>
            /// Obtiene o establece la unidad de velocidad del canal.
            /// </summary>
            public ByteUnit Scale;

            /// <summary>
            /// Obtiene o establece la unidad de volumen del canal.
            /// </summary>
            public BitUnit Unit;

            /// <summary>
            /// Obtiene o establece la unidad de tiempo de la velocidad del canal.
            /// </summary>
            public TimeUnit TimeBase;

            /// <summary>
            /// Obtiene o establece el modo de notificación de cambios del canal.
            /// </summary>
            public CountScope NotifyChanged;

            /// <summary>
            /// Obtiene o establece el modo del valor del canal (absoluto o diferencia).
            /// </summary>
            public ValueMode Mode;

            /// <summary>
            /// Obtiene o establece el modo de decimales del valor del canal.
            /// </summary>
            public DecimalMode DecimalMode;

            /// <summary>
            /// Obtiene o establece el tamaño de volumen del canal.
            /// </summary>
            public VolumeFactor VolumeSize;

            /// <summary>
            /// Obtiene o establece el tamaño de velocidad del canal.
            /// </summary>
            public SpeedFactor SpeedSize;

            /// <summary>
            /// Obtiene o establece el fichero de value lookup del canal.
            /// </summary>
            public string ValueLookup;

            /// <summary>
            /// Instancia la clase inicalizando los campos.
            /// </summary>
            public ReportEntry()
            {
                // Each default matches the value WriteReport treats as "omit", so an entry with
                // only Name and Value set writes just channel, unit/customunit, float and value.
                Name = string.Empty;
                // 999 is the sentinel that WriteReport checks to skip the customid element, so 999
                // itself can never be emitted as an id.
                ChannelId = 999;
                Value = string.Empty;
                IsInteger = true;
                Kind = MeasureKind.Custom;
                CustomLabel = string.Empty;
                Scale = ByteUnit.notset;
                Unit = BitUnit.notset;
                TimeBase = TimeUnit.notset;
                NotifyChanged = CountScope.NotSet;
                Mode = ValueMode.Absolute;
                DecimalMode = DecimalMode.Default;
                VolumeSize = VolumeFactor.One;
                SpeedSize = SpeedFactor.None;
                ValueLookup = string.Empty;
            }
        }

        private HostContext context;                      // referencia del contexto de ejecución.
        private XmlWriterSettings settings;               // opciones del formato del xml.
        private StringBuilder buffer;                     // contenedor del xml.
        private List<ReportEntry> entries;                // lista de canales.
        private string message;                           // información del mensaje de resultado.

        /// <summary>
        /// Instancia la clase inicalizando los campos.
        /// </summary>
        public ReportWriter(HostContext host)
        {
            // One settings object is shared by WriteReport and WriteErrorReport. Indent is set
            // again on each call.
            settings = new XmlWriterSettings();
            buffer = new StringBuilder();
            entries = new List<ReportEntry>();
            message = string.Empty;
            context = host;
            settings.NewLineOnAttributes = false;
            // No XML declaration is written, so the output starts directly with the telbeto element.
            settings.OmitXmlDeclaration = true;
        }

        /// <summary>
        /// Obtiene el nombre del canal indicado de la lista.
        /// </summary>
        /// <param name="index">index de la lista de canales</param>
        public string GetEntryName(int index)
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list.
            return entries[index].Name;
        }

        /// <summary>
        /// Establece el nombre del canal indicado de la lista.
        /// </summary>
        /// <param name="index">index de la lista de canales</param>
        /// <param name="name">nombre del canal</param>
        public void SetEntryName(int index, string name)
        {
            entries[index].Name = name;
        }

        /// <summary>
        /// Retorna el número de canales de la lista
        /// </summary>
        /// <returns></returns>
        public int GetEntryCount()
        {
            return entries.Count;
        }

        /// <summary>
        /// Añade un canal a la lista de canales del xml.
        /// </summary>
        /// <param name="name">nombre del canal</param>
        /// <param name="value">valor del canal</param>
        /// <param name="isInteger">true si el valor es entero</param>
        /// <param name="kind">unit del canal</param>
        /// <param name="customLabel">Custom unit del canal</param>
        /// <param name="scale">SpeedValue del canal</param>
        /// <param name="unit">VolSize del canal</param>
        /// <param name="timeBase">SpeedTime del canal</param>
        /// <param name="mode">Mode del canal</param>
        /// <param name="decimalMode">DecimalMode del canal</param>
        /// <param name="volumeSize">VolumeSize del canal</param>
        /// <param name="speedSize">SpeedSize del canal</param>
        /// <param name="notifyChanged">NotifyChanged del canal</param>
        /// <param name="valueLookup">ValueLookup del canal</param>
        /// <param name="channelId">identificador del canal en TELBETO</param>
        public void AddEntry(string name, string value, bool isInteger, MeasureKind kind, string customLabel, ByteUnit scale, BitUnit unit, TimeUnit timeBase, ValueMode mode, DecimalMode decimalMode, VolumeFactor volumeSize, SpeedFactor speedSize, CountScope notifyChanged, string valueLookup, int channelId)
        {
            ReportEntry entry = new ReportEntry();
            entry.Name = name;
            entry.ChannelId = channelId;
            if (isInteger)
            {
                // Integer values drop every '.' and ',' so grouping separators vanish. For
                // example, "1.234" and "1,234" both become "1234". Decimal text would be mangled
                // the same way ("3.5" becomes "35"), so only whole-number text belongs here.
                entry.Value = value.Replace(".", string.Empty).Replace(",", string.Empty);
            }
            else
            {
                // Non-integer values use '.' as the decimal separator, so "3,5" becomes "3.5".
                // Text that already contains both separators, such as "1.234,5", becomes
                // "1.234.5".
                entry.Value = value.Replace(',', '.');
            }

            // WriteReport writes float 0 when IsInteger is true and 1 when it is false.
            entry.IsInteger = isInteger;
            entry.Kind = kind;
            entry.CustomLabel = customLabel;
            entry.Scale = scale;
            entry.Unit = unit;                 
            entry.TimeBase = timeBase;
            entry.Mode = mode;                    
            entry.DecimalMode = decimalMode;
            entry.VolumeSize = volumeSize;
            entry.SpeedSize = speedSize;
            entry.NotifyChanged = notifyChanged;
            entry.ValueLookup = valueLookup;
            // A non-empty ValueLookup overrides the kind argument and forces Custom, so the unit
            // written is always "Custom" together with CustomLabel.
            if (!string.IsNullOrEmpty(entry.ValueLookup))
            {
                entry.Kind = MeasureKind.Custom;
            }
            entries.Add(entry);
        }

        /// <summary>
        /// Añade el mensaje de resultado del xml.
        /// </summary>
        /// <param name="text">mensaje.</param>
        public void SetMessage(string text)
        {
            message = text;
        }

        /// <summary>
        /// Compone el mensaje de resultado del xml a partir de un canal.
        /// </summary>
        /// <param name="index">index de la lista de canales (desde 2)</param>
        /// <param name="text">mensaje.</param>
        public void FormatEntryMessage(int index, string text)
        {
            // Callers pass the entry position plus 2, so 2 selects the first entry. Any value
            // below 2 or past the last entry gives "No result".
            index -= 2;
            if (index >= 0 && index <= entries.Count - 1)
            {
                string label = string.Empty;
                // Only Percent and Custom append a unit label. For other kinds the trailing space
                // left by the format is removed by Trim. For example, Name "Mails", Value "5" and
                // CustomLabel "msgs" give "Mails (5) msgs".
                if (entries[index].Kind == MeasureKind.Percent)
                {
                    label = entries[index].Kind.ToString();
                }
                if (entries[index].Kind == MeasureKind.Custom)
                {
                    label = entries[index].CustomLabel;
                }
                message = string.Format("{0} ({1}) {2}", entries[index].Name, entries[index].Value, label).Trim();
                // Text of length 0 or 1 is ignored. Longer text is appended after ". ".
                if (text.Length > 1)
                {
                    message += ". " + text;
                }
            }
            else
            {
                message = "No result";
            }
        }

        /// <summary>
        /// Crea el documento xml de respuesta y finaliza el programa.
        /// </summary>
        public void WriteReport()
        {
            // An empty entry list is handed to ResultNotifier.ExitWithError before any XML is
            // built.
            if (entries.Count == 0)
            {
                ResultNotifier.ExitWithError("No channels found", context, false, false);
            }
            // Output is indented only while a debugger is attached or context.HasFilePath() is
            // true. Otherwise the whole document is a single line.
            settings.Indent = System.Diagnostics.Debugger.IsAttached || context.HasFilePath();

            // The writer appends to the shared buffer, which is never cleared here, so everything
            // written earlier into it is printed again with this document.
            using (var writer = XmlWriter.Create(buffer, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("telbeto");

                foreach (var entry in entries)
                {
                    writer.WriteStartElement("result");

                    writer.WriteStartElement("channel");
                    writer.WriteValue(entry.Name);
                    writer.WriteEndElement();

                    // The customid element is written only for ids other than the 999 default.
                    if (entry.ChannelId != 999)
                    {
                        writer.WriteStartElement("customid");
                        writer.WriteValue(entry.ChannelId);
                        writer.WriteEndElement();
                    }

                    if (entry.Kind == MeasureKind.Custom)
                    {
                        writer.WriteStartElement("unit");
                        writer.WriteValue("Custom");
                        writer.WriteEndElement();
                        writer.WriteStartElement("customunit");
                        writer.WriteValue(entry.CustomLabel);
                        writer.WriteEndElement();
                    }
                    else
                    {
                        writer.WriteStartElement("unit");
                        writer.WriteValue(entry.Kind.ToString());
                        writer.WriteEndElement();
                    }

                    if (entry.Scale != ByteUnit.notset)
                    {
                        writer.WriteStartElement("speedvalue");
                        writer.WriteValue(entry.Scale.ToString());
                        writer.WriteEndElement();
                    }
                    if (entry.Unit != BitUnit.notset)
                    {
                        writer.WriteStartElement("volsize");
                        writer.WriteValue(entry.Unit.ToString().Replace("Byte", string.Empty).Replace("Bit", string.Empty));
                        writer.WriteEndElement();
                    }
                    if (entry.TimeBase != TimeUnit.notset)
                    {
                        writer.WriteStartElement("speedtime");
                        writer.WriteValue(entry.TimeBase.ToString());
                        writer.WriteEndElement();
                    }
                    if (entry.Mode != ValueMode.Absolute)
                    {
                        writer.WriteStartElement("mode");
                        writer.WriteValue(entry.Mode.ToString());
                        writer.WriteEndElement();
                    }
                    if (entry.DecimalMode != DecimalMode.Default)
                    {
                        writer.WriteStartElement("decimalmode");
                        // decimalmode and volumesize are written as the numeric enum value, not
                        // the name.
                        writer.WriteValue(((int)entry.DecimalMode).ToString());
                        writer.WriteEndElement();
                    }
                    if (entry.VolumeSize != VolumeFactor.One)
                    {
                        writer.WriteStartElement("volumesize");
                        writer.WriteValue(((int)entry.VolumeSize).ToString());
                        writer.WriteEndElement();
                    }
                    // speedsize is written whenever SpeedSize is set, so only SpeedFactor.None
                    // writes no element.
                    if (entry.SpeedSize != SpeedFactor.None)
                    {
                        writer.WriteStartElement("speedsize");
                        writer.WriteValue(((int)entry.SpeedSize).ToString());
                        writer.WriteEndElement();
                    }

                    // The float element is always present, with 0 for integer entries and 1
                    // otherwise.
                    writer.WriteStartElement("float");
                    if (entry.IsInteger)
                    {
                        writer.WriteValue("0");
                    }
                    else
                    {
                        writer.WriteValue("1");
                    }
                    writer.WriteEndElement();

                    if (entry.NotifyChanged != CountScope.NotSet)
                    {
                        writer.WriteStartElement("notifychanged");
                        writer.WriteValue(entry.NotifyChanged.ToString());
                        writer.WriteEndElement();
                    }

                    writer.WriteStartElement("value");
                    double parsed;
                    // Only values that still contain a comma and parse under the current culture
                    // are rewritten through decimal. The result is stored back into entry.Value,
                    // so a second call sees the rewritten text.
                    if (entry.Value.Contains(",") && double.TryParse(entry.Value, System.Globalization.NumberStyles.Any, null, out parsed))
                    {
                        entry.Value = new decimal(parsed).ToString();
                    }
                    writer.WriteValue(entry.Value);
                    writer.WriteEndElement();
                    if (!string.IsNullOrEmpty(entry.ValueLookup))
                    {
                        writer.WriteStartElement("valuelookup");
                        writer.WriteValue(entry.ValueLookup);
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                }

                // The text element is always written, holding an empty string when no message was
                // set.
                writer.WriteStartElement("text");
                writer.WriteValue(message);
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
            }

            if (context.HasFilePath())
            {
                context.WriteLine("REQUEST COMPLETE {", false);
                context.WriteLine(buffer.ToString(), false);
            }

            Console.ForegroundColor = ConsoleColor.Green;            
            Console.WriteLine(buffer);
            Console.ResetColor();

            // The process ends here with exit code 0, so nothing after a WriteReport call runs.
            Environment.Exit(0);
        }

        /// <summary>
        /// Crea el documento xml de error y lo escribe.
        /// </summary>
        /// <param name="error"></param>
        public void SetError(Exception error)
        {
            // Only the exception's Message is reported. The type and stack trace are not.
            WriteErrorReport(error.Message);
        }

        /// <summary>
        /// Crea el documento xml de error y lo escribe.
        /// </summary>
        /// <param name="text"></param>
        public void WriteErrorReport(string text)
        {
            // Uses the same indentation rule as WriteReport.
            settings.Indent = System.Diagnostics.Debugger.IsAttached || context.HasFilePath();

            using (var writer = XmlWriter.Create(buffer, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("telbeto");

                writer.WriteStartElement("error");
                writer.WriteValue("1");
                writer.WriteEndElement();

                writer.WriteStartElement("text");
                writer.WriteValue(text);
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            if (context.HasFilePath())
            {
                context.WriteLine("REQUEST COMPLETE {", false);
                context.WriteLine(buffer.ToString(), false);
            }

            // Unlike WriteReport, this path prints uncolored output and does not exit, so control
            // returns to the caller.
            Console.WriteLine(buffer);
        }
    }
}
