/*
 * Talks to a XenServer pool through one XenAPI session and writes every result to stdout as XML.
 * The constructor reads the https setting, installs the certificate callback and logs in,
 * following the pool master when the given host is a member. Later queries use that session, and
 * clearSession logs it out at the end. printVMList and printHostList walk all records.
 * printStatistics finds the host serving a VM or host uuid, downloads its rrd_updates window,
 * passes the rows through DataCollector, averages each AVERAGE series and renames it with
 * updateNameAndUnit. Warning carries a clock-drift notice from the first download into the printed
 * results.
 */
using System;
using System.Net;
using System.Collections.Generic;
using XenAPI;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Globalization;
using Lordalix.Config;

namespace XenServerRRDSensor
{
    class XenTool
    {
        #region Properties

        /// <summary>
        /// loadSession replaces Hostname with the master's address when login reports
        /// HOST_IS_SLAVE, so after construction it may differ from the argument.
        /// </summary>
        public string Hostname { get; private set; }
        public string Username { get; private set; }
        public string Password { get; private set; }

        /// <summary>
        /// Null until a clock mismatch is found. Once non-empty, each result gets a warning flag
        /// and the closing text carries it instead of OK.
        /// </summary>
        private string Warning { get; set; }

        /// <summary>
        /// Created by loadSession. Every XenAPI call uses it, and its uuid is sent as session_id to
        /// rrd_updates.
        /// </summary>
        private Session _session;
        /// <summary>
        /// Chooses the scheme for both the XenAPI session and the rrd_updates download.
        /// </summary>
        private bool https;

        #endregion

        #region Constructor

        /// <summary>
        /// Gets all the values needed to be able to communicate with the server and connects to it.
        /// </summary>
        /// <param name="hostname">The name of XenServer: E.g. for a connection to https://192.168.178.1:443/ it would be 192.168.178.1:443</param>
        /// <param name="username">The username for the user that is to be used for the connection</param>
        /// <param name="password">The matching password to the username</param>
        public XenTool(string hostname, string username, string password)
        {
            Hostname = hostname;
            Username = username;
            Password = password;

            // bool.TryParse accepts true or false in any letter case. Anything else, or a null
            // when the item is not set, fails and stops construction.
            if (!bool.TryParse(Config.Instance["https"] as string, out https))
                throw new XenException("https needs to be either \"true\" or \"false\".");
            
            // The callback is static, so it applies to every HTTPS request in the process,
            // including the WebClient downloads.
            ServicePointManager.ServerCertificateValidationCallback += bypassAllCertificateStuff;
            // Must run after https is set, because loadSession picks the URL scheme from it.
            loadSession();
        }
        #endregion

        /// <summary>
        /// Without hosts, each VM is printed with its name and uuid. With hosts, a Type element
        /// shows whether the VM's resident host is one of those addresses.
        /// </summary>
        public void printVMList(IPAddress[] hosts = null)
        {
            Console.WriteLine("<TELBETO>");

            var references = VM.get_all(_session);
            foreach (var vmref in references)
            {
                try
                {
                    var vm = VM.get_record(_session, vmref);
                    if (vm.is_a_template)
                        continue;

                    // The resident host's address must parse as an IP. A host name there, or any
                    // other failure while reading this VM, falls into the empty catch, and the VM
                    // is silently dropped.
                    var mainhost = Host.get_record(_session, vm.resident_on).address;
                    var ips = IPAddress.Parse(mainhost);
                    var isMasterHost = hosts == null ? false : hosts.Contains(ips);

                    // A name containing a colon is cut to the text two characters after the first
                    // colon, e.g. "Control domain on host: srv1" becomes "Control Domain: srv1".
                    if (hosts == null)
                        Console.WriteLine("<VM><Name>{0}</Name><ID>{1}</ID></VM>", vm.name_label.Contains(':') ? "Control Domain: " + vm.name_label.Substring(vm.name_label.IndexOf(':') + 2) : vm.name_label, vm.uuid);
                    else
                        Console.WriteLine("<VM><Name>{0}</Name><ID>{1}</ID><Type>{2}</Type></VM>", vm.name_label.Contains(':') ? "Control Domain: " + vm.name_label.Substring(vm.name_label.IndexOf(':') + 2) : vm.name_label, vm.uuid, isMasterHost ? "Host" : "Pool");
                }
                catch (Exception)
                { }
            }
            Console.Write("</TELBETO>");
        }

