namespace SnapDrive.Pelnetia.Common.Configuration
{
    using System;

    /// <summary>
    /// IConfigSetting
    /// </summary>
    public interface IConfigSetting
    {
        /// <summary>
        /// Gets lastError
        /// </summary>
        Exception LastError { get; }

        /// <summary>
        /// Gets a value indicating whether IsFailed
        /// </summary>
        bool IsFailed { get; }

        /// <summary>
        /// IsValid returns a valid boolean value
        /// </summary>
        /// <param name="description">status message</param>
        /// <returns>must be true</returns>
        bool IsValid(out string description);
    }
}
