namespace CustomSensors.Bootstrap
{
    internal sealed partial class ReportWriter
    {
        // The value set of the result writers' scale enums: the default member, which writes no
        // element, is 0; the member that is written, where there is one, is 1.

        /// <summary>
        /// Written as its number into decimalmode. Default suppresses the element.
        /// </summary>
        public enum DecimalMode
        {
            Default = 0
        }

        /// <summary>
        /// Written as its number into volumesize. One suppresses the element.
        /// </summary>
        public enum VolumeFactor
        {
            One = 0
        }

        /// <summary>
        /// Written as its number into speedsize, only for One.
        /// </summary>
        public enum SpeedFactor
        {
            None = 0,
            One = 1
        }
    }
}
