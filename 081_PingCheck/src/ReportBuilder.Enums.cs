namespace PingCheck
{
    // Writer enums whose values are not in the tree, numbered as in every part:
    // the same roles as 065's PrecisionLevel, RoundingLevel and InvertMode, whose writer uses the
    // default member first.
    internal sealed partial class ReportBuilder
    {
        public enum ValueStyle
        {
            Standard
        }

        public enum ValueMode
        {
            Standard
        }

        public enum ValueVisibility
        {
            Hidden,
            Visible
        }
    }
}
