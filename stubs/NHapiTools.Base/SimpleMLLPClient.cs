// Stand-in for the NHapiTools.Base helper library (not served by NuGet): an MLLP client over TCP
// (frame: 0x0B message 0x1C 0x0D) that sends one HL7 message and parses the reply.
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using NHapi.Base.Model;
using NHapi.Base.Parser;

namespace NHapiTools.Base.Net
{
    public class SimpleMLLPClient
    {
        public const byte StartBlock = 0x0B, EndBlock = 0x1C, CarriageReturn = 0x0D;
        private readonly string _host;
        private readonly int _port;
        private readonly Encoding _encoding;

        public SimpleMLLPClient(string host, int port, Encoding encoding)
        {
            _host = host;
            _port = port;
            _encoding = encoding;
        }

        /// <summary>Sends the encoded message in one MLLP frame and returns the parsed reply frame.</summary>
        public IMessage SendHL7Message(IMessage message)
        {
            var parser = new PipeParser();
            using (var client = new TcpClient(_host, _port))
            {
                var stream = client.GetStream();
                var body = _encoding.GetBytes(parser.Encode(message));
                var frame = new List<byte> { StartBlock };
                frame.AddRange(body);
                frame.Add(EndBlock);
                frame.Add(CarriageReturn);
                stream.Write(frame.ToArray(), 0, frame.Count);
                var reply = ReadFrame(stream) ?? throw new IOException("The server closed the connection without a reply");
                return parser.Parse(_encoding.GetString(reply));
            }
        }

        /// <summary>Reads one frame and returns its content; null when the peer closes before a frame starts.</summary>
        public static byte[] ReadFrame(Stream stream)
        {
            var data = new List<byte>();
            bool started = false;
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                if (!started) { started = b == StartBlock; continue; }
                if (b == EndBlock && stream.ReadByte() == CarriageReturn)
                    return data.ToArray();
                data.Add((byte)b);
            }
            if (started)
                throw new IOException("Connection closed inside an MLLP frame");
            return null;
        }
    }
}
