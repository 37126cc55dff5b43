/*
 * Collects named result entries, each holding a value string plus unit, scale and display options,
 * and turns them into output in one of two ways. Entries are added through AddEntry and kept in
 * the order added. WriteReportAndExit serializes them and the current status text as XML into the
 * shared memory stream, then reads it back, logs it when the logger has a file path, prints it to
 * the console and ends the process. SaveToFile writes the same entries as delimited text instead,
 * and WriteError writes a short error document to the same stream. Dispose releases that stream.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Microsoft.VisualBasic.CompilerServices;
namespace DnsBlacklistCheck
{
	internal sealed partial class ReportWriter : IDisposable
	{
		/// <summary>
		/// One result as stored before output; the constructor defaults double as "not set" markers
		/// that WriteReportAndExit tests to decide which optional XML elements to leave out.
		/// </summary>
		public sealed class ReportEntry
		{
			public string Name;

			/// <summary>
			/// 999 marks "no channel"; entries carrying it get no channel element in the XML.
			/// </summary>
			public int ChannelId;

			public string Value;

			public bool IsInteger;

			public SensorUnit Unit;

			public string CustomUnitText;

			public ValueScale Scale;

			public DataUnit DataScale;

			public TimeInterval IntervalUnit;

			public UpdateMode ResetMode;

			public ValueMode ValueMode;

			public PrecisionLevel Precision;

			public RoundingLevel Rounding;

			public InvertMode Inverted;

			/// <summary>
			/// A non-empty label makes AddEntry force Unit to Custom, whatever unit was passed.
			/// </summary>
			public string Label;

			/// <summary>
			/// Set to center by AddEntry whenever any of the four Source fields is non-empty, which
			/// produces an element with value 1 in the XML.
			/// </summary>
			public CategoryAlignment Category;

			public string SourceId;

			public string SourceType;

			public string SourceGroup;

			public string SourceName;

			public string Tag;

			public string Description;

			public ReportEntry()
			{
				Name = string.Empty;
				ChannelId = 999;
				Value = string.Empty;
				IsInteger = true;
				Unit = SensorUnit.Custom;
				CustomUnitText = string.Empty;
				Scale = ValueScale.notset;
				DataScale = DataUnit.notset;
				IntervalUnit = TimeInterval.notset;
				ResetMode = UpdateMode.NotSet;
				ValueMode = ValueMode.Absolute;
				Precision = PrecisionLevel.low;
				Rounding = RoundingLevel.low;
				Inverted = InvertMode.critical;
				Label = string.Empty;
				Category = CategoryAlignment.left;
				SourceId = string.Empty;
				SourceType = string.Empty;
				SourceGroup = string.Empty;
				SourceName = string.Empty;
				Tag = string.Empty;
				Description = string.Empty;
			}
		}

		/// <summary>
		/// Decides output indentation and whether the produced XML is also copied to the log.
		/// </summary>
		private Logger logger;

		private XmlWriterSettings writerSettings;

		/// <summary>
		/// Shared by WriteReportAndExit and WriteError; ReadStream rewinds it before reading it
		/// back.
		/// </summary>
		private MemoryStream outputStream;

		/// <summary>
		/// Indices into this list are zero-based for GetName and SetName but offset by two in
		/// FormatEntry.
		/// </summary>
		private List<ReportEntry> entries;

		/// <summary>
		/// Written as the last element of the report, after all entries; set directly by SetStatus
		/// or built by FormatEntry.
		/// </summary>
		private string statusText;

		private bool disposed;

		public string GetName(int index)
		{
			// Index is zero-based with no bounds check of its own, so an out-of-range index throws
			// from the list.
			return entries[index].Name;
		}

		public void SetName(int index, string value)
		{
			entries[index].Name = value;
		}

		public int EntryCount()
		{
			return entries.Count;
		}

		public enum TimeInterval
		{
			notset,
			Second,
			Minute,
			Hour,
			Day
		}

		public enum UpdateMode
		{
			NotSet,
			Auto,
			All
		}

		public enum DataUnit
		{
			notset,
			One,
			Kilo,
			Mega,
			Giga,
			Tera,
			Byte,
			KiloByte,
			MegaByte,
			GigaByte,
			TeraByte,
			Bit,
			KiloBit,
			MegaBit,
			GigaBit,
			TeraBit
		}

		public enum SensorUnit
		{
			BytesBandwidth,
			BytesMemory,
			BytesDisk,
			Temperature,
			Percent,
			TimeResponse,
			TimeSeconds,
			Custom,
			Count,
			CPU,
			BytesFile,
			SpeedDisk,
			SpeedNet,
			TimeHours
		}

		/// <summary>
		/// Same member list as DataUnit; notset leaves the matching element out of the XML.
		/// </summary>
		public enum ValueScale
		{
			notset,
			One,
			Kilo,
			Mega,
			Giga,
			Tera,
			Byte,
			KiloByte,
			MegaByte,
			GigaByte,
			TeraByte,
			Bit,
			KiloBit,
			MegaBit,
			GigaBit,
			TeraBit
		}

		public enum ValueMode
		{
			Absolute,
			Difference
		}

		public ReportWriter(Logger logger)
		{
			writerSettings = new XmlWriterSettings();
			outputStream = new MemoryStream();
			entries = new List<ReportEntry>();
			statusText = string.Empty;
			this.logger = logger;
			writerSettings.NewLineOnAttributes = false;
			writerSettings.Encoding = Encoding.UTF8;
			// Output is indented only under a debugger or when logger.HasFilePath() returns
			// true.
			writerSettings.Indent = Debugger.IsAttached || logger.HasFilePath();
		}

		/// <summary>
		/// Silently skips the entry when the name or value is null-free but empty; a null name or
		/// value throws in RemoveNullChars instead.
		/// </summary>
		public void AddEntry(string name, string value, bool isInteger, SensorUnit unit, string customUnitText, ValueScale scale, DataUnit dataScale, TimeInterval intervalUnit, ValueMode valueMode, PrecisionLevel precision, RoundingLevel rounding, InvertMode inverted, UpdateMode resetMode, string label, int channelId, CategoryAlignment category, string sourceId, string sourceType, string sourceGroup, string sourceName, string tag, string description)
		{
			name = RemoveNullChars(name);
			value = RemoveNullChars(value);
			if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
			{
				ReportEntry entry = new ReportEntry
				{
					Name = name,
					ChannelId = channelId
				};
				// Integer values have both strings removed. Other values have the second one,
				// which SaveToFile appends after each CSV field, replaced by the first.
				if (isInteger)
				{
					entry.Value = value.Replace(StringDecoder.Decode(1312604889), string.Empty).Replace(StringDecoder.Decode(1312606045), string.Empty);
				}
				else
				{
					entry.Value = value.Replace(StringDecoder.Decode(1312606045), StringDecoder.Decode(1312604889));
				}
				entry.IsInteger = isInteger;
				entry.Unit = unit;
				entry.CustomUnitText = customUnitText;
				entry.Scale = scale;
				entry.DataScale = dataScale;
				entry.IntervalUnit = intervalUnit;
				entry.ValueMode = valueMode;
				entry.Precision = precision;
				entry.Rounding = rounding;
				entry.Inverted = inverted;
				entry.ResetMode = resetMode;
				entry.Label = label;
				// CompareString with TextCompare false is a binary comparison that treats null
				// like an empty string, so a null label does not force the Custom unit.
				if (Operators.CompareString(entry.Label, string.Empty, TextCompare: false) != 0)
				{
					entry.Unit = SensorUnit.Custom;
				}
				entry.Category = category;
				entry.SourceId = sourceId;
				entry.SourceType = sourceType;
				entry.SourceGroup = sourceGroup;
				entry.SourceName = sourceName;
				entry.Description = description;
				entry.Tag = tag;
				// Null parts concatenate as empty strings, so the category changes only if at
				// least one source field has text.
				if (Operators.CompareString(entry.SourceId + entry.SourceType + entry.SourceGroup + entry.SourceName, string.Empty, TextCompare: false) != 0)
				{
					entry.Category = CategoryAlignment.center;
				}
				entries.Add(entry);
			}
		}

		public void SetStatus(string text)
		{
			statusText = text;
		}

		public void FormatEntry(int index, string suffix)
		{
			// Callers count entries from 2, so index=2 selects entries[0] and index=Count+1 the last
			// one. Anything outside that range sets the fallback status instead, and checked
			// arithmetic throws OverflowException for int.MinValue.
			index = checked(index - 2);
			// Example: with 3 entries, index 2 to 4 map to entries[0] to entries[2]; index 5 maps
			// to 3 and falls to the else branch.
			if (index >= 0 && index <= checked(entries.Count - 1))
			{
				// Only Percent (written as its enum name) and Custom (its custom text) supply a
				// unit; every other unit leaves this empty, and the Trim below strips surrounding
				// whitespace.
				string text = string.Empty;
				if (entries[index].Unit == SensorUnit.Percent)
				{
					text = entries[index].Unit.ToString();
				}
				if (entries[index].Unit == SensorUnit.Custom)
				{
					text = entries[index].CustomUnitText;
				}
				statusText = string.Format(StringDecoder.Decode(1312604634), entries[index].Name, entries[index].Value, text).Trim();
				// A suffix of one character or empty is ignored, and a null suffix throws.
				if (suffix.Length > 1)
				{
					statusText = statusText + StringDecoder.Decode(1312604506) + suffix;
				}
			}
			else
			{
				statusText = StringDecoder.Decode(1312606037);
			}
		}

		public void SaveToFile(string path, bool asRow, bool append)
		{
			// Forcing append off for a missing file makes the row layout write its header line
			// first.
			if (!File.Exists(path))
			{
				append = false;
			}
			StringBuilder stringBuilder = new StringBuilder();
			// Row layout: an optional header line of two fixed labels plus every entry name, then
			// one data line starting with the current date and time, then every value. The other
			// layout writes a header and one name, value, unit line per entry.
			if (asRow)
			{
				if (!append)
				{
					stringBuilder.Append(StringDecoder.Decode(1312606018));
					stringBuilder.Append(StringDecoder.Decode(1312606045));
					stringBuilder.Append(StringDecoder.Decode(1312606009));
					stringBuilder.Append(StringDecoder.Decode(1312606045));
					foreach (ReportEntry item in entries)
					{
						stringBuilder.Append(item.Name);
						stringBuilder.Append(StringDecoder.Decode(1312606045));
					}
					stringBuilder.AppendLine(string.Empty);
				}
				stringBuilder.Append(DateTime.Now.ToString(StringDecoder.Decode(1312606004)));
				stringBuilder.Append(StringDecoder.Decode(1312606045));
				stringBuilder.Append(DateTime.Now.ToString(StringDecoder.Decode(1312605989)));
				stringBuilder.Append(StringDecoder.Decode(1312606045));
				foreach (ReportEntry item2 in entries)
				{
					stringBuilder.Append(item2.Value);
					stringBuilder.Append(StringDecoder.Decode(1312606045));
				}
				stringBuilder.AppendLine(string.Empty);
			}
			else
			{
				stringBuilder.AppendLine(StringDecoder.Decode(1312605969));
				foreach (ReportEntry item3 in entries)
				{
					stringBuilder.Append(item3.Name);
					stringBuilder.Append(StringDecoder.Decode(1312606045));
					stringBuilder.Append(item3.Value);
					stringBuilder.Append(StringDecoder.Decode(1312606045));
					if (item3.Unit == SensorUnit.Custom)
					{
						stringBuilder.Append(item3.CustomUnitText);
					}
					else
					{
						stringBuilder.Append(item3.Unit.ToString());
					}
					stringBuilder.AppendLine(string.Empty);
				}
			}
			// FileSystem.WriteAllText from the Visual Basic Computer object creates the file or
			// appends to it according to the flag.
			ServiceContainers.GetComputer().FileSystem.WriteAllText(path, stringBuilder.ToString().TrimEnd(','), append);
		}

		public void WriteReportAndExit()
		{
			// Both limits are checked before any XML is written: zero entries and more than 50
			// each go to SensorHost.ExitWithError.
			if (entries.Count == 0)
			{
				SensorHost.ExitWithError(StringDecoder.Decode(1312605950), logger, false, false);
			}
			if (entries.Count > 50)
			{
				SensorHost.ExitWithError(StringDecoder.Decode(1312605918), logger, false, false);
			}
			// Disposing the XmlWriter leaves the memory stream open, since
			// XmlWriterSettings.CloseOutput defaults to false, so ReadStream can still read it
			// afterwards.
			using (XmlWriter xmlWriter = XmlWriter.Create(outputStream, writerSettings))
			{
				xmlWriter.WriteStartDocument();
				xmlWriter.WriteStartElement(StringDecoder.Decode(1312605867));
				foreach (ReportEntry item in entries)
				{
					xmlWriter.WriteStartElement(StringDecoder.Decode(1312605862));
					xmlWriter.WriteStartElement(StringDecoder.Decode(1312605843));
					xmlWriter.WriteValue(item.Name);
					xmlWriter.WriteEndElement();
					// 999 is the constructor default, so an explicit channelId of 999 is also left
					// out of the XML.
					if (item.ChannelId != 999)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312605837));
						xmlWriter.WriteValue(item.ChannelId);
						xmlWriter.WriteEndElement();
					}
					if (item.Unit == SensorUnit.Custom)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312605821));
						xmlWriter.WriteValue(StringDecoder.Decode(1312605800));
						xmlWriter.WriteEndElement();
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312605797));
						xmlWriter.WriteValue(item.CustomUnitText);
						xmlWriter.WriteEndElement();
					}
					else
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312605821));
						xmlWriter.WriteValue(item.Unit.ToString());
						xmlWriter.WriteEndElement();
					}
					// Each optional element below is written only when its field differs from the
					// ReportEntry constructor default.
					if (item.Scale != ValueScale.notset)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312605770));
						xmlWriter.WriteValue(item.Scale.ToString());
						xmlWriter.WriteEndElement();
					}
					if (item.DataScale != DataUnit.notset)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312605755));
						xmlWriter.WriteValue(item.DataScale.ToString().Replace(StringDecoder.Decode(1312605739), string.Empty).Replace(StringDecoder.Decode(1312605731), string.Empty));
						xmlWriter.WriteEndElement();
					}
					if (item.IntervalUnit != TimeInterval.notset)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312605723));
						xmlWriter.WriteValue(item.IntervalUnit.ToString());
						xmlWriter.WriteEndElement();
					}
					if (item.ValueMode != ValueMode.Absolute)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312605707));
						xmlWriter.WriteValue(item.ValueMode.ToString());
						xmlWriter.WriteEndElement();
					}
					if (item.Precision != PrecisionLevel.low)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312605702));
						// Precision, Rounding and Inverted are written as the enum's underlying
						// integer, not its name.
						int level = (int)item.Precision;
						xmlWriter.WriteValue(level.ToString());
						xmlWriter.WriteEndElement();
					}
					if (item.Rounding != RoundingLevel.low)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606710));
						int level = (int)item.Rounding;
						xmlWriter.WriteValue(level.ToString());
						xmlWriter.WriteEndElement();
					}
					// Inverted is written only for warning; the default critical and any other
					// value produce no element.
					if (item.Inverted == InvertMode.warning)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606694));
						int level = (int)item.Inverted;
						xmlWriter.WriteValue(level.ToString());
						xmlWriter.WriteEndElement();
					}
					// The integer flag is written for every entry, unlike the optional elements
					// around it.
					xmlWriter.WriteStartElement(StringDecoder.Decode(1312606672));
					if (item.IsInteger)
					{
						xmlWriter.WriteValue(StringDecoder.Decode(1312606668));
					}
					else
					{
						xmlWriter.WriteValue(StringDecoder.Decode(1312606660));
					}
					xmlWriter.WriteEndElement();
					if (item.ResetMode != UpdateMode.NotSet)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606652));
						xmlWriter.WriteValue(item.ResetMode.ToString());
						xmlWriter.WriteEndElement();
					}
					xmlWriter.WriteStartElement(StringDecoder.Decode(1312606626));
					double parsed;
					// NumberStyles.Any accepts exponents and group separators, and a null provider
					// means the current culture. Converting through decimal writes the number
					// without exponent notation, so 1E-05 would become 0.00001. The converted text
					// also replaces item.Value, and a double outside decimal range throws
					// OverflowException.
					if (item.Value.Contains(StringDecoder.Decode(1312606622)) && double.TryParse(item.Value, NumberStyles.Any, null, out parsed))
					{
						item.Value = new decimal(parsed).ToString();
					}
					xmlWriter.WriteValue(item.Value);
					xmlWriter.WriteEndElement();
					if (Operators.CompareString(item.Label, string.Empty, TextCompare: false) != 0)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606614));
						xmlWriter.WriteValue(item.Label);
						xmlWriter.WriteEndElement();
					}
					if (item.Category == CategoryAlignment.center)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606596));
						xmlWriter.WriteValue(1);
						xmlWriter.WriteEndElement();
					}
					if (Operators.CompareString(item.SourceId, string.Empty, TextCompare: false) != 0)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606580));
						xmlWriter.WriteValue(item.SourceId);
						xmlWriter.WriteEndElement();
					}
					if (Operators.CompareString(item.SourceType, string.Empty, TextCompare: false) != 0)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606552));
						xmlWriter.WriteValue(item.SourceType);
						xmlWriter.WriteEndElement();
					}
					if (Operators.CompareString(item.SourceName, string.Empty, TextCompare: false) != 0)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606530));
						xmlWriter.WriteValue(item.SourceName);
						xmlWriter.WriteEndElement();
					}
					if (Operators.CompareString(item.SourceGroup, string.Empty, TextCompare: false) != 0)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606518));
						xmlWriter.WriteValue(item.SourceGroup);
						xmlWriter.WriteEndElement();
					}
					if (Operators.CompareString(item.Description, string.Empty, TextCompare: false) != 0)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606488));
						xmlWriter.WriteValue(item.Description);
						xmlWriter.WriteEndElement();
					}
					if (Operators.CompareString(item.Tag, string.Empty, TextCompare: false) != 0)
					{
						xmlWriter.WriteStartElement(StringDecoder.Decode(1312606466));
						xmlWriter.WriteValue(item.Tag);
						xmlWriter.WriteEndElement();
					}
					xmlWriter.WriteEndElement();
				}
				xmlWriter.WriteStartElement(StringDecoder.Decode(1312606454));
				xmlWriter.WriteValue(statusText);
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
				xmlWriter.Flush();
			}
			// Reading happens after the using block so the writer has been flushed and closed
			// before the bytes are decoded.
			string text = ReadStream(outputStream);
			if (logger.HasFilePath())
			{
				logger.WriteLine(StringDecoder.Decode(1312604924), false);
				logger.WriteLine(text, false);
			}
			Console.ForegroundColor = ConsoleColor.Green;
			Console.OutputEncoding = writerSettings.Encoding;
			Console.WriteLine(text);
			Console.ResetColor();
			// Exit code 0 ends the process here, so nothing after this call in a caller runs.
			Environment.Exit(0);
		}

		/// <summary>
		/// Only the exception message reaches the output; the stack trace and inner exceptions are
		/// dropped.
		/// </summary>
		public void WriteException(Exception ex)
		{
			WriteError(ex.Message);
		}

		public void WriteError(string message)
		{
			// The error document has the same root as the report but only two children: the same
			// flag string used for a non-integer value, then the message. Unlike
			// WriteReportAndExit, it does not exit afterwards.
			using (XmlWriter xmlWriter = XmlWriter.Create(outputStream, writerSettings))
			{
				xmlWriter.WriteStartDocument();
				xmlWriter.WriteStartElement(StringDecoder.Decode(1312605867));
				xmlWriter.WriteStartElement(StringDecoder.Decode(1312606445));
				xmlWriter.WriteValue(StringDecoder.Decode(1312606660));
				xmlWriter.WriteEndElement();
				xmlWriter.WriteStartElement(StringDecoder.Decode(1312606425));
				xmlWriter.WriteValue(message);
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
			}
			string text = ReadStream(outputStream);
			if (logger.HasFilePath())
			{
				logger.WriteLine(StringDecoder.Decode(1312605036), false);
				logger.WriteLine(text, false);
			}
			Console.OutputEncoding = writerSettings.Encoding;
			Console.WriteLine(text);
		}

		private string RemoveNullChars(string text)
		{
			// Removes every U+0000 character; a null argument throws NullReferenceException.
			text = text.Replace(Conversions.ToString(Convert.ToChar(0)), string.Empty);
			return text;
		}

		private string ReadStream(MemoryStream stream)
		{
			// Rewinding to position 0 is what lets the reader see the XML just written, and the
			// writer's encoding is reused so the bytes decode as they were encoded.
			stream.Flush();
			stream.Position = 0L;
			return new StreamReader(stream, writerSettings.Encoding).ReadToEnd();
		}

		protected void DisposeCore(bool disposing)
		{
			// The disposed flag turns repeated Dispose calls into no-ops.
			if (!disposed)
			{
				if (disposing && outputStream != null)
				{
					outputStream.Close();
					outputStream.Dispose();
				}
				disposed = true;
			}
		}

		public void Dispose()
		{
			DisposeCore(disposing: true);
		}
	}
}
