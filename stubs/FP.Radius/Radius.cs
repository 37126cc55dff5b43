// Stand-in for the FP.Radius RADIUS client library (not served by NuGet): a small RFC 2865
// client over UDP with the members that 083_RadiusSensorV2 calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace FP.Radius
{
    public enum RadiusCode : byte
    {
        ACCESS_REQUEST = 1, ACCESS_ACCEPT = 2, ACCESS_REJECT = 3, ACCESS_CHALLENGE = 11
    }

    public enum RadiusAttributeType : byte
    {
        USER_NAME = 1, USER_PASSWORD = 2, NAS_IP_ADDRESS = 4, NAS_IDENTIFIER = 32
    }

    public class RadiusAttribute
    {
        internal RadiusAttributeType Type { get; }
        internal byte[] Value { get; }

        public RadiusAttribute(RadiusAttributeType type, byte[] value)
        {
            Type = type;
            Value = value;
        }
    }

    public class RadiusPacket
    {
        public RadiusCode PacketType { get; private set; }
        internal byte Identifier { get; private set; }
        public byte[] Authenticator { get; private set; }
        internal List<RadiusAttribute> Attributes { get; } = new List<RadiusAttribute>();
        /// <summary>The packet as sent or received: code, identifier, length, authenticator, attributes.</summary>
        public byte[] RawData { get; private set; }

        internal RadiusPacket(RadiusCode type, byte identifier, byte[] authenticator)
        {
            PacketType = type;
            Identifier = identifier;
            Authenticator = authenticator;
            Build();
        }

        /// <summary>Adds the attribute, replacing one of the same type, and rebuilds RawData.</summary>
        public void SetAttribute(RadiusAttribute attribute)
        {
            Attributes.RemoveAll(a => a.Type == attribute.Type);
            Attributes.Add(attribute);
            Build();
        }

        private void Build()
        {
            var raw = new List<byte> { (byte)PacketType, Identifier, 0, 0 };
            raw.AddRange(Authenticator);
            foreach (var a in Attributes)
            {
                raw.Add((byte)a.Type);
                raw.Add((byte)(a.Value.Length + 2));
                raw.AddRange(a.Value);
            }
            raw[2] = (byte)(raw.Count >> 8);
            raw[3] = (byte)raw.Count;
            RawData = raw.ToArray();
        }

        /// <summary>Reads a received packet; null when it is shorter than a header or than its length field.</summary>
        internal static RadiusPacket Parse(byte[] data)
        {
            if (data.Length < 20)
                return null;
            int length = (data[2] << 8) | data[3];
            if (length < 20 || length > data.Length)
                return null;
            var packet = new RadiusPacket((RadiusCode)data[0], data[1], data.Skip(4).Take(16).ToArray());
            for (int i = 20; i + 2 <= length && data[i + 1] >= 2; i += data[i + 1])
                packet.Attributes.Add(new RadiusAttribute((RadiusAttributeType)data[i], data.Skip(i + 2).Take(data[i + 1] - 2).ToArray()));
            packet.RawData = data.Take(length).ToArray();
            return packet;
        }
    }

    public class RadiusClient
    {
        private readonly string _host;
        private readonly byte[] _secret;
        private readonly int _timeout;
        private readonly uint _authPort;
        private static readonly RandomNumberGenerator Rng = RandomNumberGenerator.Create();

        public RadiusClient(string host, string sharedSecret, int timeout, uint authPort, uint acctPort)
        {
            _host = host;
            _secret = Encoding.ASCII.GetBytes(sharedSecret);
            _timeout = timeout;
            _authPort = authPort;
        }

        /// <summary>Builds a PAP Access-Request with a random request authenticator (RFC 2865 5.2).</summary>
        public RadiusPacket Authenticate(string username, string password)
        {
            var id = new byte[1];
            var authenticator = new byte[16];
            Rng.GetBytes(id);
            Rng.GetBytes(authenticator);
            var packet = new RadiusPacket(RadiusCode.ACCESS_REQUEST, id[0], authenticator);
            packet.SetAttribute(new RadiusAttribute(RadiusAttributeType.USER_NAME, Encoding.UTF8.GetBytes(username)));
            packet.SetAttribute(new RadiusAttribute(RadiusAttributeType.USER_PASSWORD, EncryptPassword(Encoding.UTF8.GetBytes(password), authenticator)));
            return packet;
        }

        private byte[] EncryptPassword(byte[] password, byte[] authenticator)
        {
            var padded = new byte[Math.Max(16, (password.Length + 15) / 16 * 16)];
            Array.Copy(password, padded, password.Length);
            var last = authenticator;
            using (var md5 = MD5.Create())
            {
                for (int block = 0; block < padded.Length; block += 16)
                {
                    var b = md5.ComputeHash(_secret.Concat(last).ToArray());
                    for (int i = 0; i < 16; i++)
                        padded[block + i] ^= b[i];
                    last = padded.Skip(block).Take(16).ToArray();
                }
            }
            return padded;
        }

        /// <summary>
        /// Sends the packet up to retries times, waiting the timeout for a reply with the same
        /// identifier each time; null when none came. Only Access-Requests are sent, to the
        /// authentication port.
        /// </summary>
        public Task<RadiusPacket> SendAndReceivePacket(RadiusPacket packet, int retries = 3)
        {
            return Task.Run(() =>
            {
                var address = Dns.GetHostAddresses(_host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
                using (var udp = new UdpClient(AddressFamily.InterNetwork))
                {
                    udp.Client.ReceiveTimeout = _timeout;
                    var endpoint = new IPEndPoint(address, (int)_authPort);
                    for (int attempt = 0; attempt < Math.Max(1, retries); attempt++)
                    {
                        try
                        {
                            udp.Send(packet.RawData, packet.RawData.Length, endpoint);
                            var from = new IPEndPoint(IPAddress.Any, 0);
                            var reply = RadiusPacket.Parse(udp.Receive(ref from));
                            if (reply != null && reply.Identifier == packet.Identifier)
                                return reply;
                        }
                        catch (SocketException)
                        {
                        }
                    }
                }
                return null;
            });
        }
    }
}
