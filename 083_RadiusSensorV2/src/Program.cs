/*
 * Sends one RADIUS Access-Request built from command-line settings and prints the outcome as a
 * Telbeto. Main registers the config items, parses the arguments, builds the request through
 * RadiusClient, adds exactly one NAS attribute, then sends the request and blocks until a response
 * arrives or none does. Each outcome helper prints a Telbeto whose Result 0 holds a RADIUS code
 * and whose Result 1 holds the milliseconds elapsed since the shared Time stamp. An Access-Accept
 * is reported only after its response authenticator matches an MD5 hash over the response bytes,
 * the request authenticator and the shared secret.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using FP.Radius;
using Lordalix.Config;
using Lordalix.Xml;

namespace RadiusSensorV2
{
    class Program
    {
        /// <summary>
        /// Set once at the start of Main and read by every result helper, so the reported elapsed
        /// time covers argument parsing, packet building and the network round trip.
        /// </summary>
        public static DateTime Time { get; set; }  

        public const string ERROR_INVALID_NAS_IP_ADDRESS = "Invalid NAS IP.";
        public const string EITHER_NAS_IP_OR_NAS_IDENT_REQUIRED = "Either NAS IP or NAS Identifier has to be specified.";
        public const string BOTH_NAS_IP_AND_NAS_IDENT_SPECIFIED = "Both NAS IP and NAS Identifier specified.";

        public const string TRANSMISSION_FAILED = "RADIUS server is not responding";
        public const string INVALID_RESPONSE_AUTHENTICATOR = "Failed to validate RADIUS response";

        public const string MSG_OK = "Ok";
        public const string MSG_ERROR = "Error";
        public const string MSG_ERROR_APPEND = "Error - ";
        public const string MSG_ERROR_ACCESS_CHALLENGE = "Error - Access-Challenge is not implemented yet";
        public const string MSG_ERROR_UNEXPECTED_CODE = "Error - Unexpected RADIUS Code";

        static void Main(string[] args)
        {
            Time = DateTime.UtcNow;

            var config = Config.Instance;

            config.Items.Add(new ConfigItem("Host", "host", "The host address of the RADIUS server", true));
            config.Items.Add(new ConfigItem("Username", "user", "RADIUS username", true));
            config.Items.Add(new ConfigItem("Password", "password", "RADIUS password", true));
            config.Items.Add(new ConfigItem("Shared Secret", "secret", "RADIUS shared secret", true));
            // Minimum and Maximum are set to the range of valid UDP port numbers.
            config.Items.Add(new ConfigItemInteger("Port", "port", "The port of the RADIUS server", false) { Minimum = 1, Maximum = 65535 });
            config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "The time after which a request to the RADIUS server will time out", false));
            config.Items.Add(new ConfigItem("NAS IP Address", "nasip", "The IP address of the NAS (Network Access Server)", false));
            config.Items.Add(new ConfigItem("NAS Identifier", "nasident", "The identifier of the NAS (Network Access Server)", false));

            // On a parse failure, the message from parseArguments is printed through Error and
            // nothing is sent.
            if (!config.parseArguments(args, out string parseError))
            {
                Error(parseError);

                return;
            }

            string host = config["Host"] as string;
            string username = config["Username"] as string;
            string password = config["Password"] as string;
            string sharedSecret = config["Shared Secret"] as string;
            // Port falls back to 1812 and timeout to 3000 when not given; the casts assume the
            // integer items hold boxed ints.
            int port = config["Port"] == null ? 1812 : (int)config["Port"];
            int timeout = config["Timeout"] == null ? 3000 : (int)config["Timeout"];

            string nasIp = config["NAS IP Address"] as string;
            string nasIdentifier = config["NAS Identifier"] as string;

            // The port is at least 1 after parsing, so the uint cast keeps its value; 1813, the
            // standard accounting port, is passed as a fixed value.
            var client = new RadiusClient(host, sharedSecret, timeout, (uint)port, 1813);
            // The packet is built before the NAS checks, so a NAS error still creates a packet,
            // but it is never sent.
            var authPacket = client.Authenticate(username, password);

            // Exactly one of nasip and nasident must be set; an empty string counts as not set.
            if (string.IsNullOrEmpty(nasIp) && string.IsNullOrEmpty(nasIdentifier))
            {
                Error(EITHER_NAS_IP_OR_NAS_IDENT_REQUIRED);

                return;
            }
            else if (!string.IsNullOrEmpty(nasIp) && !string.IsNullOrEmpty(nasIdentifier))
            {
                Error(BOTH_NAS_IP_AND_NAS_IDENT_SPECIFIED);

                return;
            }
            else if (!string.IsNullOrEmpty(nasIp))
            {
                if (!AppendNasIp(authPacket, nasIp))
                {
                    Error(ERROR_INVALID_NAS_IP_ADDRESS);

                    return;
                }
            }
            else if (!string.IsNullOrEmpty(nasIdentifier))
            {
                AppendNasIdentifier(authPacket, nasIdentifier);
            }


            // Result blocks on the asynchronous send; a null response is reported as the server
            // not responding.
            var response = client.SendAndReceivePacket(authPacket, 3).Result;

            if (response == null)
            {
                Error(TRANSMISSION_FAILED);

                return;
            }

            switch (response.PacketType)
            {
                // Only Accept is authenticated; Challenge, Reject and other codes are reported
                // without checking the response authenticator.
                case RadiusCode.ACCESS_ACCEPT:
                    if (!ValidateResponseAuthenticator(sharedSecret, authPacket, response))
                    {
                        Error(INVALID_RESPONSE_AUTHENTICATOR);

                        return;
                    }

                    Accepted();

                    break;
                case RadiusCode.ACCESS_CHALLENGE:
                    Challenge();

                    break;
                case RadiusCode.ACCESS_REJECT:
                    Rejected();

                    break;
                default:
                    Default(response.PacketType);

                    break;
            }
        }

        private static void Accepted()
        {
            // Result 0 carries the Accept code and Result 1 carries the elapsed milliseconds,
            // truncated to int.
            var telbeto = new Telbeto(MSG_OK)
            {
                Results =
                {
                    new Result(0, (int) RadiusCode.ACCESS_ACCEPT),
                    new Result(1, (int) DateTime.UtcNow.Subtract(Time).TotalMilliseconds)
                }
            };

            Console.WriteLine(telbeto);
        }

        private static void Rejected()
        {
            var telbeto = new Telbeto(MSG_ERROR)
            {
                Results =
                {
                    new Result(0, (int) RadiusCode.ACCESS_REJECT),
                    new Result(1, (int) DateTime.UtcNow.Subtract(Time).TotalMilliseconds)
                }
            };

            Console.WriteLine(telbeto);
        }

        private static void Challenge()
        {
            var telbeto = new Telbeto(MSG_ERROR_ACCESS_CHALLENGE)
            {
                Results =
                {
                    new Result(0, (int) RadiusCode.ACCESS_CHALLENGE),
                    new Result(1, (int) DateTime.UtcNow.Subtract(Time).TotalMilliseconds)
                }
            };

            Console.WriteLine(telbeto);
        }

        /// <summary>
        /// Reports any other code by its numeric value and passes true as the second Telbeto
        /// argument, as Error does.
        /// </summary>
        private static void Default(RadiusCode radiusCode)
        {
            var telbeto = new Telbeto(MSG_ERROR_UNEXPECTED_CODE, true)
            {
                Results =
                {
                    new Result(0, (int) radiusCode),
                    new Result(1, (int) DateTime.UtcNow.Subtract(Time).TotalMilliseconds)
                }
            };

            Console.WriteLine(telbeto);

        }

        /// <summary>
        /// Prefixes the text with "Error - " and attaches no results.
        /// </summary>
        private static void Error(string p)
        {
            var telbeto = new Telbeto(MSG_ERROR_APPEND + p, true);

            Console.WriteLine(telbeto);
        }

        /// <summary>
        /// Rebuilds the input for the response authenticator check: code, identifier and length,
        /// then the request authenticator, then the attributes, then the secret. For example, a
        /// 20-byte response with no attributes and a 6-character secret gives a 26-byte buffer:
        /// bytes 4 to 19 are replaced by the 16-byte request authenticator and bytes 20 to 25 hold
        /// the secret.
        /// </summary>
        private static bool ValidateResponseAuthenticator(string sharedSecret, RadiusPacket authPacket, RadiusPacket response)
        {
            // The buffer is sized by the secret's character count because AppendSharedSecret
            // writes one byte per character.
            var tmp = new byte[response.RawData.Length + sharedSecret.Length];
            Array.Copy(response.RawData, tmp, response.RawData.Length);

            // Offset 4 skips the code byte, the identifier byte and the two length bytes, which
            // stay as received.
            Array.Copy(authPacket.Authenticator, 0, tmp, 4, authPacket.Authenticator.Length);

            AppendSharedSecret(tmp, response.RawData.Length, sharedSecret);

            using (var md5 = MD5.Create())
            {
                return md5.ComputeHash(tmp).SequenceEqual(response.Authenticator);
            }
        }

        private static void AppendNasIdentifier(RadiusPacket authPacket, string nasIdentifier)
        {
            // ASCII encoding replaces each non-ASCII character with '?'.
            authPacket.SetAttribute(new RadiusAttribute(RadiusAttributeType.NAS_IDENTIFIER, System.Text.Encoding.ASCII.GetBytes(nasIdentifier)));
        }

        private static bool AppendNasIp(RadiusPacket authPacket, string nasIp)
        {
            var bytes = new byte[4];
            int i = 0;
            var split = nasIp.Split('.');

            if (split.Length != 4)
                return false;

            foreach (string s in split)
            {
                byte val = default;

                if (!byte.TryParse(s, out val))
                    return false;
                else
                    bytes[i++] = val;
            }

            authPacket.SetAttribute(new RadiusAttribute(RadiusAttributeType.NAS_IP_ADDRESS, bytes));

            return true;
        }

        /// <summary>
        /// Keeps only the low 8 bits of each character, and the caller must have reserved
        /// secret.Length bytes after offset.
        /// </summary>
        private static void AppendSharedSecret(byte[] buffer, int offset, string secret)
        {
            for (int i = 0; i < secret.Length; i++)
            {
                buffer[offset + i] = (byte)secret[i];
            }
        }
    }
}
