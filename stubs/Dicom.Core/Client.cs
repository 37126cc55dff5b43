// Stand-in for the network client (namespace Dicom.Network) of the DICOM toolkit that 003/038/044/058
// are written against (not served by NuGet): a DICOM upper layer (PS3.8) association over TCP
// (A-ASSOCIATE, P-DATA-TF, A-RELEASE, A-ABORT) that sends the queued requests one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Dicom.Log;

namespace Dicom.Network
{
    public class DicomAssociationRejectedException : Exception
    {
        internal DicomAssociationRejectedException(int result, int source, int reason)
            : base($"Association rejected: result {result}, source {source}, reason {reason}")
        {
        }
    }

    public class DicomClient
    {
        private const string ApplicationContext = "1.2.840.10008.3.1.1.1";
        private const string ImplementationClassUID = "2.25.321682622870706150128550637574286036482";
        private const int OwnMaxPduLength = 16384;

        private readonly List<DicomRequest> _requests = new List<DicomRequest>();
        private int? _asyncInvoked;
        private int _asyncPerformed;
        private ushort _messageId;
        private TcpClient _tcp;
        private Stream _stream;

        public DicomClient()
        {
            Logger = LogManager.GetLogger("Dicom.Network");
        }

        public Logger Logger { get; set; }

        /// <summary>Asks for an asynchronous operations window (0 = unlimited) in the association.</summary>
        public void NegotiateAsyncOps(int invoked = 0, int performed = 0)
        {
            _asyncInvoked = invoked;
            _asyncPerformed = performed;
        }

        public void AddRequest(DicomRequest request) => _requests.Add(request);

        /// <summary>
        /// Opens one association, sends every queued request and waits for its final response,
        /// then releases. Faults with the socket error, a rejection or an abort by the peer.
        /// </summary>
        public Task SendAsync(string host, int port, bool useTls, string callingAe, string calledAe)
        {
            var requests = _requests.ToList();
            _requests.Clear();
            return Task.Run(() => Send(requests, host, port, useTls, callingAe, calledAe));
        }

        /// <summary>Sends an A-ABORT and closes the connection.</summary>
        public void Abort()
        {
            try
            {
                WritePdu(0x07, new byte[4]);
            }
            catch (Exception)
            {
                // The connection may already be gone.
            }
            _tcp?.Close();
        }

        private void Send(List<DicomRequest> requests, string host, int port, bool useTls, string callingAe, string calledAe)
        {
            using (_tcp = new TcpClient())
            {
                Logger.Info("Connecting to {host}:{port} as {calling} -> {called}", host, port, callingAe, calledAe);
                _tcp.Connect(host, port);
                _stream = _tcp.GetStream();
                if (useTls)
                {
                    var ssl = new SslStream(_stream);
                    ssl.AuthenticateAsClient(host);
                    _stream = ssl;
                }
                // Presentation contexts: one per abstract syntax and offered transfer syntaxes, odd ids.
                var contexts = requests.Select(r => Tuple.Create(r.SOPClassUID, string.Join("|", r.TransferSyntaxes)))
                    .Distinct().ToList();
                var accepted = new Dictionary<int, string>();
                var peerMaxPdu = Associate(contexts, callingAe, calledAe, accepted);
                foreach (var request in requests)
                {
                    var id = contexts.IndexOf(Tuple.Create(request.SOPClassUID, string.Join("|", request.TransferSyntaxes))) * 2 + 1;
                    if (!accepted.TryGetValue(id, out var transferSyntax))
                    {
                        Logger.Error("No accepted presentation context for {uid}", request.SOPClassUID);
                        var failure = new DicomDataset().Add(DicomRequest.Status, BitConverter.GetBytes(DicomStatus.SOPClassNotSupported.Code));
                        request.PostResponse(failure, null);
                        continue;
                    }
                    var explicitVR = transferSyntax != DicomRequest.ImplicitVRLittleEndian;
                    var command = request.CreateCommand(++_messageId);
                    Logger.Debug("Sending request {command:X4}, message id {id}", request.Command, _messageId);
                    SendPData(id, command.Encode(false), true, peerMaxPdu);
                    if (request.HasDataset) SendPData(id, request.EncodeDataset(transferSyntax), false, peerMaxPdu);
                    DicomResponse response;
                    do
                    {
                        var message = ReceiveMessage();
                        var dataset = message.Item2 == null ? null : DicomDataset.Decode(message.Item2, explicitVR);
                        response = request.PostResponse(message.Item1, dataset);
                        Logger.Debug("Received response: {status}", response.Status);
                    } while (response.Status.State == DicomState.Pending);
                }
                WritePdu(0x05, new byte[4]);
                var reply = ReadPdu();
                Logger.Info(reply.Item1 == 0x06 ? "Association released" : "Release answered with PDU type {type}", reply.Item1);
            }
        }

