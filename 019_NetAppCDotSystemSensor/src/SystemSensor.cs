/*
 * Reads one node's system counters from the server and turns them into numbered channel results
 * that are printed once per run. Main loads the config, creates the logger and server, then calls
 * CreateResult; any exception on that path becomes an error result instead. CPU utilization needs
 * two runs: the first stores the busy and elapsed counters in the history setting, and later runs
 * compute a rate from the difference and overwrite them. Every other channel is read directly from
 * the same counter dictionary, with failure messages joined into the result text by " - ".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using NetAppOntapAPI;
using NetAppUtils;
using Lordalix.Config;
using Lordalix.Logging;
using Lordalix.Xml;

namespace NetAppCDotSystemSensor
{
    class SystemSensor
    {
        const string ProcBusy = "total_processor_busy";
        const string ElapsedTime = "cpu_elapsed_time";

        static Config _config;
        static Logger _logger;
        static NetAppServer _server;
        static SensorSetting _history;
        /// <summary>
        /// Looks up the counter history only on first use, from the "Cache" config value and a name
        /// built from the sensor ID, then reuses it; _config must already be loaded.
        /// </summary>
        static SensorSetting History
        {
            get
            {
                if (_history != null)
                    return _history;

                var sensorId = _config["sensorid"] as string;
                _history = Utils.findCounterHistory(_config["Cache"] as string, "Cache of Sensor " + sensorId);


                return _history;
            }
        }

        /// <summary>
        /// Registers the node UUID setting before Utils.LoadConfig processes args; CreateResult
        /// reads it back under "nodeuuid".
        /// </summary>
        static Config LoadConfig(string[] args)
        {
            Config.Instance.Items.Add(new ConfigItem("NodeUUID", "nodeuuid", "Node UUID", false));

            Utils.LoadConfig(args);

            return Config.Instance;
        }

        static Telbeto CreateResult()
        {
            var result = new Telbeto("");
            var networkinterfaceuuid = _config["nodeuuid"] as string;
            Dictionary<string, string> props = _server.getSystemCounter(networkinterfaceuuid);
            var currentProcBusy = Utils.GetAs<double>(props, ProcBusy);
            var currentElapsedTime = Utils.GetAs<double>(props, ElapsedTime);
            if (History.CounterExists(ProcBusy) && History.CounterExists(ElapsedTime))
            {
                var processors = Utils.GetAs<int>(props, "num_processors");
                var previousProcBusy = History.GetCounter<double>(ProcBusy);
                var previousElapsedTime = History.GetCounter<double>(ElapsedTime);

                // Busy time gained over elapsed time gained, split across processors: busy rising
                // by 300 and elapsed by 1000 on 2 processors gives 100*(300/1000/2) = 15, and the
                // Int32 cast drops any fraction.
                var currentPercent = 100.0 * ((currentProcBusy - previousProcBusy) / (currentElapsedTime - previousElapsedTime) / processors);
                result.AddResult((Int32)Channels.UtilizationMax, (Int32)currentPercent);

                // Invariant culture keeps '.' as the decimal separator in the stored text,
                // whatever the machine's locale.
                History.SetCounter(ProcBusy, currentProcBusy.ToString(CultureInfo.InvariantCulture));
                History.SetCounter(ElapsedTime, currentElapsedTime.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                // With no earlier sample, no utilization channel is reported on this run; the
                // counters are only seeded.
                History.AddCounter(ProcBusy, currentProcBusy.ToString(CultureInfo.InvariantCulture));
                History.AddCounter(ElapsedTime, currentElapsedTime.ToString(CultureInfo.InvariantCulture));
            }


            // The reported memory value is scaled by 1024*1024, so 8192 becomes 8589934592.
            result.AddResult((Int32)Channels.DiskArrayCacheMemory, 1024*1024*Utils.GetAs<double>(props, "memory"));
            result.AddResult((Int32)Channels.Health, Utils.GetAs<bool>(props, "is-node-healthy") ? 1 : 0);
            result.AddResult((Int32)Channels.Uptime, Utils.GetAs<double>(props, "uptime"));

            result.AddResult((Int32)Channels.MeanSpareSizeUsable, Utils.GetAs<UInt64>(props, "spare_size_useable"));
            // True maps to OK (2) and false to Critical (1); Warning is never produced here.
            result.AddResult((Int32)Channels.GroupSpareStatus, Utils.GetAs<bool>(props, "spareDisks") ? (Int32)GroupSpareStatus.OK : (Int32)GroupSpareStatus.Critical);
            result.AddResult((Int32)Channels.NumberSpareDisks, Utils.GetAs<UInt64>(props, "count_spare_disks"));

            result.AddResult((Int32)Channels.EnvironmentOverTemperature, Utils.GetAs<bool>(props, "env-over-temperature") ? 1 : 0);
            var failedfans = Utils.GetAs<Int32>(props, "env-failed-fan-count");
            result.AddResult((Int32)Channels.EnvironmentFailedFanCount, failedfans);
            // The text is still empty here, so the fan message needs no separator.
            if (failedfans > 0)
                result.Text += props["env-failed-fan-message"];
            var failedpowersupplies = Utils.GetAs<Int32>(props, "env-failed-power-supply-count");
            result.AddResult((Int32)Channels.EnvironmentFailedPowerSupplyCount, failedpowersupplies);
            if (failedpowersupplies > 0)
            {
                if (result.Text != "")
                    result.Text += " - ";
                result.Text += props["env-failed-power-supply-message"];
            }

            // Any status other than exactly "battery_ok" reports 1.
            result.AddResult((Int32)Channels.NVRAMBatteryStatus, (props["nvram-battery-status"] == "battery_ok") ? 0 : 1);

            // A missing key reports -1, which no enum value uses; text that fails to parse sets
            // Error and adds a message, but reports no value for the channel.
            if (props.ContainsKey("node-storage-configuration"))
            {
                NodeStorageConfiguration storageConf;
                if (Enum.TryParse(props["node-storage-configuration"], out storageConf))
                    result.AddResult((Int32)Channels.NodeStorageConfiguration, (Int32)storageConf);
                else
                {
                    result.Error = true;
                    if (result.Text != "")
                        result.Text += " - ";
                    result.Text += $"Failed to parse storage configuration path '{props["node-storage-configuration"]}'";
                }
            }
            else
                result.AddResult((Int32)Channels.NodeStorageConfiguration, -1);


            // "OK" appears only when no failure message was added.
            if (result.Text == "")
                result.Text = "OK";

            return result;
        }

        static void Main(string[] args)
        {
            Telbeto result;

            try
            {
                _config = LoadConfig(args);
                _logger = Utils.CreateLogger(_config);

                _server = new NetAppServer(_config, ref _logger);

                result = CreateResult();
            }
            catch (Exception e)
            {
                // _logger is still null if the failure happens before it is created; the result is
                // printed either way.
                result = new Telbeto(Utils.HandleException(e, _logger), true);
            }

            result.Print();
            // Waits for Enter under a debugger so the printed output stays visible.
            if (Debugger.IsAttached)
                Console.ReadLine();
        }
    }
}
