/*
 * Opens the agent's two .NET Remoting endpoints and the firewall port for one of them. The IPC
 * administration channel is restricted by an ACL and serves Administration. The TCP public channel
 * on port 15000 serves UpdateService, with a client-IP sink ahead of the binary formatter. Start
 * runs these steps in order; each step logs its own failures and returns, so a failed channel does
 * not stop the steps after it. The firewall step calls netsh to delete earlier rules and add new
 * ones, unless a marker file or an appliance config entry turns it off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting.Channels;
using System.IO;

namespace TorraNix
{
    class CommunicationManager : IManager
    {
        private static CommunicationManager _instance;
        private AgentLog _log;
        /// <summary>
        /// Holds the public TCP channel that OpenPublicChannel created.
        /// </summary>
        private System.Runtime.Remoting.Channels.Tcp.TcpChannel _publicChannel;
        private bool _started;
        
        /// <summary>
        /// Creates the single instance on first use.
        /// </summary>
        public static CommunicationManager Instance()
        {
            if(_instance == null)
                _instance = new CommunicationManager();

            return _instance;
        }

        public bool IsStarted()
        {
            return _started;
        }

        public void Start()
        {
            _log.Trace("CommunicationManager: Start 1");
            _started = true;

            OpenAdministrationChannel();

            _log.Trace("CommunicationManager: Start 2");
            OpenPublicChannel();

            _log.Trace("CommunicationManager: Start 3");
            OpenTCPPortOnFirewall();

            _log.Trace("CommunicationManager: Start 4 - done");
        }

        public void Stop()
        {
            _log.Trace("Stopped");
            _started = false;
        }

        private CommunicationManager()
        {
            _log = new AgentLog(AgentLog.LoggerType.CommunicationManager);
            _started = false;
        }

        private void OpenAdministrationChannel()
        {
            var formatterProvider = new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider();
            // Low limits which types the binary formatter will deserialize from administration
            // clients.
            formatterProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;

            IDictionary providerProperties = new Hashtable();
            // Names the IPC port that local clients connect to.
            providerProperties["portName"] = "NUSAdmin";

            var administrators = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.BuiltinAdministratorsSid, null);
            // The ACL has room for one entry. The -1 mask gives local Administrators every access
            // right.
            var dacl = new System.Security.AccessControl.DiscretionaryAcl(false, false, 1);
            dacl.AddAccess(System.Security.AccessControl.AccessControlType.Allow, administrators, -1, System.Security.AccessControl.InheritanceFlags.None, System.Security.AccessControl.PropagationFlags.None);
            // The admin window's read-only mode (041, started without "admin") reads the settings
            // over this channel too, so users logged on at the machine keep access; network logons don't.
            dacl.AddAccess(System.Security.AccessControl.AccessControlType.Allow, new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.InteractiveSid, null), -1, System.Security.AccessControl.InheritanceFlags.None, System.Security.AccessControl.PropagationFlags.None);
            // The descriptor carries no owner or group, only this ACL, which the IPC channel
            // applies to its port.
            var securityDescriptor = new System.Security.AccessControl.CommonSecurityDescriptor(false, false, System.Security.AccessControl.ControlFlags.OwnerDefaulted | System.Security.AccessControl.ControlFlags.GroupDefaulted | System.Security.AccessControl.ControlFlags.DiscretionaryAclPresent, null, null, null, dacl);

            System.Runtime.Remoting.Channels.Ipc.IpcChannel channel;
            try
            {
                // Kept in its own method so that, where the four-argument constructor does not
                // exist, the MissingMethodException is raised when that method is compiled and is
                // caught here.
                channel = CreateAdministrationChannel(providerProperties, formatterProvider, securityDescriptor);
            }
            catch (MissingMethodException)
            {
                // Mono's IpcChannel has no constructor taking a security descriptor
                channel = new System.Runtime.Remoting.Channels.Ipc.IpcChannel(providerProperties, null, formatterProvider);
            }

            try
            {
                // If registration fails, the method returns before Administration is exposed.
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(channel, false);
            }
            catch(Exception e)
            {
                _log.Error("Couldn't open administration channel");
                _log.Error(e);
                return;
            }

            try
            {
                // SingleCall creates a new Administration object for every remote call.
                System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(
                    typeof(NUSAdministration.Administration), "Administration", System.Runtime.Remoting.WellKnownObjectMode.SingleCall);
            }
            catch(Exception e)
            {
                _log.Error("Couldn't register Administration with Administration channel");
                _log.Error(e);
                return;
            }

            _log.Trace("Administration channel is open");
        }

        private static System.Runtime.Remoting.Channels.Ipc.IpcChannel CreateAdministrationChannel(IDictionary providerProperties,
            System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider formatterProvider, System.Security.AccessControl.CommonSecurityDescriptor securityDescriptor)
        {
            return new System.Runtime.Remoting.Channels.Ipc.IpcChannel(providerProperties, null, formatterProvider, securityDescriptor);
        }

        private void OpenPublicChannel()
        {
            var formatterProvider = new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider();

            var clientIpProvider = new NUSPublic.ClientIPServerSinkProvider();
            // The client-IP sink comes first in the server chain and passes messages on to the
            // binary formatter.
            clientIpProvider.Next = formatterProvider;

            var props = new System.Collections.Hashtable();
            props.Add("port", "15000");

            string bindTo = GetListeningInterface();
            if (!bindTo.Equals("0.0.0.0"))
            {
                props["bindTo"] = bindTo;
            }

            _publicChannel = new System.Runtime.Remoting.Channels.Tcp.TcpChannel(props, null, clientIpProvider);
            // Remote callers get full exception details instead of a generic error.
            System.Runtime.Remoting.RemotingConfiguration.CustomErrorsMode = System.Runtime.Remoting.CustomErrorsModes.Off;

            try
            {
                // Unlike the administration channel, a failure here does not return, so
                // registering UpdateService is still attempted.
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(_publicChannel, false);
            }
            catch (Exception e)
            {
                _log.Error("Couldn't register public channel");
                _log.Error(e);
            }

            try
            {
                System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(
                    typeof(NUSPublic.UpdateService), "UpdateService", System.Runtime.Remoting.WellKnownObjectMode.SingleCall);
            }
            catch(Exception e)
            {
                _log.Error("Couldn't register UpdateService with Public channel");
                _log.Error(e);
            }

            // The channel is set up whether or not caching is enabled; only this trace message
            // depends on that setting.
            if (AdministrationManager.Instance().IsCachingEnabled())
                _log.Trace("Public channel is open");
        }

        private string GetListeningInterface()
        {
            string file = string.Empty;
            string ipAddress = "0.0.0.0";

            try
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "patchcache-ip.cfg");
                if(File.Exists(file))
                {
                    _log.Trace("Reading file:" + file);
                    string[] lines = File.ReadAllLines(file);
                    if ((lines != null) && (lines.Length > 0) && (lines[0] != null))
                    {
                        ipAddress = lines[0].Trim();
                        this._log.Trace("Using IP:" + ipAddress + " from " + file);
                    }
                }
                else
                {
                    this._log.Trace(file + " not found. Checking Probe's Config entry");
                    string ipAddressFromConfigXml = Configuration.ProcessApplianceConfig("PatchCacheListeningInterface", this._log);
                    if (!string.IsNullOrEmpty(ipAddressFromConfigXml)) 
                        ipAddress = ipAddressFromConfigXml;
                }
            }
            catch(Exception ex)
            {
                this._log.Trace("Eror:" + ex.Message + " when reading BindTo IP config from file" + file);
            }
            
            this._log.Trace("GetListeningInterface->Returning:" + ipAddress);
            return ipAddress;
        }

        private void OpenTCPPortOnFirewall()
        {
            // The file only has to exist; its contents are not read.
            string disableFirewallRulesCreationFile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "patchcache-no-firewall-rules.cfg");
            if (File.Exists(disableFirewallRulesCreationFile))
            {
                _log.WarnFormat("Found patchcache-no-firewall-rules.cfg file to disable Firewall changes");
                return;
            }
            string disableFirewallChanges = Configuration.ProcessApplianceConfig("AllowFirewallChanges", _log);
            // Firewall changes go ahead only when this entry is missing, empty or "true" in any
            // case; any other value stops them.
            if (!string.IsNullOrEmpty(disableFirewallChanges))
            {
                if (!disableFirewallChanges.Equals("true", StringComparison.InvariantCultureIgnoreCase))
                {
                    _log.WarnFormat("Found probe's ApplianceConfig.xml entry to disable Firewall changes.");
                    return;
                }
            }
            // This is the same port the public channel listens on.
            int port = 15000;
            string ruleName = "TorraNix";
            string separator = " ";

            // Attempt 1: delete new-style firewall rule before adding it
            //
            try {

                // The existing rules are deleted before adding, so repeated starts do not pile up
                // duplicate rules.
                string commandLine = "advfirewall firewall delete rule name=" + ruleName + separator + "protocol=TCP localport=" + port;
                LaunchProcess(commandLine);

            } catch (Exception ex) {
                _log.ErrorFormat("Failed to delete firewall rule using new command: {0}", ex.Message);
            }

            // Attempt 2: delete old-style firewall rule
            //
            try {
                // This is the older netsh firewall syntax. Both syntaxes are tried because only
                // one may be accepted, and each attempt runs whatever the previous one did.
                string commandLine = "firewall delete portopening protocol=TCP port=" + port;
                LaunchProcess(commandLine);

            } catch (Exception ex) {
                _log.ErrorFormat("Failed to delete firewall rule using old command: {0}", ex.Message);
            }

            // Attempt 3: delete new-style firewall rule (in case it was created with different
            // name)
            //
            try {
                // This removes an advfirewall rule named "TCP" on the same port.
                string commandLine = "advfirewall firewall delete rule name=TCP" + separator + "protocol=TCP localport=" + port;
                LaunchProcess(commandLine);

            } catch (Exception ex) {
                _log.ErrorFormat("Failed to delete firewall rule using new command: {0}", ex.Message);
            }

            // Attempt 4: set new-style firewall rule
            //
            try
            {
                // Adds an inbound allow rule for the port under ruleName.
                string commandLine = "advfirewall firewall add rule name=" + ruleName + separator +
                    "dir=in protocol=TCP"+ separator + "localport=" + port + separator + "action=allow";
                LaunchProcess(commandLine);
            
            } catch (Exception ex) {
                _log.ErrorFormat("Failed to create firewall rule using new command. Error: {0}", ex.Message);
            }

            // Attempt 5: set old-style firewall rule
            //
            try
            {
                // The older add command takes its arguments in order: protocol, port, name and
                // scope.
                string commandLine = "firewall add portopening TCP" + separator + port + separator + ruleName + separator + "enable all";
                LaunchProcess(commandLine);

            } catch (Exception ex) {
                _log.ErrorFormat("Failed to create firewall rule using old command. Error: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Runs netsh.exe hidden with the given arguments and waits up to 60 seconds for it to
        /// exit. Its exit code and output are not checked, and exceptions are logged here. Because
        /// of this, the try blocks of the callers rarely catch anything.
        /// </summary>
        private void LaunchProcess(string cmdLine)
        {
            try
            {
                String stdout = String.Empty;

                String program = @"netsh.exe";

                int waitTime = 60 * 1000;

                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(program);
                info.Arguments = cmdLine;
                info.UseShellExecute = false;
                info.RedirectStandardError = true;
                info.CreateNoWindow = true;
                info.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                
                System.Diagnostics.Process proc = System.Diagnostics.Process.Start(info);
                // Standard error is read to the end before waiting, so a full pipe buffer cannot
                // keep netsh from exiting.
                stdout = proc.StandardError.ReadToEnd();

                bool exited = false;
                exited = proc.WaitForExit(waitTime);
                if (!exited)
                {
                    _log.ErrorFormat("LaunchProcessWithoutCredentials() process timed out");
                }
            }
            catch (Exception e)
            {
                _log.ErrorFormat("LaunchProcessWithoutCredentials(). Process start Error: {0}", e.Message);
            }
        }
    }
}
