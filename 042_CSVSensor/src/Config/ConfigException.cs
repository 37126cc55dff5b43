/*
 * Signals a bad argument; parseArguments catches it and collects its message as error text.
 */
using System;

namespace CSVSensor.Config
{
    internal class ConfigException : Exception
    {
        public ConfigException(string message) : base(message) { }

        public ConfigException(string message, Exception innerException) : base(message, innerException) { }
    }
}
