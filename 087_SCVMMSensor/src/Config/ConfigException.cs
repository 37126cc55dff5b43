/*
 * Exception type for messages about invalid command-line configuration values.
 */
using System;

namespace SCVMMSensor.Config
{
    class ConfigException : Exception
    {
        public ConfigException(string message) : base(message) { }
        public ConfigException(string message, Exception innerException) : base(message, innerException) { }
    }
}
