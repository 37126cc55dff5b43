namespace EmbeddedAssemblyLoader
{
    // Writer enums whose values are not in the tree, numbered as in every part: the same roles as
    // 065's PrecisionLevel, RoundingLevel and InvertMode, whose writer uses the default member
    // first.
    internal sealed partial class ReportWriter
    {
        public enum ChartStyle
        {
            One
        }

        public enum LayoutMode
        {
            One
        }

        public enum GroupMode
        {
            None,
            Average
        }
    }
}
