namespace App.Impersonation
{
    using CustomSensors;

    /// <summary>
    /// The result XML of this build (readable twin: 065's 22-argument ReportWriter). The channels
    /// are written through 051's XMLReturn (the &lt;telbeto&gt; result XML): ReportUnit, ReportMode,
    /// ReportFlag and ReportScope take the values of its unit, volume, speed and time enums.
    /// </summary>
    internal sealed class TaskReporter
    {
        internal enum ReportUnit
        {
            TimeSeconds = XMLReturn.eUnit.TimeSeconds,
            Count = XMLReturn.eUnit.Count
        }

        internal enum ReportMode
        {
            notset = XMLReturn.eVolumeSize.notset
        }

        internal enum ReportFlag
        {
            notset = XMLReturn.eSpeedSize.notset
        }

        internal enum ReportScope
        {
            notset = XMLReturn.eSpeedTime.notset
        }

        internal enum ReportPosition
        {
            Absolute,
            Difference
        }

        internal enum ReportColor
        {
            on
        }

        internal enum ReportAlignment
        {
            debug
        }

        internal enum ReportStyle
        {
            none
        }

        internal enum ReportPriority
        {
            NotSet
        }

        internal enum ReportLevel
        {
            key
        }

        private readonly ResultWriter writer;
        private readonly XMLReturn result = new XMLReturn();

        internal TaskReporter(ResultWriter writer)
        {
            this.writer = writer;
        }

        /// <summary>
        /// Adds a channel. The arguments after speedTime (mode, display and source fields) are the
        /// defaults in every call of this build and are not written.
        /// </summary>
        internal void AddEntry(string name, string value, bool isInteger, ReportUnit unit, string customUnit, ReportMode volumeSize, ReportFlag speedSize, ReportScope speedTime, ReportPosition mode, ReportColor color, ReportAlignment alignment, ReportStyle style, ReportPriority resetMode, string label, int priority, ReportLevel level, string sourceId, string sourceType, string sourceGroup, string sourceName, string tag, string description)
        {
            result.AddValue(name, value, isInteger, (XMLReturn.eUnit)unit, customUnit, (XMLReturn.eVolumeSize)volumeSize, (XMLReturn.eSpeedSize)speedSize, (XMLReturn.eSpeedTime)speedTime);
        }

        /// <summary>Sets the result's text.</summary>
        internal void SetStatus(string text)
        {
            result.SetText(text);
        }

        /// <summary>Prints the result XML and ends the process (exit code 0).</summary>
        internal void WriteAndExit()
        {
            result.WriteValues();
        }
    }
}
