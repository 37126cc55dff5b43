// Stand-in for an HL7 receiving system (an interface engine or hospital application, not to be had
// here): listens on 127.0.0.1 for MLLP and answers each message with an ACK built from that message:
// AA when it parses and carries MSH-9, MSH-10 and MSH-12, else AE with an ERR segment.
// Start: mono HL7Receiver.exe PORT   (runs until killed; prints "listening PORT" when ready)
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapiTools.Base.Net;

namespace HL7Receiver
{
    static class Program
    {
        static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening " + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                Task.Run(() => Serve(client));
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                byte[] frame;
                while ((frame = SimpleMLLPClient.ReadFrame(stream)) != null)
                {
                    var ack = Encoding.UTF8.GetBytes(Acknowledge(Encoding.UTF8.GetString(frame)));
                    stream.WriteByte(SimpleMLLPClient.StartBlock);
                    stream.Write(ack, 0, ack.Length);
                    stream.Write(new[] { SimpleMLLPClient.EndBlock, SimpleMLLPClient.CarriageReturn }, 0, 2);
                    Console.WriteLine("answered " + ack.Length + " bytes");
                }
            }
        }

        /// <summary>Builds the ACK; error codes are HL7 table 0357 (101 required field missing, 102 data type error).</summary>
        public static string Acknowledge(string text)
        {
            string[] msh = text.Split('\r', '\n')[0].Split('|');
            string Field(int n) => n - 1 < msh.Length ? msh[n - 1] : "";
            string code = "AA", error = null, errorText = null, version = Field(12) == "" ? "2.5" : Field(12);
            try
            {
                var msg = (GenericMessage)new PipeParser().Parse(text);
                version = msg.Version;
                var missing = new[] { 9, 10, 12 }.FirstOrDefault(n => string.IsNullOrEmpty(msg.GetField("MSH", n)));
                if (missing != 0)
                {
                    code = "AE"; error = "101"; errorText = "MSH-" + missing + " missing";
                }
            }
            catch (Exception e)
            {
                code = "AE"; error = "102"; errorText = new string(e.Message.Select(c => "|^~\\&\r\n".IndexOf(c) < 0 ? c : ' ').ToArray());
            }
            var evt = Field(9).Split('^');
            var sb = new StringBuilder();
            sb.Append($"MSH|^~\\&|{Field(5)}|{Field(6)}|{Field(3)}|{Field(4)}|{DateTime.Now:yyyyMMddHHmmss}||ACK^{(evt.Length > 1 ? evt[1] : "")}^ACK|ACK{Field(10)}|P|{version}\r");
            sb.Append($"MSA|{code}|{Field(10)}|{errorText}\r");
            if (error != null)
            {
                // Version 2.5 and later carry the code in ERR-3 (CWE); older ones inside ERR-1 (ELD).
                if (version.StartsWith("2.") && int.TryParse(version.Substring(2).Split('.')[0], out int minor) && minor >= 5)
                    sb.Append($"ERR||MSH^1|{error}^{errorText}^HL70357|E\r");
                else
                    sb.Append($"ERR|MSH^1^1^{error}&{errorText}&HL70357\r");
            }
            return sb.ToString();
        }
    }
}
