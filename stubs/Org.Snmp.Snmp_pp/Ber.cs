// Stands in for the SNMP++ library's message coding (Org.Snmp.Snmp_pp): BER encoding and decoding
// of SNMPv1/v2c messages (RFC 1157 / RFC 3416 layout).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Org.Snmp.Snmp_pp
{
    internal static class Ber
    {
        public static byte[] EncodeMessage(int version, string community, Pdu pdu)
        {
            byte[] list = Concat(pdu.Vbs.Select(vb => Tlv(0x30, Concat(Tlv(0x06, EncodeOid(vb.Oid)), EncodeValue(vb.Value)))).ToArray());
            byte[] body = Concat(Tlv(0x02, EncodeInt(pdu.RequestId)), Tlv(0x02, EncodeInt(0)), Tlv(0x02, EncodeInt(0)), Tlv(0x30, list));
            return Tlv(0x30, Concat(Tlv(0x02, EncodeInt(version)), Tlv(0x04, Encoding.UTF8.GetBytes(community)), Tlv((byte)pdu.Type, body)));
        }

        /// <summary>Null when the datagram is not a response message.</summary>
        public static Pdu DecodeMessage(byte[] data)
        {
            byte tag;
            int pos = 0, p = 0;
            byte[] msg = ReadTlv(data, ref pos, out tag);
            if (tag != 0x30) return null;
            ReadTlv(msg, ref p, out tag);
            ReadTlv(msg, ref p, out tag);
            byte[] pdu = ReadTlv(msg, ref p, out tag);
            if (tag != (byte)PduType.Response) return null;
            p = 0;
            int requestId = (int)DecodeInt(ReadTlv(pdu, ref p, out tag), true);
            int errorStatus = (int)DecodeInt(ReadTlv(pdu, ref p, out tag), true);
            int errorIndex = (int)DecodeInt(ReadTlv(pdu, ref p, out tag), true);
            byte[] list = ReadTlv(pdu, ref p, out tag);
            var vbs = new List<Vb>();
            for (int q = 0; q < list.Length;)
            {
                byte[] vb = ReadTlv(list, ref q, out tag);
                int r = 0;
                Oid oid = DecodeOid(ReadTlv(vb, ref r, out tag));
                byte[] value = ReadTlv(vb, ref r, out tag);
                vbs.Add(new Vb(oid, DecodeValue(tag, value)));
            }
            return new Pdu(PduType.Response, requestId, errorStatus, errorIndex, vbs);
        }

        private static SnmpSyntax DecodeValue(byte tag, byte[] v)
        {
            switch (tag)
            {
                case 0x02: return new Number(SmiSyntax.Integer32, DecodeInt(v, true));
                case 0x04: return new OctetString(SmiSyntax.OctetString, v);
                case 0x05: return new Null();
                case 0x06: return DecodeOid(v);
                case 0x40: return new OctetString(SmiSyntax.IpAddress, v);
                case 0x41: return new Number(SmiSyntax.Counter32, DecodeInt(v, false));
                case 0x42: return new Number(SmiSyntax.Gauge32, DecodeInt(v, false));
                case 0x43: return new Number(SmiSyntax.TimeTicks, DecodeInt(v, false));
                case 0x46: return new Number(SmiSyntax.Counter64, DecodeInt(v, false));
                case 0x80: return new Null(SmiSyntax.NoSuchObject);
                case 0x81: return new Null(SmiSyntax.NoSuchInstance);
                case 0x82: return new Null(SmiSyntax.EndOfMibView);
                default: return new OctetString(SmiSyntax.Opaque, v);
            }
        }

        private static byte[] ReadTlv(byte[] d, ref int p, out byte tag)
        {
            tag = d[p++];
            int len = d[p++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                len = 0;
                for (int i = 0; i < n; i++) len = (len << 8) | d[p++];
            }
            byte[] v = new byte[len];
            Array.Copy(d, p, v, 0, len);
            p += len;
            return v;
        }

        private static long DecodeInt(byte[] b, bool signed)
        {
            long v = signed && b.Length > 0 && (b[0] & 0x80) != 0 ? -1 : 0;
            foreach (byte x in b) v = (v << 8) | x;
            return v;
        }

        private static Oid DecodeOid(byte[] b)
        {
            var parts = new List<uint>();
            uint sub = 0;
            foreach (byte x in b)
            {
                sub = (sub << 7) | (uint)(x & 0x7F);
                if ((x & 0x80) != 0) continue;
                if (parts.Count == 0)
                {
                    parts.Add(Math.Min(sub / 40, 2));
                    parts.Add(sub - parts[0] * 40);
                }
                else parts.Add(sub);
                sub = 0;
            }
            return new Oid(parts.ToArray());
        }

        private static byte[] EncodeInt(long v)
        {
            var bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)v);
                v >>= 8;
            } while (!((v == 0 && (bytes[0] & 0x80) == 0) || (v == -1 && (bytes[0] & 0x80) != 0)));
            return bytes.ToArray();
        }

        private static byte[] EncodeOid(Oid oid)
        {
            var s = new MemoryStream();
            uint[] p = oid.Parts;
            var subs = new[] { p[0] * 40 + (p.Length > 1 ? p[1] : 0) }.Concat(p.Skip(2));
            foreach (uint sub in subs)
            {
                var b = new List<byte> { (byte)(sub & 0x7F) };
                for (uint rest = sub >> 7; rest != 0; rest >>= 7) b.Insert(0, (byte)(0x80 | (rest & 0x7F)));
                s.Write(b.ToArray(), 0, b.Count);
            }
            return s.ToArray();
        }

        /// <summary>Requests carry only Null values (Get/GetNext).</summary>
        private static byte[] EncodeValue(SnmpSyntax value)
        {
            if (!(value is Null)) throw new NotSupportedException("Only null values are sent: " + value.SmiSyntax);
            return new byte[] { 0x05, 0x00 };
        }

        private static byte[] Tlv(byte tag, byte[] v)
        {
            var s = new MemoryStream();
            s.WriteByte(tag);
            if (v.Length >= 0x100) { s.WriteByte(0x82); s.WriteByte((byte)(v.Length >> 8)); }
            else if (v.Length >= 0x80) s.WriteByte(0x81);
            s.WriteByte((byte)v.Length);
            s.Write(v, 0, v.Length);
            return s.ToArray();
        }

        private static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(x => x).ToArray();
        }
    }
}
