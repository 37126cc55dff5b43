/*
 * Loads the configuration from the command-line arguments, runs the echo sensor and prints its
 * summary, or prints an error result if any step throws.
 */
using System;
using System.IO;
using Dicom.Network;
using DicomUtils;
using Lordalix.Config;
using Lordalix.Xml;

namespace DicomCEcho
{
    class Program
    {
        private static Config _config;
        private static Logger _logger;

        private static Config LoadConfig(string[] args)
        {
            Config config = Config.Instance;
            // Both entries default to 100 and 5 and are bounded to 1..65535; CEchoSensor reads
            // them by the keys "delay" and "count".
            config.Items.Add(new ConfigItemInteger("Delay", "delay", "Delay in miliseconds between two C-Echo requests.", 100) { Minimum = 1, Maximum = 65535 });
            config.Items.Add(new ConfigItemInteger("Count", "count", "Number of C-Echo requests.", 5) { Minimum = 1, Maximum = 65535 });
            Utils.LoadConfig(ref config, args);
            return config;
        }

        static void Main(string[] args)
        {
            Telbeto result;
            try
            {
                _config = LoadConfig(args);
                _logger = DicomUtils.Utils.CreateLogger(_config);

                CEchoSensor sensor = new CEchoSensor(_config, _logger);
                sensor.PerformQuery();

                result = sensor.CreateResult();
            }
            catch (Exception ex)
            {
                // If LoadConfig threw, _logger is still null when it is passed here.
                result = new Telbeto(DicomUtils.Utils.HandleException(ex, _logger), true);
            }
            result.Print((Stream)null);
        }
    }
}
