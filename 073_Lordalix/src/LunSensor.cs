/*
 * Runs once as a console sensor that reports the state, free space, mapping and optional I/O
 * counters of one LUN on a NetApp ONTAP server. It registers the command-line options, parses the
 * arguments, logs in to the server, then reads the LUN's counter map, which is keyed by the given
 * UUID. Each value is turned into a Result on a Telbeto object, which is written to standard
 * output. Argument parsing failures and each kind of exception also write a Telbeto built from a
 * message and true, so every exit path prints exactly one Telbeto.
 */
using System;
using NetAppUtils;
using NetAppOntapAPI;
using System.Threading;
using Lordalix.Logging;
using Lordalix.Config;

using Lordalix.Xml;
namespace Lordalix
{
	class LunSensor
	{
		static void Main(string[] args)
		{
			Telbeto resultsXML;
			Config.Config config = Config.Config.Instance;
			// Options must be registered before parseArguments runs. The values read later by key
			// (Host, Port, Timeout, UUID and so on) come from these items.
			config.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
			config.Items.Add(new ConfigItem("User", "user", "The user to login", true));
			config.Items.Add(new ConfigItem("Password", "password", "The password for login", true));
			config.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 443) { Minimum = 1, Maximum = 65535 });
			config.Items.Add(new ConfigItemInteger("HTTPS", "https", "Use secure connection via HTTPS", 1));
			config.Items.Add(new ConfigItem("SensorID", "sensorid", "The ID of the sensor", true));
			config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
			config.Items.Add(new ConfigItem("UUID", "uuid", "Nic UUID", true));
			config.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));
			config.Items.Add(new ConfigItem("Cache", "cache", "Path to cache directory", false));

			string result_notification;
			// On a parse failure, the message from the parser becomes the printed output and the
			// sensor stops before any logger or server exists.
			if (!config.parseArguments(args, out result_notification))
			{
				resultsXML = new Telbeto(result_notification, true);
				Console.WriteLine(resultsXML);
				return;
			}
			Logger logger = null;
			string v = config["Host"];
			string user = config["User"];
			string password = config["Password"];
			int port = config["port"];
			var sensorid = config["sensorid"];
			int timeout = config["Timeout"];
			// The logger is created after parsing, so it can use the parsed options such as the
			// debug log path.
			logger = Utils.CreateLogger(config);
			bool https = Convert.ToBoolean(config["https"]);
			string nicUUID = config["UUID"] as string;
			try
			{
				// Login on server
				var server = new NetAppServer(config, ref logger);
				logger.Debug(String.Format("Server: {0}", server.Info()));
				var version = server.getVersion();
				var gen = Utils.Convert<int>(version["generation"], "gen");
				var major = Utils.Convert<int>(version["major"], "major");
				var minor = Utils.Convert<int>(version["minor"], "minor");
				var apiversion = server.getAPIVersion();
				var api_major = Utils.Convert<int>(apiversion["major-version"], "api_major");
				var api_minor = Utils.Convert<int>(apiversion["minor-version"], "api_minor");
				logger.Debug(String.Format("Ontapi: {0}.{1}", api_major, api_minor));

				// Every key read below ("state", "size", "size-used", "mapped" and the counters)
				// comes from this single map.
				var lun_data = server.getLunCounter(nicUUID);
				resultsXML = new Telbeto("OK");
				Int32 lunState;
				// The LUN state string is mapped to a number for the custom value lookup. Any
				// state not listed, including an unexpected string, reports 0, the same value as
				// "online".
				switch (lun_data["state"])
				{
					case "online":
						lunState = 0;
						break;
					case "offline":
						lunState = 1;
						break;
					case "foreign_lun_error":
						lunState = 2;
						break;
					case "nvfail":
						lunState = 3;
						break;
					case "space_error":
						lunState = 4;
						break;
					default:
						lunState = 0;
						break;
				}
				resultsXML.Results.Add(new Result("Lun State", lunState) { Unit = UnitType.Custom, ValueLookup = "telbeto.standardlookups.netapp.lunstate" });
				UInt64 size = Utils.Convert<UInt64>(lun_data["size"], "size");
				UInt64 used = Utils.Convert<UInt64>(lun_data["size-used"], "size_used");
				// Free space is reported as a percentage of the total size. For example, size 1000
				// and used 250 give (1000 - 250) / 1000 * 100 = 75.0.
				float percent = ((float)(size - used) / (float)size) * 100.0f;
				// The subtraction is done on UInt64 values, so it relies on used not being larger
				// than size.
				UInt64 bytesFree = size - used;
				resultsXML.Results.Add(new Result("Bytes free", (double)(bytesFree)) { Unit = UnitType.BytesDisk, DecimalMode = DecimalModeType.Medium });
				resultsXML.Results.Add(new Result("Bytes free %", percent) { Unit = UnitType.Percent, DecimalMode = DecimalModeType.Medium });

				// Only the exact string "true" counts as mapped (1). Any other value, such as
				// "false", gives 2.
				int mapped = (lun_data["mapped"] == "true") ? 1 : 2;
				resultsXML.Results.Add(new Result("Mapped", mapped) { Unit = UnitType.Custom, ValueLookup = "telbeto.standardlookups.yesno.stateyesok" });

				// The I/O counters are added only when the map contains "read-ops". Without that
				// key, the output holds only state, space and mapping. Each counter is converted
				// from UInt64 to double for its Result.
				if (lun_data.ContainsKey("read-ops"))
				{
					UInt64 op = Utils.Convert<UInt64>(lun_data["other-ops"], "other-ops");
					resultsXML.Results.Add(new Result("Other ops", (double)op) { Unit = UnitType.Count, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Medium });
					UInt64 readb = Utils.Convert<UInt64>(lun_data["read-blocks"], "read-blocks");
					resultsXML.Results.Add(new Result("Read blocks", (double)readb) { Unit = UnitType.Count, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Medium });
					UInt64 reado = Utils.Convert<UInt64>(lun_data["read-ops"], "read-ops");
					resultsXML.Results.Add(new Result("Read ops", (double)reado) { Unit = UnitType.Count, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Medium });
					UInt64 scsi = Utils.Convert<UInt64>(lun_data["scsi-errors"], "scsi-errors");
					resultsXML.Results.Add(new Result("SCSI errors", (double)scsi) { Unit = UnitType.Count, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Medium });
					UInt64 writeb = Utils.Convert<UInt64>(lun_data["write-blocks"], "write-blocks");
					resultsXML.Results.Add(new Result("Write blocks", (double)writeb) { Unit = UnitType.Count, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Medium });
					UInt64 writeo = Utils.Convert<UInt64>(lun_data["write-ops"], "write-ops");
					resultsXML.Results.Add(new Result("Write ops", (double)writeo) { Unit = UnitType.Count, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Medium });
				}


				Console.WriteLine(resultsXML);

			}
			catch (TimeoutException e)
			{
				resultsXML = new Telbeto("Timeout" + e.Message, true);
				Console.WriteLine(resultsXML);
				return;
			}
			catch (NetApp.Manage.NaAuthException e)
			{
				logger.Error(String.Format("Auth Error Exception: {0}", e.Message));
				if (e.InnerException != null)
				{
					logger.Error(String.Format("Auth Error Exception Inner Exception: {0}", e.InnerException.Message));
				}
				resultsXML = new Telbeto("Bad login/password ", true);
				Console.WriteLine(resultsXML);
				return;
			}
			catch (NetApp.Manage.NaApiFailedException e)
			{
				logger.Error(String.Format("API Failed Exception: {0}", e.Message));
				if (e.InnerException != null)
				{
					logger.Error(String.Format("API Failed Exception Inner Exception: {0}", e.InnerException.Message));
				}
				resultsXML = new Telbeto("API failed", true);
				Console.WriteLine(resultsXML);
				return;
			}
			catch (NetApp.Manage.NaProtocolException e)
			{
				logger.Error(String.Format("Protocol Error Exception: {0}", e.Message));
				if (e.InnerException != null)
				{
					logger.Error(String.Format("Protocol Error Exception Inner Exception: {0}", e.InnerException.Message));
				}
				resultsXML = new Telbeto("Protocol Error", true);
				Console.WriteLine(resultsXML);
				return;
			}
			catch (Exception e)
			{
				logger.Error(String.Format("Error Exception: {0}", e.Message));
				if (e.InnerException != null)
				{
					logger.Error(String.Format("Error Exception Inner Exception: {0}", e.InnerException.Message));
				}
				resultsXML = new Telbeto("Error", true);
				Console.WriteLine(resultsXML);
				return;
			}
			finally
			{
				// ReadLine blocks until a line is entered, which keeps the console open while a
				// debugger is attached. Normal runs exit at once.
				if (System.Diagnostics.Debugger.IsAttached)
				{
					Console.ReadLine();
				}
			}


		}


	}
}