        /// <summary>
        /// Program calls this without hosts, so in that use every host is printed with Type Pool.
        /// Hosts whose address is not an IP, or whose record fails to load, are skipped.
        /// </summary>
        public void printHostList(IPAddress[] hosts = null)
        {
            Console.WriteLine("<TELBETO>");
            var all = Host.get_all(_session);
            foreach (var hostRef in all)
            {
                try
                {
                    var host = Host.get_record(_session, hostRef);

                    var ips = IPAddress.Parse(host.address);
                    var isMasterHost = hosts == null ? false : hosts.Contains(ips);

                    Console.WriteLine("<Host><Name>{0}</Name><ID>{1}</ID><Type>{2}</Type></Host>", host.name_label, host.uuid, isMasterHost ? "Host" : "Pool");
                }
                catch (Exception)
                { }
            }
            Console.Write("</TELBETO>");
        }

        /// <summary>
        /// endTime is null on the first call. Only the recursive retry passes a value, which pins
        /// the window end to the server's clock.
        /// </summary>
        public void printStatistics(string uuid, bool isHost, int? endTime = null)
        {
            Host host;
            if (isHost)
            {
                host = getHost(uuid);
            }
            else
            {
                try
                {
                    // getHostForVm throws XenException for a VM that exists but is not running;
                    // that message is printed as the error.
                    host = getHostForVm(uuid);
                }
                catch (XenException ex)
                {
                    printError(ex.Message);
                    return;
                }
            }

            // Null means that no host, or no non-template VM, with this uuid was found.
            if (host == null)
            {
                printError(string.Format("Could not find a {0} with the uuid: {1} in the pool", isHost ? "host" : "vm", uuid));
                return;
            }

            // Statistics are fetched from the located host's own address rather than from
            // Hostname.
            var data = getStatisticsXML(host.address, isHost, endTime);

            // The window check runs only on the first pass, so at most one retry request is made.
            if (endTime == null)
            {
                int start;
                int end;
                //An issue that could theoretically Occur the first poll after the Server is turned on, but an unprecisely set clock,
                //so that this code checks in fact against the old date, but the returned results run against the new date
                if (int.TryParse(data.SelectSingleNode("//xport/meta/start").InnerText, out start)
                    && int.TryParse(data.SelectSingleNode("//xport/meta/end").InnerText, out end))
                {
                    // Accepts start in [end - Frequency - 60, end]. With Frequency 60 and end
                    // 10000, a start of 9880 to 10000 passes, while a start of 9800 triggers the
                    // retry.
                    if (start < end - (int)Config.Instance["Frequency"] - 60 || start > end)
                    {
                        // Seconds since the Unix epoch on the probe, compared below with the
                        // server's end.
                        var ts = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        var currentUTC = (int)ts.TotalSeconds;
                        // With Frequency 60 and end 10000, the probe clock counts as correct from
                        // 9880 to 10120; outside that range the drift warning is added.
                        var isCorrect = currentUTC >= end - (int)Config.Instance["Frequency"] - 60 && currentUTC <= end + 120;
                        if (!isCorrect)
                        {
                            if (Warning == null)
                                Warning = "";

                            if (!Warning.Contains("The difference of the system"))
                                Warning += String.Format("The clocks of the Xenserver({0}) and the probe are out of sync. \r\n", host.address);
                        }
                        // Requests again with start = end - Frequency, using the server's end,
                        // then returns so that only the nested call prints output.
                        printStatistics(uuid, isHost, end);
                        return;
                    }
                }
            }

            // Each row's first child is matched to timestamp, so legend entry k lines up with
            // child k+1. This shift relies on timestamp being seeded as the first element.
            var legende = new List<string>();
            legende.Add("timestamp");
            var dataCollector = new DataCollector();
            // The legend covers every object the host reports; this filter keeps only the series
            // of the requested uuid.
            dataCollector.UUIDFilter = uuid;
            foreach (var l in data.SelectNodes("//xport/meta/legend/entry"))
            {
                legende.Add(((XmlNode)l).InnerText);
            }
            foreach (var node in data.SelectNodes("//xport/data/row"))
            {
                for (int i = 0; i < ((XmlNode)node).ChildNodes.Count; i++)
                {
                    var d = ((XmlNode)node).ChildNodes[i];
                    dataCollector.addData(legende[i], d.InnerText);
                }
            }

            // Reached when no legend entry carried this uuid.
            if (!dataCollector.VMs.ContainsKey(uuid))
            {
                printError(String.Format("Could not find any data for the {1} with the uuid: {0}.", uuid, isHost ? "host" : "virtual machine"));
                return;
            }

            if (dataCollector.VMs[uuid].Values.Count == 0)
            {
                printError(String.Format("Could not retrieve any data", uuid));
                return;
            }
            Console.WriteLine("<telbeto>");
            // Series are sorted by key so the channel order is stable. Only AVERAGE-prefixed
            // series are reported, each as the mean of all its samples in the window: cpu samples
            // 0.2 and 0.4 give 0.3, shown as 30 after updateNameAndUnit.
            foreach (var vm in from x in dataCollector.VMs[uuid].Values orderby x.Key select x)
            {
                var name = vm.Key;
                if (!name.StartsWith("AVERAGE"))
                    continue;
                var value = vm.Value.Average();

                var unit = "";
                var customUnit = false;
                string volumeSize;
                updateNameAndUnit(ref name, out unit, ref value, out customUnit, out volumeSize);

                Console.WriteLine("\t<result>");
                Console.WriteLine("\t\t<channel>{0}</channel>", name);
                Console.WriteLine("\t\t<{0}>{1}</{0}>", customUnit ? "CustomUnit" : "Unit", unit);
                Console.WriteLine("\t\t<float>1</float>");
                Console.WriteLine("\t\t<decimalmode>auto</decimalmode>");
                // en-US formatting keeps a dot as the decimal separator whatever the probe's
                // culture.
                Console.WriteLine("\t\t<value>{0}</value>", value.ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
                if (volumeSize != null)
                    Console.WriteLine("\t\t<VolumeSize>{0}</VolumeSize>", volumeSize);
                if (!String.IsNullOrEmpty(Warning))
                    Console.WriteLine("<warning>1</warning>");
                Console.WriteLine("\t</result>");

            }
            // Host details also report how many non-control-domain VMs the host runs, counted by
            // VMCountForHost.
            if (isHost)
            {
                Console.WriteLine("\t<result>");
                Console.WriteLine("\t\t<channel>VMs running</channel>");
                Console.WriteLine("\t\t<Unit>Count</Unit>");
                Console.WriteLine("\t\t<float>0</float>");
                Console.WriteLine("\t\t<value>{0}</value>", VMCountForHost(host));
                Console.WriteLine("\t</result>");
            }

            // Warning is null unless clock drift was detected, which gives OK in the normal case.
            Console.WriteLine("<text>{0}</text>", Warning == null ? "OK" : Warning);
            Console.Write("</telbeto>");
        }

        /// <summary>
        /// Counts resident VMs that are not control domains; a VM whose record cannot be read is
        /// left out of the count.
        /// </summary>
        private int VMCountForHost(Host host)
        {
            var res = 0;
            foreach (var vmRef in host.resident_VMs)
            {
                try
                {
                    var vm = VM.get_record(_session, vmRef);
                    if (!vm.is_control_domain)
                    {
                        res++;
                    }
                }
                catch (Exception)
                { }
            }

            return res;
        }


        #region Private Helpers
        /// <summary>
        /// Builds the rrd_updates query for a window of Frequency seconds ending now, or ending at
        /// end when given. For example, https true, start 1000 and getHost true give
        /// rrd_updates?start=1000&amp;host=true&amp;session_id= plus the session uuid, over https.
        /// </summary>
        private XmlDocument getStatisticsXML(string host, bool getHost, int? end = null)
        {
            WebClient wc = new WebClient();
            int start;
            if (end == null)
            {
                var ts = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                var currentUTC = (int)ts.TotalSeconds;
                // start = now - Frequency, e.g. now 10000 and Frequency 60 give 9940.
                start = currentUTC - (int)Config.Instance["Frequency"];
            }
            else
            {
                start = (int)end - (int)Config.Instance["Frequency"];
            }

            string xmlUrl = String.Format("{3}://{0}/rrd_updates?start={1}{2}{4}",
                host, start, getHost ? "&host=true" : "", https ? "https" : "http", "&session_id=" + _session.uuid);

            var result = wc.DownloadString(xmlUrl);
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the response
            // refers to.
            doc.XmlResolver = null;
            doc.LoadXml(result);
            return doc;
        }

        /// <summary>
        /// Returns true only when the TLS handshake reported no policy errors, so certificates with
        /// name, chain or availability errors are refused.
        /// </summary>
        private static bool bypassAllCertificateStuff(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            return error == SslPolicyErrors.None;
        }

        /// <summary>
        /// Logs in with API version 1.3. When the host answers HOST_IS_SLAVE, the second error
        /// field is taken as the master's address; it becomes Hostname, and login is tried again.
        /// Any other failure propagates to the caller.
        /// </summary>
        private void loadSession()
        {
            if (https)
                _session = new Session("https://" + Hostname);
            else
                _session = new Session("http://" + Hostname);
            try
            {
                _session.login_with_password(Username, Password, API_Version.API_1_3);
            }
            catch (Failure ex)
            {
                if (ex.ErrorDescription[0] == "HOST_IS_SLAVE")
                {
                    Hostname = ex.ErrorDescription[1];
                    loadSession();
                }
                else
                    throw;
            }
            catch (WebException wex)
            {
                throw wex;
            }
        }


        /// <summary>
        /// Logs the session out; failures propagate to Main, which prints them as an error.
        /// </summary>
        public void clearSession()
        {
            try
            {
                _session.logout();
            }
            catch (Failure)
            {
                throw;
            }
            catch (WebException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Scans all VMs for a non-template with this uuid and returns the host it resides on, or
        /// null when none matches.
        /// </summary>
        private Host getHostForVm(string uuid)
        {
            var references = VM.get_all(_session);
            foreach (var vmref in references)
            {
                try
                {
                    var vm = VM.get_record(_session, vmref);
                    if (vm.is_a_template)
                        continue;

                    if (vm.uuid == uuid)
                    {
                        // This XenException escapes the loop because the first catch rethrows it
                        // before the catch-all that swallows per-VM read errors.
                        if (vm.power_state != vm_power_state.Running)
                            throw new XenException(string.Format("VM is not running. It is {0}.", vm.power_state));

                        return Host.get_record(_session, vm.resident_on);

                    }
                }
                catch (XenException)
                {
                    throw;
                }
                catch (Exception)
                { }
            }
            return null;
        }

        /// <summary>
        /// Scans all hosts for an exact uuid match. Records that cannot be read are skipped, and
        /// null means not found.
        /// </summary>
        private Host getHost(string uuid)
        {
            var all = Host.get_all(_session);
            foreach (var hostRef in all)
            {
                try
                {
                    var host = Host.get_record(_session, hostRef);

                    if (host.uuid == uuid)
                        return host;
                }
                catch (Exception)
                { }
            }
            return null;
        }

        /// <summary>
        /// Writes the same error block as Main, but the process then carries on normally and exits
        /// with code 0.
        /// </summary>
        private void printError(string errorText)
        {
            Console.WriteLine("<telbeto>");
            Console.WriteLine("\t<error>1</error>");
            Console.WriteLine("\t<text>{0}</text>", errorText);
            Console.Write("</telbeto>");
        }

        /// <summary>
        /// Maps a raw series name such as AVERAGEcpu0 to a channel name, a unit and a scaled value.
        /// The first branch whose substring test matches wins, so the order of the checks decides
        /// which rule applies. The out parameters are set on every path.
        /// </summary>
        private void updateNameAndUnit(ref string name, out string unit, ref double value, out bool customUnit, out string VolumeSize)
        {
            VolumeSize = null;
            customUnit = false;
            if (name.Contains("cpu"))
            {
                unit = "CPU";
                // Scaled by 100, e.g. AVERAGEcpu0 at 0.3 becomes "CPU 0 Usage" with value 30.
                value = value * 100.0;
                name = String.Format("CPU {0} Usage", name.Substring(name.ToLower().IndexOf("cpu") + 3));
            }
            else if (name.Contains("loadavg"))
            {
                name = "Load Average";
                customUnit = true;
                unit = "";
            }
            else if (name.Contains("memory") || name.Contains("xapi"))
            {

                // xapi is tested first, so a name holding both xapi and memory takes this path.
                // Its value is multiplied by 1024 to turn the KiB series into bytes.
                if (name.ToLower().Contains("xapi"))
                {
                    name = name.Substring(name.IndexOf("xapi"));
                    switch (name)
                    {
                        case "xapi_memory_usage_kib":
                            name = "Total Memory XAPI";
                            break;

                        case "xapi_free_memory_kib":
                            name = "Memory free XAPI daemon";
                            break;

                        case "xapi_live_memory_kib":
                            name = "Memory live XAPI daemon";
                            break;

                        case "xapi_allocation_kib":
                            name = "Memory allocation XAPI daemon";
                            break;

                        default:
                            break;
                    }

                    value = value * 1024.0;
                }
                else
                {
                    // The prefix before memory is dropped: AVERAGEmemory_internal_free becomes
                    // memory_internal_free and then "Memory used". Unmatched names keep this
                    // trimmed form.
                    name = name.Substring(name.IndexOf("memory"));
                    switch (name)
                    {
                        // memory and memory_target are left unscaled, unlike the _kib and
                        // internal_free series.
                        case "memory":
                            name = "Memory available";
                            break;

                        case "memory_target":
                            name = "VM balloon driver target";
                            break;

                        case "memory_internal_free":
                            name = "Memory used";
                            value = value * 1024.0;
                            break;

                        case "memory_total_kib":
                            name = "Total Memory used";
                            value = value * 1024.0;
                            break;

                        case "memory_free_kib":
                            name = "Total Memory free";
                            value = value * 1024.0;
                            break;

                        default:
                            break;
                    }
                }

                unit = "BytesMemory";
            }
            else if (name.Contains("vbd"))
            {
                // The device is the text after vbd_ up to the next underscore, e.g.
                // AVERAGEvbd_xvda_write gives xvda.
                var device = name.Substring(name.ToLower().IndexOf("vbd") + 4);
                device = device.Substring(0, device.IndexOf('_'));
                if (name.Contains("latency"))
                {
                    unit = "TimeResponse";
                    // Latency values are divided by 1000, e.g. 2500 becomes 2.5.
                    value = value / 1000.0;

                    if (name.ToLower().Contains("write"))
                        name = String.Format("Latency write {0}", device);
                    else if (name.ToLower().Contains("read"))
                        name = String.Format("Latency read {0}", device);
                }
                else if (name.ToLower().Contains("_iops_"))
                {
                    unit = "Count";

                    if (name.ToLower().Contains("_iops_read"))
                        name = String.Format("IOPS Read {0}", device);
                    else if (name.ToLower().Contains("_iops_write"))
                        name = String.Format("IOPS Write {0}", device);
                    else if (name.ToLower().Contains("_iops_total"))
                        name = String.Format("IOPS Total {0}", device);
                }
                else if (name.ToLower().EndsWith("_avgqu_sz"))
                {
                    unit = "Count";
                    name = String.Format("Average Queue Size {0}", device);
                }
                else if (name.ToLower().EndsWith("_inflight"))
                {
                    unit = "Count";
                    name = String.Format("In-flight Requests {0}", device);
                }
                else if (name.ToLower().EndsWith("_iowait"))
                {
                    unit = "Percent";
                    name = String.Format("IO Wait {0}", device);
                }
                else if (name.ToLower().Contains("_io_throughput_"))
                {
                    unit = "Count";
                    if (name.ToLower().Contains("_io_throughput_total"))
                        name = String.Format("IO Thoughput Total {0}", device);
                    if (name.ToLower().Contains("_io_throughput_read_"))
                        name = String.Format("IO Thoughput Read {0}", device);
                    if (name.ToLower().Contains("_io_throughput_write_"))
                        name = String.Format("IO Thoughput Write {0}", device);
                }
                else
                {
                    // Any other vbd series is reported as a SpeedDisk rate with KiloByte volume
                    // size and named "Writes to" or "Reads from" the device.
                    unit = "SpeedDisk";
                    VolumeSize = "KiloByte";
                    if (name.ToLower().Contains("write"))
                        name = String.Format("Writes to {0}", device);
                    else if (name.ToLower().Contains("read"))
                        name = String.Format("Reads from {0}", device);
                }

            }
            else if (name.ToLower().Contains("io_throughput_"))
            {
                unit = "Count";
                // Outside vbd, the device is the last underscore-separated part, e.g.
                // AVERAGEio_throughput_read_abc gives abc.
                var device = name.Substring(name.LastIndexOf('_') + 1);

                if (name.ToLower().Contains("io_throughput_read_"))
                    name = String.Format("IO Throughput Read {0}", device);
                if (name.ToLower().Contains("io_throughput_write_"))
                    name = String.Format("IO Throughput Write {0}", device);
                if (name.ToLower().Contains("io_throughput_total_"))
                    name = String.Format("IO Throughput Total {0}", device);
            }
            else if (name.Contains("sr_") && name.Contains("cache_"))
            {
                // id is the text after sr_ up to the next underscore. It is shown as its first
                // four characters, "...", and everything from index 32, so a 36-character uuid
                // keeps its first and last four.
                var id = name.Substring(name.IndexOf("sr_") + 3);
                id = id.Substring(0, id.IndexOf('_'));

                // Count/s is the default; hits and misses keep it as a custom unit, while
                // cache_size switches to BytesDisk.
                unit = "Count/s";
                if (name.Contains("cache_size"))
                {
                    name = String.Format("IntelliCache size {0}", id.Substring(0, 4) + "..." + id.Substring(32));
                    unit = "BytesDisk";
                }
                else if (name.Contains("cache_hits"))
                {
                    name = String.Format("IntelliCache hits on {0}", id.Substring(0, 4) + "..." + id.Substring(32));
                    customUnit = true;
                }
                else if (name.Contains("cache_misses"))
                {
                    name = String.Format("IntelliCache misses on {0}", id.Substring(0, 4) + "..." + id.Substring(32));
                    customUnit = true;
                }
            }
            else if (name.Contains("vif") || name.Contains("pif"))
            {
                string device;
                if (name.Contains("vif"))
                    device = name.Substring(name.IndexOf("vif_") + 4);
                else
                    device = name.Substring(name.IndexOf("pif_") + 4);

                // After vif_ or pif_, the first part is the device and the rest is the type:
                // AVERAGEvif_0_rx_errors gives device 0 and type rx_errors.
                var type = device.Substring(device.IndexOf('_') + 1);
                device = device.Substring(0, device.IndexOf('_'));
                switch (type)
                {
                    case "tx":
                        name = String.Format("Network {0} send", device);
                        unit = "SpeedNet";
                        VolumeSize = "KiloByte";
                        break;
                    case "rx":
                        name = String.Format("Network {0} receive", device);
                        unit = "SpeedNet";
                        VolumeSize = "KiloByte";
                        break;
                    case "tx_errors":
                        name = String.Format("Network {0} errors send", device);
                        unit = "Count/s";
                        customUnit = true;
                        break;
                    case "rx_errors":
                        name = String.Format("Network {0} errors receive", device);
                        unit = "Count/s";
                        customUnit = true;
                        break;
                    // Other types keep the raw name with an empty unit.
                    default:
                        unit = "";
                        break;
                }
            }
            else if (name.ToLower().Contains("runstate"))
            {
                // The name is trimmed to its runstate part; names missing from the switch keep
                // that trimmed form, still with unit Percent.
                name = name.Substring(name.IndexOf("runstate"));
                unit = "Percent";
                switch (name)
                {
                    case "runstate_entry_time":
                        name = "Runstates exist";
                        break;
                    case "runstate_fullrun":
                        name = "All VCPUs running";
                        break;
                    case "runstate_full_contention":
                        name = "All VCPUs runnable";
                        break;
                    case "runstate_concurrency_hazard":
                        name = "VCPUs running or runnable";
                        break;
                    case "runstate_blocked":
                        name = "VCPUs blocked or offline";
                        break;
                    case "runstate_partial_run":
                        name = "VCPUs running or blocked";
                        break;
                    case "runstate_partial_contention":
                        name = "VCPUs runnable or blocked";
                        break;
                }
            }
            else
                unit = "";
        }
        #endregion
    }
}
