/*
 * Reads the state, space and I/O counters of one NetApp storage aggregate and prints them as a
 * single Telbeto result to standard output. Main registers the options on the shared Config
 * singleton, parses the arguments, and opens a NetAppServer connection. It then queries the
 * versions and the aggregate counters and turns each counter into a Result channel. Average
 * latency is derived from the difference to totals stored in a per-sensor cache between runs, so
 * it appears only from the second run onward. Failures inside the main try are mapped to a Telbeto
 * built with true and printed the same way.
 */
using NetApp.Manage;
using NetAppOntapAPI;
using NetAppUtils;
using Lordalix;
using Lordalix.Config;
using Lordalix.Logging;
using Lordalix.Xml;
using System;
using System.Diagnostics;

namespace Lordalix {
  class AggrSensor {
    static void Main(string[] args) {
      Telbeto ret;

      // All options are registered on the singleton before parseArguments is called. The reads
      // below sometimes use the first name of an item and sometimes its lowercase second name.
      Config.Config config = Config.Config.Instance;
      config.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
      config.Items.Add(new ConfigItem("User", "user", "The user to login", true));
      config.Items.Add(new ConfigItem("Password", "password", "The password for login", true));
      // Port defaults to 443 and is bounded to the TCP range 1 to 65535.
      config.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 443) {
        Minimum = 1,
        Maximum = 65535
      });
      config.Items.Add(new ConfigItem("SensorID", "sensorid", "The ID of the sensor", true));
      config.Items.Add(new ConfigItemInteger("HTTPS", "https", "Use secure connection via HTTPS", 1));
      config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
      config.Items.Add(new ConfigItem("AggrUUID", "aggruuid", "Aggregate UUID", true));
      config.Items.Add(new ConfigItem("Cache", "cache", "Path to cache directory", true));
      config.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));

      string message;
      // On a parse failure the message is printed as the result and the program returns before any
      // connection is made.
      if(!config.parseArguments(args, out message)) {
        ret = new Telbeto("error " + message, true);
        Console.WriteLine(ret);
        return;
      }

      string host = (string)config["Host"];
      string user = (string)config["User"];
      string password = (string)config["Password"];
      int port = (int)config["port"];
      int timeout = (int)config["Timeout"];
      string sensorid = config["sensorid"] as string;
      // HTTPS is stored as an integer, so Convert.ToBoolean turns 0 into false and any other
      // value, such as the default 1, into true.
      bool https = Convert.ToBoolean(config["https"]);

      Logger logger = Utils.CreateLogger(config);

      string cache_name = config["Cache"] as string;
      string aggr_uuid = config["aggruuid"] as string;

      try {
        // The constructor receives the whole config and the logger by ref. From here on, NetApp
        // exceptions are routed to the typed catch blocks at the end.
        NetAppServer server = new NetAppServer(config, ref logger);
        logger.Debug($"Server: {server.Info()}");

        var result_version = server.getVersion();
        int gen      = Utils.Convert<int>(result_version["generation"], "gen");
        int major    = Utils.Convert<int>(result_version["major"], "major");
        int minor    = Utils.Convert<int>(result_version["minor"], "minor");

        var result_api_version = server.getAPIVersion();
        int api_major = Utils.Convert<int>(result_api_version["major-version"], "api_major");
        int api_minor = Utils.Convert<int>(result_api_version["minor-version"], "api_minor");
        // Only the API version is written to the debug log.
        logger.Debug($"Ontapi: {api_major}.{api_minor}");

        // One call returns all fields read below, indexed by counter name, for the aggregate given
        // by its UUID.
        var result = server.getAggrCounter(aggr_uuid);

        ret = new Telbeto("OK");

        int state =0;
        // Maps the state text to the number reported under the lookup at the end: online 0,
        // offline 1, restrict 2, and any other text 3.
        switch(result["state"]) {
        case "online":   state = 0; break;
        case "offline":  state = 1; break;
        case "restrict": state = 2; break;
        default:         state = 3; break;
        }

        ret.Results.Add(new Result("Files ", Utils.Convert<ulong>(result["files-used"], "files used")) {
          Unit = UnitType.Count
        });
        ret.Results.Add(new Result("Bytes Free", Utils.Convert<ulong>(result["size-available"], "byte free")) {
          Unit = UnitType.BytesDisk,
          VolumeSize = SizeType.GigaBytes,
          DecimalMode = DecimalModeType.One
        });
        ret.Results.Add(new Result("Disks #", Utils.Convert<ulong>(result["disk-count"], "disk-count")) {
          Unit = UnitType.Count,
          Mode = ModeType.Difference
        });
        // Free space as a percentage of total size, computed in double. For example, 200 GB free
        // of 1000 GB gives 20.0. A warning is raised below 10 and an error below 5.
        double all_percent = (Utils.Convert<double>(result["size-available"], "size av") / Utils.Convert<double>(result["size-total"], "size total")) * 100.0;
        ret.Results.Add(new Result("Bytes Free %", all_percent) {
          Unit = UnitType.Percent,
          LimitMode = true,
          LimitMinWarning = 10,
          LimitMinError = 5,
          DecimalMode = DecimalModeType.One
        });
        // The four user block and operation totals are read as raw running totals and sent with
        // Mode set to Counter.
        ulong blocks_read = Utils.Convert<ulong>(result["user_read_blocks"], "blocks read");
        ret.Results.Add(new Result("Blocks read", blocks_read) {
          Unit = UnitType.Count,
          Mode = ModeType.Counter,
          DecimalMode = DecimalModeType.One,
          ValueLookup = ""
        });
        ulong blocks_write = Utils.Convert<ulong>(result["user_write_blocks"], "blocks written");
        ret.Results.Add(new Result("Blocks written", blocks_write) {
          Unit = UnitType.Count,
          Mode = ModeType.Counter,
          ValueLookup = "",
          DecimalMode = DecimalModeType.One
        });
        ulong reads = Utils.Convert<ulong>(result["user_reads"], "user reads");
        ret.Results.Add(new Result("User reads ", reads) {
          Unit = UnitType.Count,
          Mode = ModeType.Counter,
          ValueLookup = "",
          DecimalMode = DecimalModeType.One
        });
        ulong writes = Utils.Convert<ulong>(result["user_writes"], "user writes");
        ret.Results.Add(new Result("User writes", writes) {
          Unit = UnitType.Count,
          Mode = ModeType.Counter,
          ValueLookup = "",
          DecimalMode = DecimalModeType.One
        });

        // Throughput and latency sit in their own try, so an exception here is only logged.
        // Results already added stay, the later ones in this block are skipped, and Aggregate
        // State is still reported.
        try {
          ulong total_write = Utils.Convert<ulong>(result["write_data"], "write_data");
          ret.Results.Add(new Result("Data written", total_write) {
            Unit = UnitType.BytesBandwidth,
            Mode = ModeType.Counter,
            ValueLookup = "",
            DecimalMode = DecimalModeType.One
          });
          ulong total_read = Utils.Convert<ulong>(result["read_data"], "read_data");
          ret.Results.Add(new Result("Data read", total_read) {
            Unit = UnitType.BytesBandwidth,
            Mode = ModeType.Counter,
            ValueLookup = "",
            DecimalMode = DecimalModeType.One
          });

          // Loads the counter history kept in the cache directory under a name built from the
          // sensor id. The latency totals of the previous run are read from it and overwritten
          // below.
          SensorSetting setting = Utils.findCounterHistory(cache_name, $"Cache of Sensor {sensorid}");

          // Both counters are seeded with "0" only when neither exists yet, as on the first run
          // for this sensor.
          if(!setting.CounterExists("latency") && !setting.CounterExists("total_transfers")) {
            setting.AddCounter("latency", 0.ToString());
            setting.AddCounter("total_transfers", 0.ToString());
          }
          //scalar is microsec
          ulong total_latency = Utils.Convert<ulong>(result["latency"], "latency");
          ulong transfers = Utils.Convert<ulong>(result["total_transfers"], "total_transfers");

          // A stored zero marks a first run, so no Latency channel is sent then, and the current
          // totals are only stored for the next run.
          if(setting.GetCounter<ulong>("latency") > 0 && setting.GetCounter<ulong>("total_transfers") > 0) {
            ulong latency0 = setting.GetCounter<ulong>("latency");
            ulong transfers0 = setting.GetCounter<ulong>("total_transfers");

            // With no new transfers since the last run the transfer delta is zero, so Latency is
            // reported as 0 instead of being divided.
            if(transfers == transfers0) {
              ret.Results.Add(new Result("Latency", 0) {
                Unit = UnitType.Time,
                DecimalMode = DecimalModeType.One
              });
            }
            else {
              // Average latency per transfer over the interval, in microseconds, is
              // integer-divided by 1000 to milliseconds. Stored totals 5,000,000 and 1,000 with
              // new totals 5,600,000 and 1,200 give 600,000 / 200 = 3,000, reported as 3. An
              // average of 3,999 would also give 3.
              ulong ave_latency = (total_latency - latency0) / (transfers - transfers0);
              ret.Results.Add(new Result("Latency", ave_latency / 1000) {
                Unit = UnitType.Time,
                DecimalMode = DecimalModeType.One
              });
            }
          }

          // The current totals are stored on every run that gets this far, the first included, so
          // the next run measures its delta from this reading.
          setting.SetCounter("latency", total_latency.ToString());
          setting.SetCounter("total_transfers", transfers.ToString());

        }
        catch(Exception e) {
          logger.Error($"Error Exception: {e.Message}");
          if(e.InnerException != null) {
            logger.Error($"Error Exception Inner Exception: {e.InnerException.Message}");
          }
        }

        // Added last, after the inner try, with the state number turned into text through the
        // named value lookup.
        ret.Results.Add(new Result("Aggregate State", (long)state) {
          Unit = UnitType.Custom,
          ValueLookup = "telbeto.standardlookups.netapp.aggrstate"
        });

        Console.WriteLine(ret.ToString());
      }
      catch(TimeoutException e) {
        // The word Timeout is joined directly to the exception message.
        ret = new Telbeto("Timeout" + e.Message, true);
        Console.WriteLine(ret.ToString());
      }
      catch(NaAuthException e) {
        // In this and the next two catches, the detailed exception text goes only to the logger,
        // while the printed result carries a fixed message.
        logger.Error($"Auth Error Exception: {e.Message}");
        if(e.InnerException != null) {
          logger.Error($"Auth Error Exception Inner Exception: {e.InnerException.Message}");
        }
        ret = new Telbeto("Bad login/password ", true);
        Console.WriteLine(ret.ToString());
      }
      catch(NaApiFailedException e) {
        logger.Error($"API Failed Exception: {e.Message}");
        if(e.InnerException != null) {
          logger.Error($"API Failed Exception Inner Exception: {e.InnerException.Message}");
        }
        ret = new Telbeto("API failed", true);
        Console.WriteLine(ret.ToString());
      }
      catch(NaProtocolException e) {
        logger.Error($"Protocol Error Exception: {e.Message}");
        if(e.InnerException != null) {
          logger.Error($"Protocol Error Exception Inner Exception: {e.InnerException.Message}");
        }
        ret = new Telbeto("Protocol Error", true);
        Console.WriteLine(ret.ToString());
      }
      catch(Exception e) {
        // Catches every exception not matched above, including any from the channels added before
        // the inner try.
        logger.Error($"Error Exception: {e.Message}");
        if(e.InnerException != null) {
          logger.Error($"Error Exception Inner Exception: {e.InnerException.Message}");
        }
        ret = new Telbeto("Error", true);
        Console.WriteLine(ret.ToString());
      }

      // Keeps the console open while a debugger is attached, so the printed result can be read
      // before the process exits.
      if(Debugger.IsAttached) {
        Console.ReadLine();
      }
    }
  }
}
