using System;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// This API specific exception addition to the general purpose Pelnetia generic exception will help identify failures specific to API.
    /// This exception API will generally be applied for to all post crash/hang problems supporrted by field.
    /// PelnetiaException because any failure that needs support should identify with this exception.
    /// </summary>
    public class ConfigurationException : SnapDrive.Pelnetia.Interfaces.PelnetiaException
    {
        /// <summary>
        /// ConfigSettingBase.IsNotAttempted treats only this exact type, wrapping a
        /// ConfigurationNotAttemptedException, as not attempted.
        /// </summary>
        public ConfigurationException(string msg) : base(msg) { }
        public ConfigurationException(string msg, Exception innerException) : base(msg, innerException) { }
    }

    /// <summary>
    /// In case where the error is result of interaction between two libraries where distinguishing the error related to 
    /// this library is of import can be expressed through this propety. For instance an exception that cause a load of 
    /// unity provider in configuration setting propagate back into the configuration setting as a not attempeted 
    /// exception where the API error ocould be wrongly marked as the configuration setting not being attempted by 
    /// business layer.
    /// </summary>
    public class ConfigurationNotAttemptedException : ConfigurationException
    {
        /// <summary>
        /// There is no inner-exception constructor here. To mark a setting not attempted, make this
        /// the InnerException of a plain ConfigurationException.
        /// </summary>
        public ConfigurationNotAttemptedException(string msg) : base(msg)
        {
        }
    }

    /// <summary>
    /// This exception is thrown when modules are asking for obsolete function/paths/usage. 
    /// </summary>
    public class ConfigObsoleteException : ConfigurationException
    {
        public ConfigObsoleteException(string msg, Exception innerEx, string remedy)
            : base(msg, innerEx)
        {
            // An empty remedy leaves ErrorResolution as the base class set it.
            if (!string.IsNullOrEmpty(remedy))
            {
                this.ErrorResolution = remedy;
            }
        }
    }

    /// <summary>
    /// Specialized Exception to indicate that a setting with search parameters already exists.
    /// </summary>
    public class ConfigSettingAlreadyExistsException : ConfigurationException
    {
        public ConfigSettingAlreadyExistsException(string msg, Exception innerEx, string remedy)
            : base(msg, innerEx)
        {
            if (!string.IsNullOrEmpty(remedy))
            {
                this.ErrorResolution = remedy;
            }
        }
    }
}