        /// <summary>Sends A-ASSOCIATE-RQ; fills the accepted contexts and returns the peer's max PDU length.</summary>
        private int Associate(List<Tuple<string, string>> contexts, string callingAe, string calledAe, Dictionary<int, string> accepted)
        {
            var body = new MemoryStream();
            body.Write(new byte[] { 0, 1, 0, 0 }, 0, 4);
            body.Write(Encoding.ASCII.GetBytes(calledAe.PadRight(16).Substring(0, 16)), 0, 16);
            body.Write(Encoding.ASCII.GetBytes(callingAe.PadRight(16).Substring(0, 16)), 0, 16);
            body.Write(new byte[32], 0, 32);
            WriteItem(body, 0x10, Encoding.ASCII.GetBytes(ApplicationContext));
            for (var i = 0; i < contexts.Count; i++)
            {
                var context = new MemoryStream();
                context.Write(new byte[] { (byte)(i * 2 + 1), 0, 0, 0 }, 0, 4);
                WriteItem(context, 0x30, Encoding.ASCII.GetBytes(contexts[i].Item1));
                foreach (var ts in contexts[i].Item2.Split('|')) WriteItem(context, 0x40, Encoding.ASCII.GetBytes(ts));
                WriteItem(body, 0x20, context.ToArray());
            }
            var user = new MemoryStream();
            WriteItem(user, 0x51, BigEndian(OwnMaxPduLength, 4));
            WriteItem(user, 0x52, Encoding.ASCII.GetBytes(ImplementationClassUID));
            if (_asyncInvoked != null)
                WriteItem(user, 0x53, BigEndian(_asyncInvoked.Value, 2).Concat(BigEndian(_asyncPerformed, 2)).ToArray());
            WriteItem(body, 0x50, user.ToArray());
            WritePdu(0x01, body.ToArray());

            var pdu = ReadPdu();
            var data = pdu.Item2;
            if (pdu.Item1 == 0x03) throw new DicomAssociationRejectedException(data[1], data[2], data[3]);
            if (pdu.Item1 == 0x07) throw new IOException($"Association aborted by peer: source {data[2]}, reason {data[3]}");
            if (pdu.Item1 != 0x02) throw new IOException($"Unexpected PDU type {pdu.Item1} in reply to A-ASSOCIATE-RQ");
            var peerMaxPdu = 0;
            foreach (var item in ReadItems(data, 68))
            {
                if (item.Item1 == 0x21 && item.Item2[2] == 0)
                {
                    accepted[item.Item2[0]] = Encoding.ASCII.GetString(ReadItems(item.Item2, 4).First().Item2).TrimEnd('\0', ' ');
                }
                else if (item.Item1 == 0x50)
                {
                    foreach (var sub in ReadItems(item.Item2, 0))
                    {
                        if (sub.Item1 == 0x51) peerMaxPdu = (int)FromBigEndian(sub.Item2, 0, 4);
                        if (sub.Item1 == 0x53)
                            Logger.Info("Async ops window: invoked {invoked}, performed {performed}",
                                FromBigEndian(sub.Item2, 0, 2), FromBigEndian(sub.Item2, 2, 2));
                    }
                }
            }
            Logger.Info("Association accepted: {count} of {offered} presentation contexts, max PDU {max}",
                accepted.Count, contexts.Count, peerMaxPdu);
            return peerMaxPdu;
        }

