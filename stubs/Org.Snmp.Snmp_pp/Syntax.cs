// Stands in for the SNMP++ .NET wrapper's value types (Org.Snmp.Snmp_pp): the SMI syntaxes an
// agent returns, each decoded from BER and shown as text the way snmpwalk-style tools show it.
using System;
using System.Linq;
using System.Text;

namespace Org.Snmp.Snmp_pp
{
    public enum SmiSyntax
    {
        Null, Integer32, OctetString, ObjectIdentifier, IpAddress, Counter32, Gauge32, TimeTicks,
        Opaque, Counter64, NoSuchObject, NoSuchInstance, EndOfMibView
    }

    public abstract class SnmpSyntax
    {
        public abstract SmiSyntax SmiSyntax { get; }
    }

    public class Null : SnmpSyntax
    {
        private readonly SmiSyntax syntax;
        public Null() : this(SmiSyntax.Null) { }
        internal Null(SmiSyntax syntax) { this.syntax = syntax; }
        public override SmiSyntax SmiSyntax { get { return syntax; } }
        public override string ToString() { return syntax == SmiSyntax.Null ? "" : syntax.ToString(); }
    }

    /// <summary>Integer32, Counter32, Gauge32, TimeTicks and Counter64 values.</summary>
    public class Number : SnmpSyntax
    {
        private readonly SmiSyntax syntax;
        internal Number(SmiSyntax syntax, long value) { this.syntax = syntax; Value = value; }
        public long Value { get; private set; }
        public override SmiSyntax SmiSyntax { get { return syntax; } }
        public override string ToString() { return Value.ToString(); }
    }

    /// <summary>Octet strings (and Opaque, IpAddress); ToString maps each octet to the char of
    /// the same code (ISO-8859-1).</summary>
    public class OctetString : SnmpSyntax
    {
        private readonly SmiSyntax syntax;
        internal OctetString(SmiSyntax syntax, byte[] value) { this.syntax = syntax; Value = value; }
        public byte[] Value { get; private set; }
        public override SmiSyntax SmiSyntax { get { return syntax; } }
        public override string ToString()
        {
            return syntax == SmiSyntax.IpAddress ? string.Join(".", Value) : Encoding.GetEncoding(28591).GetString(Value);
        }
    }

    public class Oid : SnmpSyntax
    {
        internal readonly uint[] Parts;

        public Oid(string dotted)
        {
            Parts = dotted.Trim('.').Split('.').Select(uint.Parse).ToArray();
        }

        internal Oid(uint[] parts) { Parts = parts; }

        public override SmiSyntax SmiSyntax { get { return SmiSyntax.ObjectIdentifier; } }

        /// <summary>True when this OID lies in the subtree rooted at prefix (or equals it).</summary>
        public bool StartsWith(Oid prefix)
        {
            return prefix.Parts.Length <= Parts.Length && prefix.Parts.SequenceEqual(Parts.Take(prefix.Parts.Length));
        }

        public override string ToString() { return string.Join(".", Parts); }
    }
}
