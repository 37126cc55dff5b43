/*
 * Reads connection settings and an aggregate UUID from the command line, sends two requests to a
 * cluster through the NetApp management API, and prints a Telbeto object built from the replies.
 * Main runs in one pass: it registers and parses the config items, sets up the server, calls
 * aggr-get-iter for the aggregate's inode, space and RAID-state attributes, then calls
 * perf-object-get-instances for four aggregate performance counters. It finds the wanted aggregate
 * by UUID in the first reply and turns the counters and attributes into channel results. An
 * exception inside the query block replaces the result with an error Telbeto, and the final object
 * goes to stdout and, when a debug path is set, to the debug file.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Lordalix.Xml;
using NetApp.Manage;
using NetAppUtils;
using Lordalix.Config;

/**
   @mainpage
   get some basic performance info for aggregates for c-dot clusters

   This sensor measures some performance variables of the given aggregates

 **/

namespace Lordalix
{
    /// <summary>
    /// Holds only the entry point, and all state lives in Main's locals.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Every path ends by printing one Telbeto. Error results are built with true as the second
        /// constructor argument, and the normal result is built with "OK" alone.
        /// </summary>
        static void Main(string[] args)
        {
            Telbeto telbeto;
            string aggrUUID;
            List<NaElement> volumes = new List<NaElement>();
            List<ResultCounter> results = new List<ResultCounter>();
            // Becomes true only when a debug path was passed, and it gates every Utils.WriteDebug
            // call.
            bool debug = false;
            // Shared config instance, and the items must be added before parseArguments so the
            // parser knows which arguments exist.
            Config.Config config = Config.Config.Instance;

            //setup config
            config.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
            config.Items.Add(new ConfigItem("User", "user", "The user to login", true));
            config.Items.Add(new ConfigItem("Password", "password", "The password for login", true));
            // Defaults to 443 when omitted, with Minimum and Maximum set to the TCP port range.
            config.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 443) { Minimum = 1, Maximum = 65535 });
            config.Items.Add(new ConfigItem("SensorID", "sensorid", "The ID of the sensor", true));
            config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
            config.Items.Add(new ConfigItem("AggrUUID", "aggruuid", "Aggregate UUID", true));
            config.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));
          
            //parse args and write error if occured
            string errorMessage;
            // On a parse failure Main prints an error Telbeto and returns before any connection is
            // made. The debug file is not written, because the debug path has not been read yet.
            if (!config.parseArguments(args, out errorMessage))
            {
                telbeto = new Telbeto("error " + errorMessage, true);
                System.Console.WriteLine(telbeto);
                return;
            }


            string hostname = config["Host"] as string;
            string authUser = config["User"] as string;
            string authPassword = config["Password"] as string;
            int port = (int)config["port"];
            int timeout = (int)config["Timeout"];

            //Parse debug and enables Debug
            string debugPath = "";
            // Debug is optional, and without it the as-string lookup gives null and debug logging
            // stays off.
            if ((config["debug"] as string) != null)
            {
                debugPath = (config["debug"] as string);
                debug = true;
            }

            // Everything that talks to the server is in this block, so a failed call or a missing
            // reply element ends in one of the catch clauses below.
            try
            {
                //setup API-Query 1
                NaServer server = new NaServer(hostname, 1, 21);
                // Uses HTTPS and login-style authentication, with the port and timeout taken from
                // the config.
                server.ServerType = NaServer.SERVER_TYPE.FILER;
                server.TransportType = NaServer.TRANSPORT_TYPE.HTTPS;
                server.Port = port;
                server.Style = NaServer.AUTH_STYLE.LOGIN;
                server.TimeOut = timeout;
                server.SetAdminUser(authUser, authPassword);

                aggrUUID = config["AggrUUID"] as string;

                // The desired-attributes tree limits the reply to the listed fields. No query
                // filter is added, so the reply can list several aggregates, and the UUID scan
                // further down picks the right one.
                NaElement aggrGetIter = new NaElement("aggr-get-iter");
                NaElement aggrDesiredAttributes = new NaElement("desired-attributes");
                aggrGetIter.AddChildElement(aggrDesiredAttributes);
                NaElement aggrAttributes = new NaElement("aggr-attributes");
                aggrDesiredAttributes.AddChildElement(aggrAttributes);
                NaElement inodeAttributes = new NaElement("aggr-inode-attributes");
                aggrAttributes.AddChildElement(inodeAttributes);
                NaElement filesTotal = new NaElement("files-total");
                NaElement filesUsed = new NaElement("files-used");
                inodeAttributes.AddChildElement(filesTotal);
                inodeAttributes.AddChildElement(filesUsed);
                NaElement spaceAttributes = new NaElement("aggr-space-attributes");
                aggrAttributes.AddChildElement(spaceAttributes);
                NaElement sizeAvailable = new NaElement("size-available");
                NaElement sizeTotal = new NaElement("size-total");
                NaElement sizeUsed = new NaElement("size-used");
                spaceAttributes.AddChildElement(sizeAvailable);
                spaceAttributes.AddChildElement(sizeTotal);
                spaceAttributes.AddChildElement(sizeUsed);
                NaElement aggrUuid = new NaElement("aggregate-uuid");
                aggrAttributes.AddChildElement(aggrUuid);
                NaElement raidAttributes = new NaElement("aggr-raid-attributes");
                aggrAttributes.AddChildElement(raidAttributes);
                NaElement raidState = new NaElement("state");
                raidAttributes.AddChildElement(raidState);

                //invoke API-Call 1
                NaElement result1 = server.InvokeElem(aggrGetIter);
                // Logs the raw reply in pretty-printed form so that field names and values can be
                // checked against the parsing below.
                if (debug)
                {
                    Utils.WriteDebug(debugPath, result1.ToPrettyString(" "));
                }

                //setup API-Query 2
                NaElement perfObjectsGetInstances = new NaElement("perf-object-get-instances");
                NaElement counters = new NaElement("counters");
                perfObjectsGetInstances.AddChildElement(counters);

                NaElement counter = new NaElement("counter");
                // All four counter names are sent as one comma-separated content string in a
                // single counter element.
                string counterValue = "user_read_blocks,user_reads,user_write_blocks,user_writes";
                counter.SetContent(counterValue);
                counters.AddChildElement(counter);

                NaElement instanceUUIDs = new NaElement("instance-uuids");
                perfObjectsGetInstances.AddChildElement(instanceUUIDs);
                // Restricts the performance query to the single configured aggregate instance.
                instanceUUIDs.AddNewChild("instance-uuid", aggrUUID);

                perfObjectsGetInstances.AddNewChild("objectname", "aggregate");
                perfObjectsGetInstances.AddNewChild("privilege-level", "");

                //invoke API-Call 2
                NaElement result2 = server.InvokeElem(perfObjectsGetInstances);
                if (debug)
                {
                    Utils.WriteDebug(debugPath, result2.ToPrettyString(" "));
                }

                //check if data was recieved
                if (!result1.GetAttr("status").Equals("passed") && !result2.GetAttr("status").Equals("passed"))
                {
                    // Reached only when neither reply reports status passed. One passing reply is
                    // enough to take the else branch.
                    telbeto = new Telbeto("No data recieved", true);
                }
                else
                {
                    
                    // Starts as OK and is replaced by an error Telbeto if the UUID scan below
                    // finds no match.
                    telbeto = new Telbeto("OK"); //i will be using this in the next code blocks a lot

                    //parses all data and searches the specific aggregate we are looking at
                    List<NaElement> aggrList = result1.GetChildByName("attributes-list").GetChildren();
                    // Defaults to 0 when num-records is absent.
                    int num_records = result1.GetChildIntValue("num-records", 0);
                    int aggrIndex = 0;
                    // Linear scan. With 3 records and the target at index 2, indexes 0 and 1 fail
                    // and index 2 matches. With no match, at index 2 the check 3 < 3 fails, so it
                    // prints "No information available" and returns, skipping the debug write at
                    // the end. An empty list makes aggrList[0] throw, and the generic catch
                    // reports that.
                    while(!aggrList[aggrIndex].GetChildContent("aggregate-uuid").Equals(aggrUUID))
                    {
                        if (!(aggrIndex + 1 < num_records))
                        {
                            telbeto = new Telbeto(" No information available ", true);
                            Console.WriteLine(telbeto);
                            return;
                        }
                        aggrIndex++;
                    }
                    // The values stay as strings here and are converted to numbers only when the
                    // results are added.
                    string aggrFilesTotal = aggrList[aggrIndex].GetChildByName("aggr-inode-attributes").GetChildContent("files-total");
                    string aggrFilesUsed = aggrList[aggrIndex].GetChildByName("aggr-inode-attributes").GetChildContent("files-used");

                    string aggrSizeAv = aggrList[aggrIndex].GetChildByName("aggr-space-attributes").GetChildContent("size-available");
                    string aggrSizeTotal = aggrList[aggrIndex].GetChildByName("aggr-space-attributes").GetChildContent("size-total");
                    string aggrSizeUsed = aggrList[aggrIndex].GetChildByName("aggr-space-attributes").GetChildContent("size-used");

                    string aggrState = aggrList[aggrIndex].GetChildByName("aggr-raid-attributes").GetChildContent("state");
                    int aggrStateConv;
                    // Maps the RAID state to the numeric code used with the aggrstate lookup:
                    // online is 0, offline is 1, restrict is 2 and any other state is 3.
                    switch (aggrState)
                    {
                        case "online": aggrStateConv = 0;
                            break;
                        case "offline": aggrStateConv = 1;
                            break;
                        case "restrict": aggrStateConv = 2;
                            break;
                        default: aggrStateConv = 3;
                            break;
                    }

                    //parses all_data and searches the specific parameters of the given aggregate
                    List<NaElement> counterList = result2.GetChildByName("instances").GetChildByName("instance-data").GetChildByName("counters").GetChildren();
                    // Copies each counter's name and value so that the counters can be looked up
                    // by name further down.
                    foreach (NaElement item in counterList)
                    {
                        results.Add(new ResultCounter(item.GetChildContent("name"), item.GetChildContent("value")));
                    }


                    //write data to instance XML
                    telbeto.Results.Add(new Result("Files ", Utils.Convert<long>(aggrFilesUsed, "files used")) { Unit = UnitType.Count });
                    // An absolute byte count, with unit and decimal display set for disk sizes.
                    telbeto.Results.Add(new Result("Bytes Free", Utils.Convert<long>(aggrSizeAv, "byte free")) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

                    // Free share of the aggregate. For example, 200 available of 1000 total gives
                    // 20. Double division means a total of 0 gives infinity or NaN instead of
                    // throwing.
                    double byteAvPercent = (Utils.Convert<double>(aggrSizeAv, "size av") / Utils.Convert<double>(aggrSizeTotal, "size total")) * 100;
                    // Warns when free space drops below 10 percent and reports an error below 5
                    // percent.
                    telbeto.Results.Add(new Result("Bytes Free %", byteAvPercent) { Unit = UnitType.Percent, LimitMode = true, LimitMinWarning = 10, LimitMinError = 5, DecimalMode = DecimalModeType.Auto });

                    // Find returns null when the counter is absent, so reading Result throws and
                    // the generic catch reports the error. The four counter results use
                    // ModeType.Difference, unlike the absolute Bytes Free result.
                    long readblocks = Utils.Convert<long>(results.Find(result => result.Name == "user_read_blocks").Result, "blocks read");
                    telbeto.Results.Add(new Result("Blocks read", readblocks) { Unit = UnitType.Count, Mode = ModeType.Difference, ValueLookup = "" });

                    long writeblocks = Utils.Convert<long>(results.Find(result => result.Name == "user_write_blocks").Result, "blocks written");
                    telbeto.Results.Add(new Result("Blocks written", writeblocks) { Unit = UnitType.Count, Mode = ModeType.Difference, ValueLookup = "" });

                    long userRead = Utils.Convert<long>(results.Find(result => result.Name == "user_reads").Result, "user reads");
                    telbeto.Results.Add(new Result("User reads ", userRead) { Unit = UnitType.Count, Mode = ModeType.Difference, ValueLookup = "" });

                    long userWrite = Utils.Convert<long>(results.Find(result => result.Name == "user_writes").Result, "user writes");
                    telbeto.Results.Add(new Result("User writes", userWrite) { Unit = UnitType.Count, Mode = ModeType.Difference, ValueLookup = "" });

                    // Sends the state code from the switch above, using a custom unit so the named
                    // lookup can turn the code back into a state label.
                    telbeto.Results.Add(new Result("Aggregate State", aggrStateConv) { Unit = UnitType.Custom, ValueLookup = "telbeto.standardlookups.netapp.aggrstate" });

                }

            }
            catch (TimeoutException e)
            {
                // The specific API exceptions are caught before the general Exception, so each
                // gets its own message prefix.
                telbeto = new Telbeto("Timeout" + e.Message, true);
            }
            catch (NaAuthException e)
            {
                telbeto = new Telbeto("Bad login/password " + e.Message, true);
            }
            catch (NaApiFailedException e)
            {
                telbeto = new Telbeto("API failed (" + e.Message + ")", true);
            }
            catch (NaProtocolException e)
            {
                telbeto = new Telbeto("Protocol Error " + e.Message, true);
            }
            catch (Exception e)
            {
                // Catch-all for anything else, including null references and index errors from
                // reply elements that are missing.
                telbeto = new Telbeto("Error " + e.Message, true);
            }

            //Write instance XML to Debug file
            if (debug)
            {
                // Runs only after the try block. The early returns at argument parsing and at the
                // UUID scan never get here.
                Utils.WriteDebug(debugPath, telbeto.ToString());
            }
            // The printed XML is the program's only output to the caller, in both the success and
            // the error case.
            Console.WriteLine(telbeto.ToString());
        }
    }
}
