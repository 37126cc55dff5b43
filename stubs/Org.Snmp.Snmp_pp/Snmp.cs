// Stands in for the SNMP++ .NET wrapper (Org.Snmp.Snmp_pp), which no registry serves: the session,
// target and PDU types that 028_CydaRa calls, sending real BER-encoded SNMP requests over UDP.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Org.Snmp.Snmp_pp
{
    public enum SnmpVersion { VER1 = 0, VER2c = 1 }

    public enum PduType { Get = 0xA0, GetNext = 0xA1, Response = 0xA2 }

    public class SnmpException : Exception
    {
        public SnmpException(string message) : base(message) { }
    }

    /// <summary>An agent's UDP address; "host/port" (SNMP++ address syntax) carries its own port,
    /// which then wins over the port argument.</summary>
    public class UdpAddress
    {
        public UdpAddress(string address, int port)
        {
            int slash = address.LastIndexOf('/');
            if (slash > 0)
            {
                port = int.Parse(address.Substring(slash + 1));
                address = address.Substring(0, slash);
            }
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip))
            {
                ip = Dns.GetHostAddresses(address)[0];
            }
            EndPoint = new IPEndPoint(ip, port);
        }

        public IPEndPoint EndPoint { get; private set; }

        public override string ToString() { return EndPoint.Address + "/" + EndPoint.Port; }
    }

    public abstract class SnmpTarget
    {
        public static int DefaultRetries = 1;
        public static int DefaultTimeout = 1000;

        protected SnmpTarget(UdpAddress address, SnmpVersion version)
        {
            Address = address;
            Version = version;
            Retries = DefaultRetries;
            Timeout = DefaultTimeout;
        }

        public UdpAddress Address { get; private set; }
        public SnmpVersion Version { get; private set; }
        public int Retries { get; set; }
        /// <summary>Milliseconds to wait for each reply.</summary>
        public int Timeout { get; set; }
        internal abstract string Community(PduType type);
    }

    /// <summary>Community-based target (SNMPv1/v2c).</summary>
    public class CTarget : SnmpTarget
    {
        public CTarget(UdpAddress address, SnmpVersion version, string readCommunity, string writeCommunity)
            : base(address, version)
        {
            ReadCommunity = readCommunity;
            WriteCommunity = writeCommunity;
        }

        public string ReadCommunity { get; private set; }
        public string WriteCommunity { get; private set; }

        internal override string Community(PduType type) { return ReadCommunity; }
    }

    public class Vb
    {
        public Vb(Oid oid) : this(oid, new Null()) { }

        public Vb(Oid oid, SnmpSyntax value)
        {
            Oid = oid;
            Value = value;
        }

        public Oid Oid { get; private set; }
        public SnmpSyntax Value { get; private set; }
    }

    public class Pdu
    {
        private readonly List<Vb> vbs = new List<Vb>();

        public Pdu(PduType type, Vb vb)
        {
            Type = type;
            vbs.Add(vb);
        }

        internal Pdu(PduType type, int requestId, int errorStatus, int errorIndex, List<Vb> list)
        {
            Type = type;
            RequestId = requestId;
            ErrorStatus = errorStatus;
            ErrorIndex = errorIndex;
            vbs = list;
        }

        public PduType Type { get; private set; }
        public int RequestId { get; internal set; }
        public int ErrorStatus { get; private set; }
        public int ErrorIndex { get; private set; }
        public int Count { get { return vbs.Count; } }
        public Vb this[int index] { get { return vbs[index]; } }

        /// <summary>A request of the same type that carries the given binding instead.</summary>
        public Pdu Clone(Vb vb)
        {
            return new Pdu(Type, vb);
        }

        internal IEnumerable<Vb> Vbs { get { return vbs; } }
    }

    /// <summary>A session: each Invoke sends one request and waits for its response, with the
    /// target's timeout and retries.</summary>
    public class Snmp : IDisposable
    {
        private static int nextRequestId = Environment.TickCount & 0x7FFFFFF;
        private readonly UdpClient udp;

        public Snmp(bool ipv6)
        {
            udp = new UdpClient(ipv6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork);
        }

        public Pdu Invoke(Pdu pdu, SnmpTarget target)
        {
            pdu.RequestId = System.Threading.Interlocked.Increment(ref nextRequestId);
            byte[] request = Ber.EncodeMessage((int)target.Version, target.Community(pdu.Type), pdu);
            for (int attempt = 0; attempt <= target.Retries; attempt++)
            {
                udp.Send(request, request.Length, target.Address.EndPoint);
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(target.Timeout);
                while (DateTime.UtcNow < deadline)
                {
                    udp.Client.ReceiveTimeout = Math.Max(1, (int)(deadline - DateTime.UtcNow).TotalMilliseconds);
                    IPEndPoint from = null;
                    byte[] reply;
                    try
                    {
                        reply = udp.Receive(ref from);
                    }
                    catch (SocketException e)
                    {
                        if (e.SocketErrorCode == SocketError.TimedOut) break;
                        throw new SnmpException("SNMP request failed: " + e.Message);
                    }
                    Pdu response = Ber.DecodeMessage(reply);
                    if (response == null || response.RequestId != pdu.RequestId) continue;
                    if (response.ErrorStatus != 0)
                    {
                        throw new SnmpException("SNMP error status " + response.ErrorStatus + " at index " + response.ErrorIndex);
                    }
                    return response;
                }
            }
            throw new SnmpException("SNMP request timed out");
        }

        public void Dispose()
        {
            udp.Close();
        }
    }
}
