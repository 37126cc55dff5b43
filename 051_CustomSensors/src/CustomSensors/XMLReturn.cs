/*
 * Collects channel readings and prints them to standard output as one XML document with a telbeto
 * root. A caller adds readings with AddValue, may set a message with a SetText overload, then
 * calls WriteValues. WriteValues turns each reading into a result element, prints the document and
 * ends the process with exit code 0. WriteError prints an error document instead and returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace CustomSensors
{
    public class XMLReturn
    {
        /// <summary>
        /// Member names are written as-is into the Unit element, so renaming one changes the XML
        /// output.
        /// </summary>
        public enum eUnit {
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
        /// In this and the next two enums, notset means the matching element is left out of the
        /// result.
        /// </summary>
        public enum eVolumeSize
        {
            notset,
            One,
            Kilo,
            Mega,
            Giga,
            Tera
        }

        public enum eSpeedSize
        {
            notset,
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

        public enum eSpeedTime
        {
            notset,
            Second,
            Minute,
            Hour,
            Day
        }

        /// <summary>
        /// One channel reading. The constructor defaults to an integer value with a Custom unit and
        /// an empty custom unit string.
        /// </summary>
        public class ReturnValue
        {
            public string channel; 
            public string value; 
            public bool isInteger;
            public eUnit unit;
            public string customUnit;
            public eVolumeSize volumeSize;
            public eSpeedSize speedSize;
            public eSpeedTime speedTime;

            public ReturnValue() {
                channel = "";
                value = "";
                isInteger = true;
                unit = XMLReturn.eUnit.Custom;
                customUnit = "";
                volumeSize = eVolumeSize.notset;
                speedSize = eSpeedSize.notset;
                speedTime = eSpeedTime.notset;
            }
        }
        
        private XmlWriterSettings _settings;
        /// <summary>
        /// Receives the XML text of a write; nothing in the class clears it.
        /// </summary>
        private StringBuilder _sb;
        private List<ReturnValue> _rvList;
        /// <summary>
        /// Message written to the Text element; it stays empty unless a SetText overload sets it.
        /// </summary>
        private string _text;

        public XMLReturn()
        {
            _settings = new XmlWriterSettings();
            _sb = new StringBuilder();
            _rvList = new List<ReturnValue>();
            _text = "";

            _settings.Indent = true;  //Does new line and indentation
            _settings.NewLineOnAttributes = false;  //skip new line for attributes.
            _settings.OmitXmlDeclaration = true;   //skip xml header
        }

        /// <summary>
        /// Passes an empty custom unit to the full overload, for readings with a named unit.
        /// </summary>
        public void AddValue(string channel, string value, bool isInteger, eUnit unit, eVolumeSize volumeSize = eVolumeSize.notset, eSpeedSize speedSize = eSpeedSize.notset, eSpeedTime speedTime = eSpeedTime.notset) {
            this.AddValue(channel, value, isInteger, unit, "", volumeSize, speedSize, speedTime);
        }

        public void AddValue(string channel, string value, bool isInteger, eUnit unit, string customUnit, eVolumeSize volumeSize, eSpeedSize speedSize, eSpeedTime speedTime)
        {
            ReturnValue o = new ReturnValue();
            o.channel = channel;
            // Integer values lose every dot and comma, so "1.234" or "1,234" becomes "1234".
            // Decimal values only turn commas into dots, so "3,5" becomes "3.5".
            if (isInteger)
            {
                o.value = value.Replace(".", "").Replace(",", "");
            }
            else
            {
                o.value = value.Replace(",", ".");
            }
            o.isInteger = isInteger;
            o.unit = unit;
            o.customUnit = customUnit;
            o.volumeSize = volumeSize;
            o.speedSize = speedSize;
            o.speedTime = speedTime;
            _rvList.Add(o);
        }

        public void SetText(string text) {
            _text = text;
        }

        /// <summary>
        /// The index is offset by two, so index 2 selects the first added reading. Any index
        /// outside the list sets the message to "Ok".
        /// </summary>
        public void SetText(int index, string extraText = "") {
            index -= 2;
            if (index >= 0 && index <= _rvList.Count - 1) {
                string unit = "";
                // Only Percent (as the word Percent) and Custom (as the custom unit string) add a
                // unit; Trim removes the trailing space otherwise. Channel "Load", value "42" and
                // Percent give "Load 42 Percent".
                if (_rvList[index].unit == eUnit.Percent) {
                    unit = eUnit.Percent.ToString();
                }
                if (_rvList[index].unit == eUnit.Custom) {
                    unit = _rvList[index].customUnit;
                }
                this._text = string.Format("{0} {1} {2}", _rvList[index].channel, _rvList[index].value, unit).Trim();
                // Extra text is appended only when it is longer than one character, so a single
                // character is dropped.
                if (extraText.Length > 1) {
                    this._text = this._text +" " + extraText;
                }
            } else {
                _text = "Ok";
            }
        }
        

        public void WriteValues()
        {
            if (_rvList.Count == 0) {
                // The second argument is passed as false: the program ends here with exit code 9.
                Globals.HandleError("No channels in XML result", false);
            }
            // Each result holds, in order: Channel, Unit, CustomUnit only for Custom units, then
            // VolumeSize, SpeedSize and SpeedTime only when set, then Float and Value. One Text
            // element follows all results.
            using (XmlWriter writer = XmlWriter.Create(_sb, _settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("telbeto");
                foreach(ReturnValue rv in _rvList){
                    writer.WriteStartElement("result");

                    writer.WriteStartElement("Channel");
                    writer.WriteValue(rv.channel);
                    writer.WriteEndElement();

                    if (rv.unit == eUnit.Custom)
                    {
                        writer.WriteStartElement("Unit");
                        writer.WriteValue("Custom");
                        writer.WriteEndElement();

                        writer.WriteStartElement("CustomUnit");
                        writer.WriteValue(rv.customUnit);
                        writer.WriteEndElement();
                    }
                    else
                    {
                        writer.WriteStartElement("Unit");
                        writer.WriteValue(rv.unit.ToString());
                        writer.WriteEndElement();
                    }

                    if (rv.volumeSize != eVolumeSize.notset)
                    {
                        writer.WriteStartElement("VolumeSize");
                        writer.WriteValue(rv.volumeSize.ToString());
                        writer.WriteEndElement();
                    }
                    
                    if (rv.speedSize != eSpeedSize.notset)
                    {
                        writer.WriteStartElement("SpeedSize");
                        writer.WriteValue(rv.speedSize.ToString().Replace("[", "").Replace("]", ""));
                        writer.WriteEndElement();
                    }

                    if (rv.speedTime != eSpeedTime.notset)
                    {
                        writer.WriteStartElement("SpeedTime");
                        writer.WriteValue(rv.speedTime.ToString());
                        writer.WriteEndElement();
                    }

                    writer.WriteStartElement("Float");
                    // Float is "0" for integer readings and "1" for decimal ones.
                    if (rv.isInteger)
                    {
                        writer.WriteValue("0");
                    }
                    else
                    {
                        writer.WriteValue("1");
                    }
                    writer.WriteEndElement();

                    writer.WriteStartElement("Value");
                    decimal dValue = 0;
                    double dbValue = 0d;
                    // Values in exponent notation with an uppercase E are expanded through
                    // decimal, so "1.5E3" is written as "1500". The cast throws OverflowException
                    // beyond decimal's range. A lowercase e is written unchanged.
                    if (rv.value.Contains("E") && double.TryParse(rv.value, NumberStyles.Any, CultureInfo.InvariantCulture, out dbValue))
                    {
                        dValue = (decimal)dbValue;
                        rv.value = dValue.ToString(CultureInfo.InvariantCulture);
                    }
                    writer.WriteValue(rv.value);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                writer.WriteStartElement("Text");
                writer.WriteValue(_text);
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

              // Reloading into XmlDocument drops the indentation whitespace, since
              // PreserveWhitespace defaults to false. The console therefore receives the document
              // on one line.
              XmlDocument doc = new XmlDocument();
              doc.LoadXml(_sb.ToString());
              Console.WriteLine(doc.InnerXml);
              // The process ends here, so no code after a WriteValues call runs.
              Environment.Exit(0);
        }

        public void WriteError(Exception ex)
        {
            // Only the exception's message is written, not its type or stack trace.
            WriteError(ex.Message);
        }

        public void WriteError(string message)
        {
            // The error document holds error set to "1" and a lowercase text element with the
            // message. Unlike WriteValues, this method does not exit the process.
            using (XmlWriter writer = XmlWriter.Create(_sb, _settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("telbeto");
                writer.WriteStartElement("error");
                writer.WriteValue("1");
                writer.WriteEndElement();
                writer.WriteStartElement("text");
                writer.WriteValue(message);
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_sb.ToString());
            Console.WriteLine(doc.InnerXml);
        }

  }
}
