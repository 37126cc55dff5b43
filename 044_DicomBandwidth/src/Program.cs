/*
 * Registers the required path setting, loads configuration, then runs the sensor's query and
 * result steps in order. It prints a Telbeto in every case. Any exception, including the error
 * status thrown by the sensor, becomes a Telbeto built by Utils.HandleException.
 */
using System;
using Lordalix.Config;
using Lordalix.Xml;
using DicomUtils;

namespace DicomBandwidth
{
    class Program
    {
        private static Config _config;
        private static Logger _logger;
        static Config LoadConfig(string[] args)
        {
            Config config = Config.Instance;
            // Registered before loading so that the "path" key read by BandwidthSensor gets
            // filled.
            config.Items.Add(new ConfigItem("Path", "path", "Path to DICOM images", true));

            Utils.LoadConfig(ref config, args);

            return Config.Instance;
        }

        static void Main(string[] args)
        {
            Telbeto result;
            try
            {
                _config = LoadConfig(args);
                _logger = Utils.CreateLogger(_config);

                BandwidthSensor sensor = new BandwidthSensor(_config, _logger);
                sensor.PerformQuery();
                result = sensor.CreateResult();
            }
            catch (Exception e)
            {
                result = new Telbeto(Utils.HandleException(e, _logger), true);
            }

            result.Print();
        }
    }
}
