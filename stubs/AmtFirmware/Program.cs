// Plain stand-in for a managed machine's management firmware (the SOAP RemoteControlService that
// 021_IntAMTPowerManager calls): answers GetSystemPowerState, GetRemoteControlCapabilities and
// RemoteControl over HTTP on 127.0.0.1 with Digest authentication, and keeps a power state.
// Usage: AmtFirmware.exe user password [port (16992)] [initial state: 0 = on, 5 = soft off]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace AmtFirmware
{
    internal static class Program
    {
        private const string Ns = "http://schemas.intel.com/platform/client/RemoteControl/2004/01";
        private const string Realm = "Digest:StandIn";
        private static string user, password;
        private static uint powerState;

        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: AmtFirmware.exe user password [port] [state]");
                return 1;
            }
            user = args[0];
            password = args[1];
            int port = args.Length > 2 ? int.Parse(args[2]) : 16992;
            powerState = args.Length > 3 ? uint.Parse(args[3]) : 0;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Handle(ctx);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                    ctx.Response.StatusCode = 500;
                    ctx.Response.Close();
                }
            }
        }

        private static void Handle(HttpListenerContext ctx)
        {
            string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
            if (!Authorized(ctx.Request.Headers["Authorization"], ctx.Request.HttpMethod))
            {
                Console.WriteLine("401 " + ctx.Request.Url.AbsolutePath);
                ctx.Response.StatusCode = 401;
                ctx.Response.AddHeader("WWW-Authenticate", "Digest realm=\"" + Realm + "\", nonce=\"" + Guid.NewGuid().ToString("N") + "\", qop=\"auth\"");
                ctx.Response.Close();
                return;
            }
            var doc = new XmlDocument();
            doc.LoadXml(body);
            XmlElement call = doc.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/").Cast<XmlElement>().First()
                .ChildNodes.OfType<XmlElement>().First();
            string result;
            switch (call.LocalName)
            {
                case "GetSystemPowerState":
                    result = "<Status>0</Status><SystemPowerState>" + powerState + "</SystemPowerState>";
                    break;
                case "GetRemoteControlCapabilities":
                    result = "<Status>0</Status><IanaOemNumber>343</IanaOemNumber><OemDefinedCapabilities>0</OemDefinedCapabilities>" +
                             "<SpecialCommandsSupported>0</SpecialCommandsSupported><SystemCapabilitiesSupported>15</SystemCapabilitiesSupported>" +
                             "<SystemFirmwareCapabilities>0</SystemFirmwareCapabilities>";
                    break;
                case "RemoteControl":
                    result = "<Status>" + RemoteControl(Value(call, "Command"), Value(call, "IanaOemNumber")) + "</Status>";
                    break;
                default:
                    ctx.Response.StatusCode = 500;
                    ctx.Response.Close();
                    return;
            }
            Console.WriteLine(call.LocalName + " -> " + result);
            byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
                "<soap:Body><" + call.LocalName + "Response xmlns=\"" + Ns + "\">" + result + "</" + call.LocalName + "Response></soap:Body></soap:Envelope>");
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = reply.Length;
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        }

        private static uint Value(XmlElement call, string name)
        {
            XmlNode node = call.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name);
            return node == null ? 0 : uint.Parse(node.InnerText);
        }

        /// <summary>Power up / cycle / reset leave the machine on (S0 = 0), power down soft-off
        /// (S5 = 5); an unknown OEM number or command is refused with a non-zero status.</summary>
        private static uint RemoteControl(uint command, uint iana)
        {
            if (iana != 343 && iana != 4542) return 2049;
            switch (command)
            {
                case 0x10:
                case 0x11:
                case 0x13:
                    powerState = 0;
                    return 0;
                case 0x12:
                    powerState = 5;
                    return 0;
                default:
                    return 2051;
            }
        }

        /// <summary>Checks an RFC 2617 Digest answer (MD5, with or without qop=auth).</summary>
        private static bool Authorized(string header, string method)
        {
            if (header == null || !header.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;
            var f = Regex.Matches(header.Substring(7), "(\\w+)=(\"([^\"]*)\"|([^,\\s]*))").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value.ToLowerInvariant(), m => m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value);
            string got;
            if (!f.TryGetValue("username", out got) || got != user || !f.ContainsKey("nonce") || !f.ContainsKey("uri") || !f.ContainsKey("response")) return false;
            string ha1 = Md5(user + ":" + Realm + ":" + password), ha2 = Md5(method + ":" + f["uri"]);
            string expected = f.ContainsKey("qop")
                ? Md5(ha1 + ":" + f["nonce"] + ":" + f["nc"] + ":" + f["cnonce"] + ":" + f["qop"] + ":" + ha2)
                : Md5(ha1 + ":" + f["nonce"] + ":" + ha2);
            return string.Equals(expected, f["response"], StringComparison.OrdinalIgnoreCase);
        }

        private static string Md5(string s)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            }
        }
    }
}
