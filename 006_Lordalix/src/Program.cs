/*
 * Polls one storage node for performance counters through the NetApp Manage API and prints the
 * outcome as a Telbeto object on the console. Main registers the command-line options, parses them
 * and opens an HTTPS login/password session. It uses the node UUID given as an option, or else
 * looks it up by listing the system:node instances. It then requests a fixed set of counters for
 * that node and collects each name/value pair into a ResultCounter list. addResults turns that
 * list into named Telbeto results, and connection, login or API failures are caught and turned
 * into an error Telbeto instead.
 */
using System;
using System.Collections.Generic;
using Lordalix.Config;
using Lordalix.Xml;
using NetApp.Manage;
using NetAppUtils;

namespace Lordalix
{
    class Program
    {
        /// <summary>
        /// Adds the counters to telbeto in a fixed order, which is the order the results are
        /// written out. Each entry is found by its Name. Its value is read with Convert&lt;long&gt;
        /// using the key string given in that call, which for partner_ops is "iscsi_partner_ops".
        /// Every name looked up here also appears in the counter list that Main requests.
        /// </summary>
        static void addResults(List<ResultCounter> resultList, ref Telbeto telbeto)
        {
            // Operation counters are stored unscaled, as an absolute count.
            long value = resultList.Find(result => result.Name == "cifs_ops").Result.Convert<long>("cifs_ops");
            telbeto.Results.Add(new Result("CIFS Ops", value) { Unit = UnitType.Count, Mode = ModeType.Absolute });

            value = resultList.Find(result => result.Name == "fcp_ops").Result.Convert<long>("fcp_ops");
            telbeto.Results.Add(new Result("FCP Ops", value) { Unit = UnitType.Count, Mode = ModeType.Absolute });

            value = resultList.Find(result => result.Name == "http_ops").Result.Convert<long>("http_ops");
            telbeto.Results.Add(new Result("HTTP Ops", value) { Unit = UnitType.Count, Mode = ModeType.Absolute });

            value = resultList.Find(result => result.Name == "iscsi_ops").Result.Convert<long>("iscsi_ops");
            telbeto.Results.Add(new Result("ISCSI Ops", value) { Unit = UnitType.Count, Mode = ModeType.Absolute });

            value = resultList.Find(result => result.Name == "nfs_ops").Result.Convert<long>("nfs_ops");
            telbeto.Results.Add(new Result("NFS Ops", value) { Unit = UnitType.Count, Mode = ModeType.Absolute });

            value = resultList.Find(result => result.Name == "partner_ops").Result.Convert<long>("iscsi_partner_ops");
            telbeto.Results.Add(new Result("ISCSI Partner Ops", value) { Unit = UnitType.Count, Mode = ModeType.Absolute });

            // Data counters are multiplied by 1024 before being stored, with automatic decimals.
            // For example, a raw value of 250 becomes 256000 bytes.
            value = resultList.Find(result => result.Name == "disk_data_read").Result.Convert<long>("disk_data_read");
            telbeto.Results.Add(new Result("Disk Read", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "disk_data_written").Result.Convert<long>("disk_data_written");
            telbeto.Results.Add(new Result("Disk Write", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "fcp_data_recv").Result.Convert<long>("fcp_data_recv");
            telbeto.Results.Add(new Result("FCP Read", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "fcp_data_sent").Result.Convert<long>("fcp_data_sent");
            telbeto.Results.Add(new Result("FCP Write", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "hdd_data_read").Result.Convert<long>("hdd_data_read");
            telbeto.Results.Add(new Result("HDD Read", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "hdd_data_written").Result.Convert<long>("hdd_data_written");
            telbeto.Results.Add(new Result("HDD Write", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "iscsi_data_recv").Result.Convert<long>("iscsi_data_recv");
            telbeto.Results.Add(new Result("ISCSI Read", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "iscsi_data_sent").Result.Convert<long>("iscsi_data_sent");
            telbeto.Results.Add(new Result("ISCSI Write", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            // The network counters use the bandwidth byte unit, while the disk, protocol, partner
            // and tape counters use the disk byte unit.
            value = resultList.Find(result => result.Name == "net_data_recv").Result.Convert<long>("net_data_recv");
            telbeto.Results.Add(new Result("Network Read", value * 1024) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "net_data_sent").Result.Convert<long>("net_data_sent");
            telbeto.Results.Add(new Result("Network Write", value * 1024) { Unit = UnitType.BytesBandwidth, Mode = ModeType.Absolute, ValueLookup = "", DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "partner_data_recv").Result.Convert<long>("partner_data_recv");
            telbeto.Results.Add(new Result("ISCSI Partner Read", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "partner_data_sent").Result.Convert<long>("partner_data_sent");
            telbeto.Results.Add(new Result("ISCSI Partner Write", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "ssd_data_read").Result.Convert<long>("ssd_data_read");
            telbeto.Results.Add(new Result("SSD Read", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "ssd_data_written").Result.Convert<long>("ssd_data_written");
            telbeto.Results.Add(new Result("SSD Write", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, ValueLookup = "", DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "tape_data_read").Result.Convert<long>("tape_data_read");
            telbeto.Results.Add(new Result("Tape Read", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, ValueLookup = "", DecimalMode = DecimalModeType.Auto });

            value = resultList.Find(result => result.Name == "tape_data_written").Result.Convert<long>("tape_data_written");
            telbeto.Results.Add(new Result("Tape Write", value * 1024) { Unit = UnitType.BytesDisk, Mode = ModeType.Absolute, ValueLookup = "", DecimalMode = DecimalModeType.Auto });
        }

        /// <summary>
        /// Runs one poll: configure, parse arguments, connect, resolve the node, fetch counters,
        /// build the Telbeto result, print it.
        /// </summary>
        static void Main(string[] args)
        {
            Telbeto telbeto;
            List<ResultCounter> resultList = new List<ResultCounter>();
            bool debugLog = false;

            // All options must be registered before parseArguments runs. Host, User, Password and
            // SensorID are created with the required flag set, while NodeUUID and Debug are
            // optional. Port defaults to 443 and is limited to 1–65535, and Timeout defaults to
            // 60.
            Config.Config.Instance.Items.Add(new ConfigItem("Host", "host",
                                                     "The host address of the server", true));
            Config.Config.Instance.Items.Add(new ConfigItem("User", "user",
                                                     "The user to login", true));
            Config.Config.Instance.Items.Add(new ConfigItem("Password", "password",
                                                     "The password for login", true));
            Config.Config.Instance.Items.Add(new ConfigItemInteger("Port", "port",
                                                            "The port of the server", 443) { Minimum = 1, Maximum = 65535 });
            Config.Config.Instance.Items.Add(new ConfigItem("NodeUUID", "nodeuuid",
                                                     "Node UUID", false));
            Config.Config.Instance.Items.Add(new ConfigItem("SensorID", "sensorid",
                                                     "The ID of the sensor", true));
            Config.Config.Instance.Items.Add(new ConfigItem("Debug", "debug",
                                                     "Path to debug log", false));
            Config.Config.Instance.Items.Add(new ConfigItemInteger("Timeout", "timeout",
                                                            "Timeout limit", 60));
            string sensorID;

            // When parsing fails, the text returned through sensorID is appended to "error ". That
            // error Telbeto is printed and the program exits before any connection is made.
            if (!Config.Config.Instance.parseArguments(args, out sensorID))
            {
                telbeto = new Telbeto("error " + sensorID, true);
                Console.WriteLine(telbeto);

                return;
            }

            string host = Config.Config.Instance["Host"] as string;
            string user = Config.Config.Instance["User"] as string;
            string password = Config.Config.Instance["Password"] as string;
            int port = (int)Config.Config.Instance["port"];
            int timeout = (int)Config.Config.Instance["Timeout"];

            string debugPath = "";

            // Debug logging is switched on only when a debug path was supplied. debugPath then
            // receives both the raw API response and the final output.
            if ((Config.Config.Instance["debug"] as string) != null)
            {
                debugPath = Config.Config.Instance["debug"] as string;
                debugLog = true;
            }

            try
            {
                // Builds the session for API version 1.21. It uses the configured port and
                // timeout, HTTPS transport and login/password authentication with the given
                // credentials.
                NaServer server = new NaServer(host, 1, 21);
                server.ServerType = NaServer.SERVER_TYPE.FILER;
                server.TransportType = NaServer.TRANSPORT_TYPE.HTTPS;
                server.Port = port;
                server.Style = NaServer.AUTH_STYLE.LOGIN_PASSWORD;

                server.TimeOut = timeout;
                server.SetAdminUser(user, password);
                string nodeUUID;

                // A supplied NodeUUID skips the lookup request entirely.
                if ((Config.Config.Instance["NodeUUID"] as string) != null)
                {
                    nodeUUID = Config.Config.Instance["NodeUUID"] as string;
                }
                else
                {
                    // Lists the instances of the system:node performance object. The
                    // desired-attributes element narrows each returned instance-info to its name
                    // and uuid.
                    NaElement invoke = new NaElement("perf-object-instance-list-info-iter");

                    NaElement desiredAttributes = new NaElement("desired-attributes");
                    invoke.AddChildElement(desiredAttributes);

                    NaElement instanceInfo = new NaElement("instance-info");
                    desiredAttributes.AddChildElement(instanceInfo);
                    instanceInfo.AddNewChild("name", "");
                    instanceInfo.AddNewChild("uuid", "");

                    invoke.AddNewChild("objectname", "system:node");

                    NaElement response = server.InvokeElem(invoke);

                    // With zero records, a plain message is printed and Main returns. In that case
                    // no Telbeto is written and nothing goes to the debug log.
                    if (response.GetChildIntValue("num-records", 0) == 0)
                    {
                        Console.WriteLine("No server(s) information available\n");
                        return;
                    }

                    // Only the first instance-info under attributes-list is used, so its uuid
                    // decides which node is polled.
                    NaElement node = response.GetChildByName("attributes-list").GetChildByName("instance-info");

                    nodeUUID = node.GetChildContent("uuid");
                }

                // Requests the counter values of the single system:node instance identified by
                // nodeUUID.
                NaElement request = new NaElement("perf-object-get-instances");

                NaElement counters = new NaElement("counters");
                request.AddChildElement(counters);

                NaElement count = new NaElement("counter");
                // The counters are sent as one comma-separated string. Each name here must match a
                // lookup in addResults, or that lookup finds no entry.
                string counter = "cifs_ops,nfs_ops,fcp_ops,fcp_data_recv,fcp_data_sent,iscsi_ops,iscsi_data_recv,iscsi_data_sent,partner_ops,partner_data_recv,partner_data_sent,http_ops,net_data_recv,net_data_sent,disk_data_read,disk_data_written,hdd_data_read,hdd_data_written,tape_data_read,tape_data_written,ssd_data_read,ssd_data_written";
                count.SetContent(counter);
                counters.AddChildElement(count);

                NaElement instanceList = new NaElement("instance-uuids");
                request.AddChildElement(instanceList);

                instanceList.AddNewChild("instance-uuid", nodeUUID);

                request.AddNewChild("objectname", "system:node");
                // privilege-level is sent as an element with an empty value.
                request.AddNewChild("privilege-level", "");

                NaElement invokeReq = server.InvokeElem(request);

                // The raw response is logged before its status is checked, so failed calls are
                // recorded too.
                if(debugLog)
                    Utils.WriteDebug(debugPath, invokeReq.ToPrettyString(" ") );

                // Any status other than "passed" gives a generic error result, and no counters are
                // read.
                if (!invokeReq.GetAttr("status").Equals("passed"))
                {
                    telbeto = new Telbeto("error", true);
                }
                else
                {
                    telbeto = new Telbeto("OK");

                    // Walks instances, then instance-data, then counters, reading only the first
                    // child at each step. Every counter child then contributes one name/value
                    // ResultCounter.
                    foreach (NaElement element in invokeReq.GetChildByName("instances").GetChildByName("instance-data").GetChildByName("counters").GetChildren())
                    {
                        resultList.Add(new ResultCounter(element.GetChildContent("name"), element.GetChildContent("value")));
                    }

                    // Called only after the list is filled, because addResults looks each counter
                    // up by name.
                    addResults(resultList, ref telbeto);
                }
            }
            catch (TimeoutException te)
            {
                // The catch blocks run from the most specific exception types to the general
                // Exception. That order lets timeouts, login failures, API failures and protocol
                // errors each get their own message prefix.
                telbeto = new Telbeto("Timeout" + te.Message, true);
            }
            catch (NaAuthException na)
            {
                telbeto = new Telbeto("Bad login/password " + na.Message, true);
            }
            catch (NaApiFailedException na)
            {
                telbeto = new Telbeto("API failed (" + na.Message + ")", true);
            }
            catch (NaProtocolException na)
            {
                telbeto = new Telbeto("Protocol Error " + na.Message, true);
            }
            catch (Exception ex)
            {
                // Catches anything else, including a missing element in the response tree, and
                // reports it with the exception message.
                telbeto = new Telbeto("Error " + ex.Message, true);
            }

            // Every path that reaches this point has assigned telbeto. That includes the
            // successful path, the non-passed status and each catch block.
            if (debugLog)
                Utils.WriteDebug(debugPath, telbeto.ToString());

            Console.WriteLine(telbeto);
        }
    }
}
