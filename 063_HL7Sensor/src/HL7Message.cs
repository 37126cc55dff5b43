/*
 * Parses pipe-delimited HL7 text into a dictionary of field lists per segment and writes it back
 * out, with accessors over the MSH header fields. The constructor fills the dictionary once, and
 * the properties read and write those same lists in place, so a later ToString shows every change.
 * Blank lines are dropped and any line-ending style is accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HL7Sensor
{
    /// <summary>
    /// Splits a pipe-delimited message into segments keyed by segment name; a repeated segment
    /// is keyed by its name and position.
    /// </summary>
    class HL7Message
    {
        public Dictionary<string, string> Header;
        /// <summary>
        /// Field 0 of each list is the segment name; because MSH-1 is the '|' separator itself,
        /// list index n in MSH is field MSH-(n+1).
        /// </summary>
        public Dictionary<string, List<string>> body;
        public string SendingApplication
        {
            get
            {
                // Index 2 is MSH-3. Every MSH accessor throws if the message has no MSH line or
                // that line has too few fields.
                return body["MSH"][2];
            }
            set
            {
                body["MSH"][2] = value;
            }
        }

        public string SendingFacility
        {
            get
            {
                return body["MSH"][3];
            }
            set
            {
                body["MSH"][3] = value;
            }
        }
        public string ReceivingApplication
        {
            get
            {
                return body["MSH"][4];
            }
            set
            {
                body["MSH"][4] = value;
            }
        }

        public string ReceivingFacility
        {
            get
            {
                return body["MSH"][5];
            }
            set
            {
                body["MSH"][5] = value;
            }
        }

        public string DateTimeofMessage
        {
            get
            {
                return body["MSH"][6];
            }
            set
            {
                body["MSH"][6] = value;
            }
        }
        public string MessageControlID
        {
            get
            {
                // Index 9 is MSH-10, the control ID that the acknowledgment's MSA-2 is compared
                // against.
                return body["MSH"][9];
            }
            set
            {
                body["MSH"][9] = value;
            }
        }

        public HL7Message(string message) {
            Header = new Dictionary<string, string>();
            body = new Dictionary<string, List<string>>();
            ParseMessage(message);

        }
        void ParseMessage(string message)
        {
            var segs = message.Split(new[] { "\n", "\r\n", "\r" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            foreach (string s in segs)
            {
                List<string> segment = s.Split('|').ToList();
                // A repeated segment name such as a second OBX gets a numbered key, so it is kept
                // and sent; lookups by name find the first occurrence.
                string key = segment.First();
                // For lines MSH, PID, OBX, OBX, body.Count is 3 when the second OBX arrives, so it
                // is stored as OBX3.
                body.Add(body.ContainsKey(key) ? key + body.Count : key, segment);
            }
        }
        public override string ToString()
        {
            List<string> lines = new List<string>();
            foreach(var kvp in body)
            {
                lines.Add(string.Join("|",kvp.Value.ToArray()));
            }
            // Fields are rejoined with '|' and segments with CR LF in the enumeration order of
            // body, so an unedited message comes back apart from blank lines and line endings.
            return string.Join("\r\n", lines.ToArray());
        }      
    }

   
}