        /// <summary>Splits one command or dataset into P-DATA-TF PDUs no longer than the peer takes.</summary>
        private void SendPData(int contextId, byte[] data, bool isCommand, int peerMaxPdu)
        {
            var chunk = (peerMaxPdu == 0 ? OwnMaxPduLength : Math.Min(peerMaxPdu, OwnMaxPduLength)) - 6;
            var offset = 0;
            do
            {
                var length = Math.Min(chunk, data.Length - offset);
                var last = offset + length == data.Length;
                var pdv = BigEndian(length + 2, 4)
                    .Concat(new[] { (byte)contextId, (byte)((isCommand ? 1 : 0) | (last ? 2 : 0)) })
                    .Concat(data.Skip(offset).Take(length)).ToArray();
                WritePdu(0x04, pdv);
                offset += length;
            } while (offset < data.Length);
        }

        /// <summary>Reads P-DATA-TF PDUs up to the last fragment of a response: command and dataset (or null).</summary>
        private Tuple<DicomDataset, byte[]> ReceiveMessage()
        {
            var command = new MemoryStream();
            var dataset = new MemoryStream();
            DicomDataset parsedCommand = null;
            while (true)
            {
                var pdu = ReadPdu();
                if (pdu.Item1 == 0x07) throw new IOException($"Association aborted by peer: source {pdu.Item2[2]}, reason {pdu.Item2[3]}");
                if (pdu.Item1 != 0x04) throw new IOException($"Unexpected PDU type {pdu.Item1} while waiting for a response");
                for (var pos = 0; pos < pdu.Item2.Length;)
                {
                    var length = (int)FromBigEndian(pdu.Item2, pos, 4);
                    var header = pdu.Item2[pos + 5];
                    ((header & 1) != 0 ? command : dataset).Write(pdu.Item2, pos + 6, length - 2);
                    pos += 4 + length;
                    if ((header & 2) == 0) continue;
                    if ((header & 1) != 0)
                    {
                        parsedCommand = DicomDataset.Decode(command.ToArray(), false);
                        var type = BitConverter.ToUInt16(parsedCommand.GetBytes(DicomRequest.CommandDataSetType), 0);
                        if (type == 0x0101) return Tuple.Create(parsedCommand, (byte[])null);
                    }
                    else if (parsedCommand != null)
                    {
                        return Tuple.Create(parsedCommand, dataset.ToArray());
                    }
                }
            }
        }

        private void WritePdu(byte type, byte[] body)
        {
            var pdu = new[] { type, (byte)0 }.Concat(BigEndian(body.Length, 4)).Concat(body).ToArray();
            _stream.Write(pdu, 0, pdu.Length);
        }

        private Tuple<byte, byte[]> ReadPdu()
        {
            var header = ReadExactly(6);
            return Tuple.Create(header[0], ReadExactly((int)FromBigEndian(header, 2, 4)));
        }

        private byte[] ReadExactly(int count)
        {
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                var n = _stream.Read(buffer, read, count - read);
                if (n == 0) throw new IOException("Connection closed by peer");
                read += n;
            }
            return buffer;
        }

        private static void WriteItem(Stream stream, byte type, byte[] value)
        {
            stream.WriteByte(type);
            stream.WriteByte(0);
            stream.Write(BigEndian(value.Length, 2), 0, 2);
            stream.Write(value, 0, value.Length);
        }

        private static IEnumerable<Tuple<byte, byte[]>> ReadItems(byte[] data, int pos)
        {
            while (pos + 4 <= data.Length)
            {
                var length = (int)FromBigEndian(data, pos + 2, 2);
                yield return Tuple.Create(data[pos], data.Skip(pos + 4).Take(length).ToArray());
                pos += 4 + length;
            }
        }

        private static byte[] BigEndian(int value, int size) =>
            Enumerable.Range(0, size).Select(i => (byte)(value >> (8 * (size - 1 - i)))).ToArray();

        private static uint FromBigEndian(byte[] data, int pos, int size) =>
            (uint)Enumerable.Range(0, size).Aggregate(0L, (v, i) => (v << 8) | data[pos + i]);
    }
}
