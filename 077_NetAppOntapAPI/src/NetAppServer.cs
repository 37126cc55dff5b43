/*
 * Wraps one ONTAP storage connection and turns ZAPI requests into flat string dictionaries for
 * monitoring sensors. The constructor reads host, port, credentials, the HTTPS flag and the
 * timeout from a Config. Init then connects, trying the entries of _tls in order and proving each
 * attempt with a version query, and LogVersionInfos records and stores the system version. Most
 * public methods build a request element through the API helper, send it through Invoke, which
 * follows next-tag pagination and merges the pages, and pass the merged reply to
 * API.convertToDictionary with a CounterClass that picks how it is flattened. Several methods
 * merge dictionaries with Add, so a key present in both sources throws instead of being
 * overwritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lordalix.Config;
using Lordalix.Logging;
using NetApp.Manage;
using NetAppUtils;

namespace NetAppOntapAPI
{
    public class NetAppServer
    {
        /// <summary>
        /// Default list tag for Invoke: during pagination, children of this element are appended
        /// from every later page into the first reply.
        /// </summary>
        private const string AttributesList = "attributes-list"; //List of Attributes for the request return

        public string Host { get; }
        public int Port { get; }
        public string User { get; }
        public string Password { get; }
        /// <summary>
        /// True selects HTTPS as the NaServer transport in Connect, false selects HTTP.
        /// </summary>
        public bool Protocol { get; }
        /// <summary>
        /// Set only by LogVersionInfos at the end of construction; stays 0 until then.
        /// </summary>
        public int VersionGeneration { get; private set; }
        public int VersionMajor { get; private set; }
        public int VersionMinor { get; private set; }
        public int Timeout { get; }
        public Logger Log { get; }

        /// <summary>
        /// Indexed by _runner: index 0 restricts the client to TLS 1.2, and index 1 allows TLS 1.2
        /// and 1.1.
        /// </summary>
        private readonly List<string> _tls = new List<string>() { "Tls12", "Tls11" }; // template procotol names for the ServicePointManager
        private readonly bool _logging;
        /// <summary>
        /// Set once a connection attempt and its version query both succeed; ends the retry loop in
        /// Init.
        /// </summary>
        private bool _connected;
        private NaServer _filer;
        /// <summary>
        /// Current index into _tls; a value above 1 means every TLS option has failed.
        /// </summary>
        private int _runner;

        /// <summary>
        /// Construction performs network calls: Init connects and queries the version, then
        /// LogVersionInfos queries the API and system versions, so the constructor throws if the
        /// filer is unreachable or rejects the login.
        /// </summary>
        public NetAppServer(Config config, ref Logger log)
        {
            Host = config["Host"] as string;
            Port = (int)config["port"];
            User = config["User"] as string;
            Password = config["Password"] as string;
            Protocol = Convert.ToBoolean(config["https"]);
            Timeout = (int)config["Timeout"];
            Log = log;
            _logging = Log != null;

            // Must run before LogVersionInfos, because Info and the version queries use the _filer
            // created by Connect.
            Init();

            //____________________Logging of API Infos____________________
            LogVersionInfos();
        }

        /// <summary>
        /// Same as the main constructor, but the settings come from Config.Instance.
        /// </summary>
        public NetAppServer(ref Logger log) : this(Config.Instance, ref log)
        {
        }

        /// <summary>
        /// Reads from the live NaServer, so this is only valid after Connect has created _filer.
        /// </summary>
        public string Info()
        {
            return string.Format("Port: {0} TransportType: {1}", _filer.Port, _filer.TransportType);
        }

        public Dictionary<string, string> getVersion()
        {
            // AttributesList is passed explicitly here although it is also Invoke's default list
            // tag.
            return API.convertToDictionary(Invoke(API.GetSystemVersion(), AttributesList), API.CounterClass.Version);
        }

        public Dictionary<string, string> getAPIVersion()
        {
            return API.convertToDictionary(Invoke(API.GetOntapiVersion(), AttributesList), API.CounterClass.API);
        }



        public Dictionary<string, string> getDiskCounter(string uuid)
        {
            return API.convertToDictionary(Invoke(API.GetPerfObj(API.NetAppObjects.Disk, uuid)), API.CounterClass.Instance);
        }

        public Dictionary<string, string> getIOCounter(string uuid)
        {
            return API.convertToDictionary(Invoke(API.GetPerfObj(API.NetAppObjects.IO, uuid)), API.CounterClass.Instance);
        }

        public Dictionary<string, string> getSystemCounter(string uuid)
        {
            // Node details and performance counters are fetched separately and merged into one
            // dictionary keyed by counter name.
            var systemInfo = Invoke(API.GetSystemNode(uuid)); //Call SystemNode Info

            //Get SystemPerfObj
            var systemCounter = Invoke(API.GetPerfObj(API.NetAppObjects.System, uuid));

            //Convert Results to Dictionary
            var env = API.convertToDictionary(systemInfo, API.CounterClass.Details, uuid);
            var counter = API.convertToDictionary(systemCounter, API.CounterClass.Instance);

            //Get Nodename from env dictionary
            var nodeName = env["node"];

            //Get SpareDisk Counter + Add to counter dictionary
            var spareDiskCounter = Invoke(API.CheckSpareDisks(nodeName));
            // Takes the node name from the details dictionary, so env must contain a "node" entry
            // or the indexer throws KeyNotFoundException.
            counter.Add("spareDisks", spareDiskCounter.GetChildContent("is-spare-low"));

            //Get SpareDiskInfo + Add to counter dictionary
            var spareDiskData = API.convertToDictionary(Invoke(API.GetSpareDisks(nodeName)), API.CounterClass.SpareDisks);
            // Add throws ArgumentException if a spare-disk key already exists among the
            // performance counters.
            spareDiskData.ToList().ForEach(x => counter.Add(x.Key, x.Value));

            // The returned dictionary is env, holding node details plus every counter, the spare
            // flag and the spare-disk data merged in.
            counter.ToList().ForEach(x => env.Add(x.Key, x.Value));

            return env;
        }

        public Dictionary<string, string> getAggrCounter(string uuid)
        {
            //Get AggrPerfObj with getPerfObj function from API 
            var aggrCounter = Invoke(API.GetPerfObj(API.NetAppObjects.Aggregate, uuid));
            // Performance counters and aggregate attributes come from two separate requests for
            // the same uuid.
            var aggrInfo = Invoke(API.GetAggregate(uuid)); //Call aggregate info with getAggregate from API

            //Convert Results to Dictionary
            var counter = API.convertToDictionary(aggrCounter, API.CounterClass.Instance);
            var attrDic = API.convertToDictionary(aggrInfo, API.CounterClass.Aggregate, uuid);

            // Counters are copied into the attribute dictionary, so a counter whose name matches
            // an attribute makes Add throw.
            counter.ToList().ForEach(x => attrDic.Add(x.Key, x.Value));

            return attrDic;
        }

        public Dictionary<string, string> getNicCounter(string uuid)
        {
            return API.convertToDictionary(Invoke(API.GetPerfObj(API.NetAppObjects.Nic, uuid)), API.CounterClass.Instance);
        }

        public Dictionary<string, string> GetPhysicalPortInfo(string uuid)
        {
            return API.convertToDictionary(Invoke(API.GetNicInfo(uuid)), API.CounterClass.NicInfo);
        }

        public Dictionary<string, string> getNicInstances()
        {
            return API.convertToDictionary(Invoke(API.ListPerfObj(API.NetAppObjects.Nic)), API.CounterClass.Nic);
        }

        public Dictionary<string, string> getInstances(API.NetAppObjects obj)
        {
            return API.convertToDictionary(Invoke(API.ListPerfObj(obj)), API.CounterClass.Generic);
        }

        public Dictionary<string, string> getVolumeCounter(string uuid)
        {
            var volumeResults = Invoke(API.GetVolume(uuid));
            // A volume query with zero records means the stored uuid no longer matches a volume,
            // and the sensor is told to be recreated rather than getting an empty result.
            if (volumeResults.GetChildContent("num-records").Equals("0"))
            {
                throw new NaApiFailedException("Wrong UUID: To continue monitoring, please create this sensor anew.");
            }

            return API.convertToDictionary(volumeResults, API.CounterClass.Details);
        }

        public Dictionary<string, string> getVolumes()
        {
            return API.convertToDictionary(Invoke(API.GetVolume("*")), API.CounterClass.Volume);
        }

        public Dictionary<string, string> getLunCounter(string uuid)
        {
            // The LUN path from this first lookup is the key for the second query, so counterLun
            // must contain "path".
            var lunResults = Invoke(API.GetLuns(uuid));
            var counterLun = API.convertToDictionary(lunResults, API.CounterClass.Details);

            //Get additional LUN info by path + Add to counter dictionary
            var lunInfo = Invoke(API.GetLunInfo(counterLun["path"]));
            // A missing info record is not an error; the basic LUN details are returned on their
            // own.
            if (!lunInfo.GetChildContent("num-records").Equals("0"))
            {
                var infoCounter = API.convertToDictionary(lunInfo, API.CounterClass.Details);
                // "path" is already in counterLun and Add throws on duplicates, so it is removed
                // before merging; vserver and block-size are dropped from the merged result the
                // same way.
                infoCounter.Remove("path");
                infoCounter.Remove("vserver");
                infoCounter.Remove("block-size");
                infoCounter.ToList().ForEach(x => counterLun.Add(x.Key, x.Value));
            }

            return counterLun;
        }

        public Dictionary<string, string> getLuns()
        {
            // get LUNs
            var lunResults = Invoke(API.GetLuns("*"));
            // No LUNs gives an empty dictionary instead of passing an empty reply to
            // convertToDictionary.
            if (lunResults.GetChildContent("num-records").Equals("0"))
            {
                return new Dictionary<string, string>();
            }

            return API.convertToDictionary(lunResults, API.CounterClass.Lun);
        }

        public Dictionary<string, string> GetLifCounter(string uuid)
        {
            return API.convertToDictionary(Invoke(API.GetPerfObj(API.NetAppObjects.Lif, uuid)), API.CounterClass.Instance);
        }
        public Dictionary<string, string> GetNetworkInterfaceInfo(string interfaceName)
        {
            return API.convertToDictionary(Invoke(API.GetNetworkInterfaces(interfaceName)), API.CounterClass.NetInterfacesInfo);
        }
        public Dictionary<string, string> getVolumeSnapshots(string volumeUUID)
        {
            return API.convertToDictionary(Invoke(API.GetVolumeSnapshots(volumeUUID)), API.CounterClass.Snapshot);
        }
        /// <summary>
        /// Fills a fixed set of keys so callers can always read them; values the filer sends
        /// overwrite the defaults, and any other child names it returns are added as new keys.
        /// </summary>
        public Dictionary<string, string> GetSnapMirrorInfo(string uniqueId)
        {
            //get Snapmirror data for selected snapmirror
            var resultSnapmirrorInfo = Invoke(API.GetSnapMirror(uniqueId));
            //create dictionary with default values, which will be overwritten if any value gets returned from the API
            Dictionary<string, string> smInfo = new Dictionary<string, string>() {
                        { "is-healthy", "false" },
                        { "lag-time", "-1" },
                        { "unhealthy-reason", "Unknown" },
                        { "last-transfer-duration", "-1" },
                        { "last-transfer-size", "-1" },
                        { "last-transfer-error", "" },
                        { "last-transfer-type", "" },
                        { "last-transfer-end-timestamp", "-1" },
                        { "relationship-status", "0" },
                        { "resync-failed-count", "-1" },
                        { "update-failed-count", "-1" },
                        { "mirror-state", "Unknown" },
                        { "policy-type", "Unknown" }
             };

            //convert all the values that come from the API
            var listNode = resultSnapmirrorInfo.GetChildByName(AttributesList);
            if (listNode == null)
            {
                throw new Exception("SnapMirror not found");
            }
            var smInfoNode = listNode.GetChildByName("snapmirror-info");
            // Only the first snapmirror-info child is read; each of its children becomes an entry
            // keyed by element name.
            foreach (var info in smInfoNode.GetChildren())
            {
                smInfo[info.GetName()] = info.GetContent();
            }
            //convert the lag-time from exact date back to the lag time in hours and days
            if (smInfo["last-transfer-end-timestamp"] != "-1")
            {
                // The timestamp is read as Unix seconds and subtracted from the current UTC time.
                var date = Utils.FromUnixTime(Convert.ToInt64(smInfo["last-transfer-end-timestamp"]));
                var span = DateTime.Now.ToUniversalTime().Subtract(date);
                // The key keeps its name but now holds whole elapsed hours, with minutes dropped:
                // 1 day 5 hours 40 minutes gives 5 + 1*24 = 29.
                smInfo["last-transfer-end-timestamp"] = (span.Hours + span.Days * 24).ToString();
            }
            //gets returned object. If there are any missing values not gotten by the API the default values will be returned
            return smInfo;
        }
        public Dictionary<string, string> GetSnapMirrors()
        {
            // An empty filter string asks for all relationships; Invoke merges their pages under
            // attributes-list.
            var result = Invoke(API.GetSnapMirror(""));
            Dictionary<string, string> SnapMirrors = new Dictionary<string, string>();
            var list = result.GetChildByName(AttributesList);

            if (list == null)
            {
                throw new Exception("No SnapMirrors found");
            }

            foreach (var i in list.GetChildren())
            {
                var src = i.GetChildByName("source-location").GetContent();
                var dest = i.GetChildByName("destination-location").GetContent();
                var type = i.GetChildByName("relationship-type").GetContent();
                // The value keeps source, destination and type joined by "||", and the key is
                // built from the same parts joined by "::".
                var value = src + "||" + dest + "||" + type;
                // Load-sharing entries are always keyed by source, destination and short type, so
                // a repeated source/destination pair makes Add throw.
                if (type == "load_sharing")
                {
                    SnapMirrors.Add(src + "::" + dest + "::" + getRelationshipShort(type), value);
                }
                else if (SnapMirrors.ContainsKey(src + "::" + getRelationshipShort(type)))
                {
                    // A second relationship of the same type from the same source gets a key that
                    // includes the destination; e.g. DP from s to d1 then s to d2 yields "s::DP"
                    // and "s::d2::DP".
                    SnapMirrors[src + "::" + dest + "::" + getRelationshipShort(type)] = value;
                }
                else
                {
                    // The first relationship of a type from a source is keyed by source and short
                    // type only.
                    SnapMirrors.Add(src + "::" + getRelationshipShort(type), value);
                }
            }
            return SnapMirrors;
        }
        /// <summary>
        /// Maps relationship types to short labels; an unrecognised type is returned unchanged.
        /// </summary>
        private string getRelationshipShort(string type)
        {
            switch (type)
            {
                case "data_protection":
                    return "DP";
                case "load_sharing":
                    return "LS";
                case "vault":
                    return "Vault";
                case "restore":
                    return "Restore";
                case "transition_data_protection":
                    return "TDP";
                case "extended_data_protection":
                    return "XDP";
                default:
                    return type;
            }
        }

        /// <summary>
        /// Sends one request and returns one reply, logging both as pretty-printed XML at debug
        /// level when a logger exists.
        /// </summary>
        protected virtual NaElement InvokeElement(NaElement call)
        {
            if (_logging)
            {
                Log.Debug("Sent request:\n " + call.ToPrettyString(""));
            }

            var result = _filer.InvokeElem(call);

            if (_logging)
            {
                Log.Debug("Received response:\n " + result.ToPrettyString(""));
            }

            return result;
        }

        /// <summary>
        /// Repeats the call while the previous reply has a next-tag element, appending each later
        /// page's listTag children into the first reply's list and updating its num-records count
        /// to match. The call element is modified between pages, because a tag child is added or
        /// updated.
        /// </summary>
        protected virtual NaElement Invoke(NaElement call, string listTag = AttributesList)
        {
            NaElement result = null;
            NaElement invokeResult = null;
            // The result == null test forces the first request, when invokeResult is still null
            // and HasNextTag returns false.
            while (HasNextTag(invokeResult) || result == null)
            {
                // On the first pass invokeResult is null, so the call is sent without a tag.
                SetNextTag(call, invokeResult);
                invokeResult = InvokeElement(call);

                if (result == null)
                {
                    result = invokeResult;
                }
                else
                {
                    // A later page without the list element stops pagination, and the pages merged
                    // so far are returned.
                    var currentList = invokeResult.GetChildByName(listTag);
                    if (currentList == null)
                    {
                        break;
                    }
                    var elementList = result.GetChildByName(listTag);
                    foreach (var lun in currentList.GetChildren())
                    {
                        elementList.AddChildElement(lun);
                    }
                    // The null-conditional leaves replies without num-records unchanged.
                    result.GetChildByName("num-records")?.SetContent(elementList.GetChildren().Count.ToString());
                }
            }
            return result;
        }

        #region Initialization

        /// <summary>
        /// Tries each TLS setting at most once: any other failure moves _runner to the next entry,
        /// and after the second failure the finally block throws. An authentication failure
        /// rethrows at once without trying the other TLS setting.
        /// </summary>
        private void Init()
        {
            // The loop ends either on success, when _connected is set, or by the exception thrown
            // from finally.
            while (_runner <= 1 && !_connected)
            {
                try
                {
                    if (_logging) Log.Debug("Connection to filer with " + _tls[_runner]);
                    Connect(Host, Port, User, Password, Protocol, Timeout);
                    // Connect only builds the client, so this version query is the first real
                    // request and is what proves the connection works.
                    getVersion();
                    if (_logging) Log.Debug("Connection successful with " + _tls[_runner]);
                    _connected = true;
                }
                catch (NaAuthException e)
                {
                    _runner = 0;
                    Log?.Error("Authentication failed: " + e.Message);
                    throw;
                }
                catch (Exception e)
                {
                    if (_logging) Log.Debug("Failed to setup connection: " + e.Message);
                    // Advancing _runner makes the next Connect use the next _tls entry; once it
                    // reaches 2 the finally block below throws.
                    _runner++;
                    if (_logging && _runner <= 1) Log.Debug("Changing TLS version to " + _tls[_runner]);
                }
                finally
                {
                    // Runs after the catch in the same pass, so the final failure is raised right
                    // after _runner is advanced past the last entry.
                    if (_runner > 1)
                    {
                        throw new Exception("Failed opening connection to Filer, check TLS settings");
                    }
                }
            }
        }

        /// <summary>
        /// Sets the process-wide ServicePointManager protocol for the current _tls entry, then
        /// replaces _filer with a new NaServer configured from the arguments and logs in with the
        /// given credentials.
        /// </summary>
        private void Connect(string host, int port, string user, string password, bool protocol, int timeout)
        {
            //set Connection Protocol Variables
            switch (_tls[_runner])
            {
                case "Tls12":
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    break;
                case "Tls11":
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11;
                    break;
                default:
                    _filer.TransportType = NaServer.TRANSPORT_TYPE.HTTP;
                    break;
            }

            //sets defaults for connection    
            _filer = new NaServer(host, 1, 3)
            {
                ServerType = NaServer.SERVER_TYPE.FILER,
                TransportType = protocol ? NaServer.TRANSPORT_TYPE.HTTPS : NaServer.TRANSPORT_TYPE.HTTP,
                Port = port,
                Style = NaServer.AUTH_STYLE.LOGIN_PASSWORD,
                TimeOut = timeout
            };

            //sets login credentials 
            _filer.SetAdminUser(user, password);
        }

        #endregion

        #region Pagination Handler

        /// <summary>
        /// Copies the previous reply's next-tag value into the call's tag child, adding the child
        /// or updating it; does nothing on the first call or when the reply has no non-empty
        /// next-tag.
        /// </summary>
        private static void SetNextTag(NaElement call, NaElement previousResult)
        {
            var nextTag = previousResult?.GetChildByName("next-tag");
            // The null-conditionals cover a null previous result and a missing next-tag element.
            if (string.IsNullOrEmpty(nextTag?.GetContent()))
            {
                return;
            }

            if (call.GetChildByName("tag") == null)
            {
                call.AddNewChild("tag", nextTag.GetContent());
            }
            else
            {
                call.GetChildByName("tag").SetContent(nextTag.GetContent());
            }
        }

        /// <summary>
        /// Tests only whether a next-tag element exists, not its content; a null element gives
        /// false.
        /// </summary>
        private static bool HasNextTag(NaElement element)
        {
            return element?.GetChildByName("next-tag") != null;
        }

        #endregion
        /// <summary>
        /// Besides logging, this is the only place the Version properties are set, from the
        /// generation, major and minor fields of the system version reply.
        /// </summary>
        private void LogVersionInfos()
        {
            Log?.Debug("Server: " + Info());

            // Reading major-version and minor-version by indexer throws if the API version reply
            // lacks either key.
            var apiAttributes = getAPIVersion();
            Log?.Debug("API Version: " + apiAttributes["major-version"] + "." + apiAttributes["minor-version"]);

            var systemAttributes = getVersion();
            var generation = systemAttributes.GetAs<int>("generation");
            var major = systemAttributes.GetAs<int>("major");
            var minor = systemAttributes.GetAs<int>("minor");

            VersionGeneration = generation;
            VersionMajor = major;
            VersionMinor = minor;

            Log?.Debug($"System Version: {generation}.{major}.{minor}");
        }
    }
}
