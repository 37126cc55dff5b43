/*
 * Entry point of the query sensor: it registers the command-line options, builds a config and
 * logger, runs one DICOM C-FIND query with the sensor class that matches the requested type, and
 * prints the resulting Telbeto. Any exception along the way becomes an error result, so output is
 * printed on both paths.
 */
using System;
using System.IO;
using DicomUtils;
using Lordalix.Config;
using Lordalix.Xml;

namespace DicomQueryRetrieve
{
    internal class Program
    {
        private static Config _config;
        private static Logger _logger;

        /// <summary>
        /// Registers six options before Utils.LoadConfig fills them from args: query type,
        /// modality, search key, worklist filter field, filter string and channel field; modality,
        /// search key and filter string default to "*".
        /// </summary>
        public static Config LoadConfig(string[] args)
        {
            var config = Config.Instance;

            config.Items.Add(
                new ConfigItemEnum<QueryType>(
                    "Type", "type", "Find Type: Supported are Patient, Study, Series and Worklist", true));
            config.Items.Add(new ConfigItem("Modality", "modality", "Search Modality", "*"));
            config.Items.Add(new ConfigItem("Searchkey", "searchkey", "Search Parameter", "*"));
            config.Items.Add(
                new ConfigItemEnum<WorklistFilter>("Filterfield", "filterfield",
                    "Worklist filter field: Supported are Modality, StationName, StationAET", true));
            config.Items.Add(new ConfigItem("Filterstring", "filterstring", "Filter String", "*"));
            config.Items.Add(
                new ConfigItemEnum<WorklistFilter>(
                    "Channelfield", "channelfield",
                    "Worklist field to create channels from: Supported are Modality, StationName, StationAET", true));
            Utils.LoadConfig(ref config, args);
            return config;
        }

        private static void Main(string[] args)
        {
            Telbeto result;
            try
            {
                _config = LoadConfig(args);
                _logger = Utils.CreateLogger(_config);
                QuerySensor sensor;
                // Worklist queries need the subclass because its CreateRequest handles that type,
                // while the base class throws for it.
                if ((QueryType)_config["type"] == QueryType.Worklist)
                {
                    sensor = new WorklistQuerySensor(_config, _logger);
                }
                else
                {
                    sensor = new QuerySensor(_config, _logger);
                }

                sensor.PerformQuery();
                result = sensor.CreateResult();
            }
            catch (Exception e)
            {
                result = new Telbeto(Utils.HandleException(e, _logger), true);
            }

            result.Print((Stream)null);
        }
    }
}
