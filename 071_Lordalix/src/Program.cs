/*
 * Reads I/O counters for one disk from a NetApp server and prints them as a single Telbeto result.
 * Command-line parameters are registered and parsed first, then the server is contacted for its
 * versions and the disk counters of the given UUID. Read and write data and operation counts are
 * passed on as cumulative values. Average latency per operation is derived from the change against
 * the sums kept in the counter cache from the previous run. Each failure path also ends in one
 * printed Telbeto, built with an error message and true.
 */
using Lordalix.Xml;
using Lordalix.Config;
using Lordalix.Logging;
using System.Collections.Generic;
using System;
using NetApp.Manage;
using NetApp;
using System.Diagnostics;
using NetAppOntapAPI;
using NetAppUtils;

namespace Lordalix
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            
            Telbeto resultLordalix;
            //Config instance
            var config = Config.Config.Instance;

            //Parameter
            //required
            config.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
            config.Items.Add(new ConfigItem("User", "user", "The user to login", true));
            config.Items.Add(new ConfigItem("Password", "password", "The password for login", true));
            //optional
            config.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 443) { Minimum = 1, Maximum = 65535 });
            // An integer flag rather than a boolean; it is turned into a bool further down, where
            // any nonzero value means HTTPS.
            config.Items.Add(new ConfigItemInteger("HTTPS", "https", "Use secure connection via HTTPS", 1));
            config.Items.Add(new ConfigItem("SensorID", "sensorid", "The ID of the sensor", true));
            config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
            config.Items.Add(new ConfigItem("DiskUUID", "diskuuid", "Disk UUID", true));
            //Debug to path string
            config.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));
           
            config.Items.Add(new ConfigItem("Cache", "cache", "Path to cache directory", true));




            // On a parse failure the parser's message is printed as an error result and the
            // program returns before any connection is attempted.
            if (!config.parseArguments(args, out string error))
            {
                resultLordalix = new Telbeto(error, true);
                Console.WriteLine(resultLordalix);
                return;
            }
            

            //Parameter value
            //required
            var host = config["Host"];
            var user = config["User"];
            var password = config["Password"];
            //optional
            int port = (int)config["port"];
            string sensorid = config["sensorid"] as string;
            int timeout = (int)config["Timeout"];
            string CacheFile = config["Cache"] as string;

            // Convert.ToBoolean on the boxed integer gives true for any nonzero value, so the
            // default of 1 selects HTTPS and 0 turns it off.
            var https = System.Convert.ToBoolean((object)config["https"]);
            //Logger

            Logger logger = Utils.CreateLogger(config);
            string DiskUUID = config["DiskUUID"] as string;


            try
            {
               
                // The logger is passed by ref, so the constructor may replace the instance used
                // for the rest of the run.
                NetAppServer appServer = new NetAppServer(config, ref logger);
                logger.Debug($"Server: {appServer.Info()}");

                Dictionary<string,string> getVersion = appServer.getVersion();
                // A missing key in the returned dictionary throws KeyNotFoundException, which
                // falls through to the general catch and prints "Error".
                var gen = Utils.Convert<int>(getVersion["generation"], "gen");
                var major = Utils.Convert<int>(getVersion["major"], "major");
                var minor = Utils.Convert<int>(getVersion["minor"], "minor");
                Dictionary<string, string> aPIVersion = appServer.getAPIVersion();
                var api_major = Utils.Convert<int>(aPIVersion["major-version"], "api_major");
                var api_minor = Utils.Convert<int>(aPIVersion["minor-version"], "api_minor");
                logger.Debug($"Ontapi: {api_major}.{api_minor}");

                // Every channel below is read from this dictionary by key; a key it lacks is only
                // caught by the inner try around the channels.
                Dictionary<string, string> values = appServer.getDiskCounter(DiskUUID);
               
                
                // The result is created before the channels are added, so if the inner block fails
                // part way it is still printed as OK with the channels added up to that point.
                resultLordalix = new Telbeto("OK");

         
                //Load Counter History
                SensorSetting ssCounter = Utils.findCounterHistory(CacheFile, $"Cache of Sensor {sensorid}");

                // Errors while seeding the cache are logged only; processing goes on with whatever
                // state the cache holds.
                try
                {
                    //Init start values
                    if (!ssCounter.CounterExists("operation_latency") && !ssCounter.CounterExists("total_transfers"))
                    {
                        ssCounter.AddCounter("operation_latency", "0");
                        ssCounter.AddCounter("total_transfers", "0");
                    }
                        


                }
                catch (Exception ex)
                {
                    logger.Error("Error counterHistroy:" + ex);
                    logger.Error("Stacktrance :", ex);
                }

                try
                {
                    // These four channels are marked ModeType.Difference, so the raw cumulative
                    // counters are passed on without subtracting anything here.
                    var read_data = Utils.Convert<ulong>(values["read_data"], "data read");
                    resultLordalix.Results.Add(new Result("Data Read", (double)read_data) { Unit = UnitType.BytesDisk, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Yes });

                    var write_data = Utils.Convert<ulong>(values["write_data"], "data write");
                    resultLordalix.Results.Add(new Result("Data Write", (double)write_data) { Unit = UnitType.BytesDisk, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Yes});

                    var read_ops = Utils.Convert<ulong>(values["read_ops"], "read ops");
                    resultLordalix.Results.Add(new Result("Read Ops", (double)read_ops) { Unit = UnitType.Custom, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Yes });

                    var write_ops = Utils.Convert<ulong>(values["write_ops"], "write ops");
                    resultLordalix.Results.Add(new Result("Write Ops", (double)write_ops) { Unit = UnitType.Custom, Mode = ModeType.Difference, DecimalMode = DecimalModeType.Yes});

                    var latency_ms = Utils.Convert<ulong>(values["operation_latency"], "operation_latency"); 
                    var latency_ops = Utils.Convert<ulong>(values["total_transfers"], "total_transfers");

                    // A zero in either cached sum, as after seeding, means there is no usable
                    // baseline yet, so no latency channel is added for this run.
                    if (ssCounter.GetCounter<ulong>("operation_latency") > 0 && ssCounter.GetCounter<ulong>("total_transfers") > 0)
                    {
                        ulong oldLatency = ssCounter.GetCounter<ulong>("operation_latency");
                        ulong oldOpsLatency = ssCounter.GetCounter<ulong>("total_transfers");

                        // No new transfers since the last run would make the divisor zero; a
                        // latency of 0 is reported instead.
                        if (oldOpsLatency == latency_ops)
                        {
                            resultLordalix.Results.Add(new Result("Ops latency", 0L) { Unit = UnitType.TimeResponse, DecimalMode = DecimalModeType.Yes});
                        }
                        else if (latency_ms >= oldLatency && latency_ops > oldOpsLatency)
                        {
                            // The cached sums are cumulative, so the deltas give the latency
                            // accrued and operations done since the last run. Example: latency
                            // 5,000,000 → 5,600,000 and transfers 1,000 → 1,300 gives 600,000 /
                            // 300 = 2,000 per operation. Both subtractions are unsigned, so if a
                            // counter goes backwards no latency channel is reported for this run
                            // and the new values become the baseline.
                            ulong ops = (latency_ms - oldLatency) / (latency_ops - oldOpsLatency);
                            // The division by 1000 is done on the ulong before the cast, so the
                            // fraction is lost: 2,000 gives 2 and 2,999 also gives 2.
                            resultLordalix.Results.Add(new Result("Ops latency", (double)(ops / 1000)) { Unit = UnitType.TimeResponse, DecimalMode = DecimalModeType.Yes });

                        }

                    }
                    // Both sums are stored whether or not a latency channel was added, so the next
                    // run measures against this run's values.
                    ssCounter.SetCounter("operation_latency", latency_ms.ToString());
                    ssCounter.SetCounter("total_transfers", latency_ops.ToString());

                }
                catch (Exception e)
                {
                    // Only the message of the inner exception, or of the exception itself if there
                    // is none, goes into the first log line; the full exception text follows in
                    // the second.
                    logger.Error("Inner exception setChannels/Calc :" + (e.InnerException ?? e).Message);
                    logger.Error("Stacktrance :" + e);
                }

          
                  
               


                // Printed on the normal path even if the inner channel block failed.
                Console.WriteLine($"{resultLordalix}");


            }
            catch (TimeoutException t)
            {
                resultLordalix = new Telbeto("Timeout" + t.Message, true);
                Console.WriteLine($"{resultLordalix}");
            }
            catch (NaAuthException ae)
            {
                logger.Error($"Auth Error Exception: {ae.Message}");
                if (ae.InnerException != null)
                {
                    logger.Error($"Auth Error Exception Inner Exception: {ae.InnerException.Message}");
                }
                // Authentication failures are reported with a fixed message; the details go only
                // to the log.
                resultLordalix = new Telbeto("Bad login/password ", true);
                Console.WriteLine($"{resultLordalix}");
            }
            catch (NaApiFailedException ap) {
                logger.Error($"API Failed Exception: {ap.Message}");
                if (ap.InnerException != null)
                {
                    logger.Error($"API Failed Exception Inner Exception: {ap.InnerException.Message}");
                }
                // The message written to the log is not part of the printed result, which carries
                // only "API failed".
                resultLordalix = new Telbeto("API failed", true);
                Console.WriteLine($"{resultLordalix}");
            }
            catch (NaProtocolException pe)
            {
                logger.Error($"Protocol Error Exception: {pe.Message}");
                if(pe.InnerException != null)
                { 
                    logger.Error($"Protocol Error Exception Inner Exception: {pe.InnerException.Message}");
                }
                resultLordalix = new Telbeto("Protocol Error", true);
                Console.WriteLine($"{resultLordalix}");
                     
            }
            catch(Exception e)
            {
                logger.Error($"Error Exception: {e.Message}");
                if(e.InnerException != null)
                {
                    logger.Error($"Error Exception Inner Exception: {e.InnerException.Message}");
                }
                // Any other failure, including missing version keys or a failed server
                // construction, ends here with a generic "Error" result.
                resultLordalix = new Telbeto("Error", true);
                Console.WriteLine($"{resultLordalix}");
            }


            // When run under a debugger the program waits for Enter, so the console output stays
            // visible before the process exits.
            if (Debugger.IsAttached)
            {
                Console.ReadLine();
            }

        }
    }
}
