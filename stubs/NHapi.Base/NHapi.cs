// Stand-in for the NHapi.Base HL7 v2 library (not served by NuGet): a generic ER7 (pipe) message
// model, parser and Terser with the members that 063_HL7Sensor and the HL7 receiver stand-in call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NHapi.Base.Model;

namespace NHapi.Base
{
    public class HL7Exception : Exception
    {
        public HL7Exception(string message) : base(message) { }
    }
}

namespace NHapi.Base.Model
{
    public interface IMessage
    {
        /// <summary>The version id from MSH-12, e.g. "2.5".</summary>
        string Version { get; }
    }

    /// <summary>A message kept as segments of fields; field 0 is the segment name.</summary>
    public class GenericMessage : IMessage
    {
        public char FieldSeparator { get; internal set; }
        public string EncodingCharacters { get; internal set; }
        public List<string[]> Segments { get; } = new List<string[]>();

        /// <summary>Returns field n of the first segment with this name (MSH-1 is the separator), or null.</summary>
        public string GetField(string segment, int n)
        {
            var seg = Segments.FirstOrDefault(s => s[0] == segment);
            if (seg == null) return null;
            if (segment == "MSH")
            {
                if (n == 1) return FieldSeparator.ToString();
                n--;
            }
            return n < seg.Length ? seg[n] : null;
        }

        public string Version => Components(GetField("MSH", 12))?[0];

        /// <summary>Splits the first repetition of a field into components.</summary>
        public string[] Components(string field)
        {
            if (string.IsNullOrEmpty(field)) return null;
            return field.Split(EncodingCharacters[1])[0].Split(EncodingCharacters[0]);
        }
    }
}

namespace NHapi.Base.Parser
{
    public class PipeParser
    {
        private static readonly Regex SegmentName = new Regex("^[A-Z][A-Z0-9]{2}$");

        /// <summary>
        /// Parses ER7 text: segments split on CR (or LF), starting with an MSH segment whose
        /// encoding characters and version (MSH-12) are present. Throws HL7Exception otherwise.
        /// </summary>
        public IMessage Parse(string message)
        {
            if (message == null || message.Length < 8 || !message.StartsWith("MSH"))
                throw new HL7Exception("The message does not start with an MSH segment");
            var msg = new GenericMessage { FieldSeparator = message[3] };
            msg.EncodingCharacters = message.Substring(4).Split(msg.FieldSeparator)[0];
            if (msg.EncodingCharacters.Length != 4 || msg.EncodingCharacters.Distinct().Count() != 4 || msg.EncodingCharacters.Contains(msg.FieldSeparator))
                throw new HL7Exception("Invalid encoding characters in MSH-2: " + msg.EncodingCharacters);
            foreach (var line in message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var fields = line.Split(msg.FieldSeparator);
                if (!SegmentName.IsMatch(fields[0]))
                    throw new HL7Exception("Invalid segment name: " + fields[0]);
                msg.Segments.Add(fields);
            }
            if (msg.Version == null)
                throw new HL7Exception("The version id in MSH-12 is missing");
            return msg;
        }

        /// <summary>Writes the message as ER7 with CR after each segment.</summary>
        public string Encode(IMessage message)
        {
            var msg = (GenericMessage)message;
            return string.Concat(msg.Segments.Select(s => string.Join(msg.FieldSeparator.ToString(), s) + "\r"));
        }

        /// <summary>Returns MSA-2 (the control id acknowledged) of an ACK message, or null.</summary>
        public string GetAckID(string message)
        {
            var msa = message.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(s => s.StartsWith("MSA"));
            if (msa == null || msa.Length < 4) return null;
            var fields = msa.Split(msa[3]);
            return fields.Length > 2 ? fields[2].Split(message[4])[0] : null;
        }
    }
}

namespace NHapi.Base.Util
{
    /// <summary>Reads values by path "/SEG-field[-component[-subcomponent]]" from the first matching segment.</summary>
    public class Terser
    {
        private readonly GenericMessage _message;

        public Terser(IMessage message)
        {
            _message = (GenericMessage)message;
        }

        /// <summary>Returns the value at the path (first repetition, component 1 by default), or null when empty.</summary>
        public string Get(string path)
        {
            var parts = path.TrimStart('/').Split('-');
            if (parts.Length < 2)
                throw new HL7Exception("Invalid Terser path: " + path);
            var field = _message.GetField(parts[0], int.Parse(parts[1]));
            if (parts[0] == "MSH" && int.Parse(parts[1]) <= 2)
                return field;
            var comps = _message.Components(field);
            int c = parts.Length > 2 ? int.Parse(parts[2]) : 1;
            if (comps == null || c > comps.Length) return null;
            var sub = comps[c - 1].Split(_message.EncodingCharacters[3]);
            int sc = parts.Length > 3 ? int.Parse(parts[3]) : 1;
            var value = sc <= sub.Length ? sub[sc - 1] : null;
            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}
