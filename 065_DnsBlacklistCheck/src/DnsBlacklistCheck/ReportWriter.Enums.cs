namespace DnsBlacklistCheck
{
    // Writer enums whose values are not in the tree. One value set for every part: members are
    // numbered from 0 in the order this writer first uses them; members it never names follow in
    // alphabetical order. Precision, rounding and inversion are written into the XML as these ints.
    internal sealed partial class ReportWriter
    {
        public enum PrecisionLevel
        {
            low
        }

        public enum RoundingLevel
        {
            low
        }

        public enum InvertMode
        {
            critical,
            warning
        }

        public enum CategoryAlignment
        {
            left,
            center
        }
    }
}
