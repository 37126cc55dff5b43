using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Lordalix.Config;
using Lordalix.Logging;

namespace NetAppUtils
{
    /// <summary>
    /// Shared helpers of the storage-cluster sensors: value conversion, configuration, logging and
    /// the counter cache.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Converts a reply value with the invariant culture. The name only labels the value in the
        /// error message.
        /// </summary>
        public static T Convert<T>(string value, string name = null)
        {
            try
            {
                return (T)System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                throw new FormatException($"Cannot convert {name ?? "value"} '{value}' to {typeof(T).Name}", e);
            }
        }

        public static T GetAs<T>(Dictionary<string, string> values, string key)
        {
            return Convert<T>(values[key], key);
        }

        public static DateTime FromUnixTime(long seconds)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds);
        }

        public static Logger CreateLogger(Config cfg)
        {
            string debugpath = cfg["debug"] as string;
            if (debugpath == null)
            {
                return new Logger(null, false);
            }
            // A ".txt" debug path is written as ".log" instead; other paths are used as given.
            var logger = new Logger(debugpath.Replace(".txt", ".log"), true);
            logger.Info("Entry Assembly: " + Assembly.GetEntryAssembly()?.FullName);
            logger.Info($"Now: {DateTime.Now} - UTC-Now: {DateTime.UtcNow}");
            return logger;
        }

        public static string HandleException(Exception e, Logger log)
        {
            string message;
            switch (e)
            {
                case TimeoutException _:
                    message = "Request timed out";
                    break;
                case AggregateException exception when exception.InnerExceptions.Count == 1:
                    return HandleException(exception.InnerException, log);
                default:
                    message = "Error: " + e.Message;
                    break;
            }

            log?.Error(message + ": " + e.Message, e);
            return message;
        }

        public static void WriteDebug(string path, string text)
        {
            File.AppendAllText(path, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {text}{Environment.NewLine}");
        }

        /// <summary>
        /// Registers the connection settings every storage sensor shares, parses the arguments into
        /// them and throws when an argument is unknown, invalid or missing.
        /// </summary>
        public static void LoadConfig(string[] args)
        {
            var config = Config.Instance;
            config.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
            config.Items.Add(new ConfigItem("User", "user", "The user to login", true));
            config.Items.Add(new ConfigItem("Password", "password", "The password for login", true));
            config.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 443) { Minimum = 1, Maximum = 65535 });
            config.Items.Add(new ConfigItemInteger("HTTPS", "https", "Use secure connection via HTTPS", 1));
            config.Items.Add(new ConfigItem("SensorID", "sensorid", "The ID of the sensor", true));
            config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
            config.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));
            config.Items.Add(new ConfigItem("Cache", "cache", "Path to cache directory", false));

            if (!config.parseArguments(args, out string invalid_args))
            {
                throw new Exception("Invalid arguments: " + invalid_args);
            }
        }

        /// <summary>
        /// Opens the counter cache of one sensor, a file named after it in the cache directory
        /// (the temp directory when none is given).
        /// </summary>
        public static SensorSetting findCounterHistory(string directory, string name)
        {
            return new SensorSetting(Path.Combine(directory ?? Path.GetTempPath(), name + ".txt"));
        }
    }

    /// <summary>
    /// The same conversions as extension methods; Utils' own methods stay plain statics so that
    /// "using static" reaches them.
    /// </summary>
    public static class UtilsExtensions
    {
        public static T Convert<T>(this string value, string name = null) => Utils.Convert<T>(value, name);

        public static T GetAs<T>(this Dictionary<string, string> values, string key) => Utils.GetAs<T>(values, key);
    }
}
