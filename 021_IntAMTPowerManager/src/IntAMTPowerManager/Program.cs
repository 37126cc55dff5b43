/*
 * Sends one remote power command (power on, power off, power cycle or a status query) to a
 * management endpoint from the command line and turns the outcome into the process exit code. Main
 * fills the shared static fields first through ParseCommandLine and then, when a credential or the
 * host is missing, through ReadAppConf. Only after that does it set the port, the default web
 * proxy and an iAMTRemoteCommand. That object is initialized in one retry loop and run in a
 * second, both bounded by retryCount. Exit codes, apart from the immediate exit after -retcodes,
 * are cast from AMTConstants.INTEL_PT_STATUS, and -retcodes lists that enum.
 */
namespace IntAMTPowerManager 
{
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Net.Security;
using IO = System.IO;
using IntAMTPowerManager.amt;
using IntAMTPowerManager.util;

    class Program
    {
        #region Fields (18)

        /// <summary>
        /// Set only by -h, because ReadAppConf never fills it. A run without -h therefore ends with
        /// an error code: either the config read failure or PT_STATUS_DATA_MISSING.
        /// </summary>
        private static string hostname = null;
        /// <summary>
        /// Set by -u. ReadAppConf overwrites it from the config file whenever username or password
        /// is still empty, so a -u given without -p is replaced.
        /// </summary>
        private static string username = null;
        private static string password = null;
        /// <summary>
        /// Filled only from the config file and used only for printing under -showagentcred.
        /// </summary>
        private static string agentUser = null;
        private static string agentPwd = null;
        /// <summary>
        /// Main replaces this with 16993 when -tls is given; no option sets any other port.
        /// </summary>
        private static int port = 16992;
        private static bool tls = false;
        /// <summary>
        /// Holds the -proxy text, which NAProxy parses. When ReadAppConf loads credentials from the
        /// file it resets this to null, which drops any -proxy value.
        /// </summary>
        private static string proxystring = null;
        /// <summary>
        /// Bounds both the connect loop and the run loop, and is also passed to iAMTRemoteCommand.
        /// It is set by -t, and a positive MaxSoapRetries from the config file overrides it,
        /// including a value given with -t.
        /// </summary>
        private static uint retryCount = 3; // Default is to retry 3 times.
        private static bool verbose = false;
        /// <summary>
        /// Keeps the enum default unless -c parses; Main treats a byte value of 0 as no command
        /// given.
        /// </summary>
        private static SystemPowerType.RemoteControlCommand command = default(SystemPowerType.RemoteControlCommand);
        /// <summary>
        /// Seconds Main sleeps, printing one dot per second, before reading back the power state
        /// after a verbose non-status command.
        /// </summary>
        private const uint DELAY_SECS = 5; // Delay Time for System State (default 5 sec.)

        /// <summary>
        /// Marked as flags so -showagentcred and -showamtcred combine; AMT | AGENT equals 3 and
        /// prints both pairs.
        /// </summary>
        [Flags]
        public enum ShowCredentialType
        {
            None = 0x00,
            AMT =  0x01,
            AGENT =  0x02
        };
        /// <summary>
        /// Any value other than None also silences every verbose message in Main, leaving the
        /// credential lines as Main's own output.
        /// </summary>
        private static ShowCredentialType ShowCred = ShowCredentialType.None;

        /// <summary>
        /// File name that ReadAppConf hands to ProbeConfManager.Initialize.
        /// </summary>
        private const string appConfFile = "wsp.exe.config";
        #endregion Fields

        #region Methods (5)

        // Private Methods (5) 

        private static int Main(string[] args)
        {
            // Later overwritten by ReadAppConf, then by Run or a catch block; the final return
            // reports it only when RunStatus is success.
            AMTConstants.INTEL_PT_STATUS rc = AMTConstants.INTEL_PT_STATUS.PT_STATUS_SUCCESS;

            // A parse failure prints the usage text unconditionally, whereas later errors print it
            // only in verbose mode.
            if (!ParseCommandLine(args))
            {
                DisplayInfo();
                return (int)AMTConstants.INTEL_PT_STATUS.PT_STATUS_INVALID_PARAMETER;
            }

            if( hostname == null || username == null || password == null )
            {
                // Read info from app.conf
                rc = ReadAppConf();
                // The run stops here only when the config read failed and username is still empty.
                // If -u was given but the file failed, execution continues to the missing-field
                // check below.
                if (String.IsNullOrEmpty(username) && rc != AMTConstants.INTEL_PT_STATUS.PT_STATUS_SUCCESS)
                {
                    return (int)rc;
                }
            }

            // Checks again after the config merge: hostname never comes from the file, and a
            // command of 0 means -c was absent. Either case yields PT_STATUS_DATA_MISSING.
            if (hostname == null || username == null || password == null ||
                ((byte)command == 0 ))
            {
                if (verbose
                    && ShowCred == ShowCredentialType.None )
                {
                    DisplayInfo();
                }
                return (int)AMTConstants.INTEL_PT_STATUS.PT_STATUS_DATA_MISSING;
            }

            // Display info in app.conf
            if (ShowCred != ShowCredentialType.None )
            {
                // Each pair prints as user,password between blank lines, agent pair first. This
                // happens before any connection attempt, so the pairs appear even when the device
                // cannot be reached.
                if((ShowCred & ShowCredentialType.AGENT) == ShowCredentialType.AGENT)
                {
                    Console.WriteLine();
                    Console.WriteLine(String.Format("{0},{1}", agentUser, agentPwd));
                    Console.WriteLine();
                }
                if((ShowCred & ShowCredentialType.AMT) == ShowCredentialType.AMT)
                {
                    Console.WriteLine();
                    Console.WriteLine(String.Format("{0},{1}", username, password));
                    Console.WriteLine();
                }
            }

            // Set the port number based on -tls parameter.
            if (tls)
            {
                port = 16993;
            }

            NAProxy proxy;
            ICredentials credentialCache;

            // Set default proxy to null, no proxies shall be used in auto detect use
            // See http://msdn.microsoft.com/en-us/library/system.net.httpwebrequest.defaultwebproxy.aspx
            if (proxystring == null)
            {
                WebRequest.DefaultWebProxy = null;
            }
            else
            {
                // NAProxy parses the string; an invalid proxy aborts with PT_STATUS_PROXY_ERROR
                // before any connection is made.
                proxy = new NAProxy(proxystring);
                if (proxy == null || !proxy.IsValidProxy())
                    return (int)AMTConstants.INTEL_PT_STATUS.PT_STATUS_PROXY_ERROR;
                if (verbose
                    && ShowCred == ShowCredentialType.None )
                {
                    Console.WriteLine("Proxy validate: " + proxy.IsValidProxy().ToString());
                    proxy.ShowProxyInfo();
                }

                credentialCache = new NetworkCredential(proxy.ProxyUser, proxy.ProxyPassword);
                // The proxy address is built as host:port, with local addresses not bypassed and
                // no bypass list, and it carries the proxy user and password.
                WebRequest.DefaultWebProxy = new WebProxy(string.Format("{0}:{1}", proxy.ProxyHost, proxy.ProxyPort), false, null, credentialCache);
            }

            uint retryNum = 0;
            bool doRetry = false;
            // The same retryCount is also handed to the command object.
            iAMTRemoteCommand rcs = new iAMTRemoteCommand(hostname, username, password, port, retryCount);

            if (rcs != null)
            {
                // Initialize RCS - Test connectivity to AMT device
                do
                {
                    // Only a WebException is retried here; any other exception ends the run with
                    // PT_STATUS_INVALID_PARAMETER.
                    try
                    {
                        rcs.Initialize();
                        doRetry = false;
                    }
                    catch (System.Net.WebException webex)
                    {
                        if (verbose
                           && ShowCred == ShowCredentialType.None )
                        {
                            Console.WriteLine("ERROR: " + webex.Message);
                        }
                        doRetry = true;
                    }
                    catch (Exception ex)
                    {
                        if (verbose
                            && ShowCred == ShowCredentialType.None )
                        {
                            Console.WriteLine("ERROR: " + ex.Message);
                        }
                        return (int)AMTConstants.INTEL_PT_STATUS.PT_STATUS_INVALID_PARAMETER;
                    }
                    retryNum++;
                    // Counts attempts rather than retries. With retryCount 3, the third failed
                    // Initialize returns PT_STATUS_CONNECT_FAILURE; with 0 or 1, the first failure
                    // does.
                    if (doRetry && retryNum >= retryCount) return (int)AMTConstants.INTEL_PT_STATUS.PT_STATUS_CONNECT_FAILURE;
                } while (doRetry);
            }
            else
            {
                return (int)AMTConstants.INTEL_PT_STATUS.PT_STATUS_DATA_MISSING;
            }
            // Initialize can return normally yet record a connection failure in RunStatus, which
            // is why the status is checked separately here.
            if (rcs.RunStatus == AMTConstants.INTEL_PT_STATUS.PT_STATUS_CONNECT_FAILURE)
            {
                if (verbose
                    && ShowCred == ShowCredentialType.None )
                {
                    Console.WriteLine("ERROR: " + AMTConstants.INTEL_PT_STATUS.PT_STATUS_CONNECT_FAILURE.ToString());
                }
                return (int)AMTConstants.INTEL_PT_STATUS.PT_STATUS_CONNECT_FAILURE;
            }

            // Execute command via RCS
            retryNum = 0;
            doRetry = false;
            // This is a do-while, so the command runs at least once even when retryCount is 0. It
            // repeats only after a WebException, so with retryCount 3 at most three runs occur.
            do
            {
                try
                {
                    if (verbose
                        && ShowCred == ShowCredentialType.None )
                    {
                        Console.WriteLine("Run command " + command.ToString() + " count " + retryNum);
                    }
                    // Run's status becomes rc. ShowArguments follows only for the status command
                    // in verbose mode.
                    rc = rcs.Run(command);
                    if (verbose
                        && command == SystemPowerType.RemoteControlCommand.Status
                        && ShowCred == ShowCredentialType.None )
                    {
                        rcs.ShowArguments();
                    }
                    // After a successful non-status command in verbose mode, this waits DELAY_SECS
                    // and reads the power state back for display. The value read back never
                    // affects the exit code.
                    if (verbose
                        && command != SystemPowerType.RemoteControlCommand.Status
                        && ShowCred == ShowCredentialType.None 
                        && rcs.RunStatus == AMTConstants.INTEL_PT_STATUS.PT_STATUS_SUCCESS
                        && rcs != null)
                    {
                        int i;
                        AMTConstants.INTEL_PT_STATUS powerState;
                        rcs.ShowArguments();
                        var currentStatus = rcs.CurrentStatus;

                        System.Console.Write("Waiting for system's state: ");
                        for (i = 0; i < DELAY_SECS; i++)
                        {
                            // wait for power state to change
                            System.Threading.Thread.Sleep(1000);
                            System.Console.Write(".");
                        }
                        powerState = rcs.GetSystemState();
                        System.Console.WriteLine("\nSystem is set to: " + powerState.ToString());
                    }
                    doRetry = false;
                }
                catch (System.Net.WebException webex)
                {
                    if (verbose
                        && ShowCred == ShowCredentialType.None )
                    {
                        Console.WriteLine("ERROR - WEB: Failed to run the command " + command.ToString() + " - " + webex.Message + "(" + webex.Status + ")");
                    }
                    // Stores the numeric WebExceptionStatus reinterpreted as an INTEL_PT_STATUS
                    // value. It reaches the exit code only if RunStatus still reads success at the
                    // end.
                    rc = (AMTConstants.INTEL_PT_STATUS)webex.Status;
                    doRetry = true;
                }
                catch (Exception ex)
                {
                    if (verbose
                        && ShowCred == ShowCredentialType.None )
                    {
                        Console.WriteLine("ERROR: Failed to run the command " + command.ToString() + ". - " + ex.Message);
                    }
                    // Any non-web exception records PT_STATUS_UNKNOWN_ERROR in rc.
                    rc = AMTConstants.INTEL_PT_STATUS.PT_STATUS_UNKNOWN_ERROR;
                }
                retryNum++;
            } while ((retryNum < retryCount) && (doRetry != false));

            // A failure status held by the command object takes precedence over rc; rc becomes the
            // exit code only when RunStatus is success.
            if (rcs.RunStatus != AMTConstants.INTEL_PT_STATUS.PT_STATUS_SUCCESS)
            {
                if (verbose
                    && ShowCred == ShowCredentialType.None )
                {
                    Console.WriteLine("Return code: " + rcs.RunStatus);
                }
                return (int)rcs.RunStatus;
            }
            else
            {
                if (verbose
                    && ShowCred == ShowCredentialType.None )
                {
                    Console.WriteLine("Return Code: " + rc);
                }
                return (int)rc;
            }
        }

        /// <summary>
        /// Merges credentials from the config file into the static fields. It returns success
        /// without touching the file when username and password are both non-empty. Otherwise, an
        /// exception while loading the file or a missing credential section yields
        /// PT_STATUS_CONF_READ_ERROR; hostname is not read here.
        /// </summary>
        private static AMTConstants.INTEL_PT_STATUS ReadAppConf()
        {
            if (!String.IsNullOrEmpty(username) && !String.IsNullOrEmpty(password))
            {
                // Username and Password are fine.
                return AMTConstants.INTEL_PT_STATUS.PT_STATUS_SUCCESS;
            }

            try
            {
                ProbeConfManager.Initialize(appConfFile);
            }
            catch (Exception)
            {
                return AMTConstants.INTEL_PT_STATUS.PT_STATUS_CONF_READ_ERROR;
            }
            ProbeConfManager.CredentialConfig credInfo = ProbeConfManager.Credential;

            if (credInfo == null)
            {
                Console.WriteLine("Unable to read configuration file and there is no credential specified.");
                return AMTConstants.INTEL_PT_STATUS.PT_STATUS_CONF_READ_ERROR;
            }
            ProbeConfManager.AMTSupportConfig amtInfo = ProbeConfManager.AMTSupport;

            // Required
            username = credInfo.AMTUserName;
            // Both AMT and agent credentials are overwritten together, replacing any -u or -p
            // value given on the command line.
            password = credInfo.AMTPassword;
            agentUser = credInfo.AgentUserName;
            agentPwd = credInfo.AgentPassword;
            // Clears any -proxy value, so runs that fall back to the config file proceed with the
            // default web proxy set to null in Main.
            proxystring = null;
            // Zero keeps the current retryCount (3, or the -t value); a positive value replaces
            // it.
            if (amtInfo.MaxSoapRetries > 0)
            {
                retryCount = amtInfo.MaxSoapRetries;
            }

            return AMTConstants.INTEL_PT_STATUS.PT_STATUS_SUCCESS;
        }

        /// <summary>
        /// Lists POWERON, POWEROFF and POWERCYCLE, although ParseCommandLine also accepts STATUS,
        /// -proxy and the two credential-display options.
        /// </summary>
        private static void DisplayInfo()
        {
            Console.Out.WriteLine("Usage:");
            Console.Out.WriteLine("");
            Console.Out.WriteLine("IntelAmtCmd -h hostname -u username -p password -c command [-tls] [-t number] [-v]");
            Console.Out.WriteLine("");
            Console.Out.WriteLine("\t- Use -c to specify command: POWERON, POWEROFF, POWERCYCLE.");
            Console.Out.WriteLine("\t- Use of TLS is autodetected, \n\t  use -tls to speed up connection on tls enabled computers.");
            Console.Out.WriteLine("\t- Use -t to specify number of retries.");
            Console.Out.WriteLine("\t- Use -v to print more information during execution.");
            Console.Out.WriteLine("\t*** Caution: These commands may cause user application data loss.");
        }

        /// <summary>
        /// Walks args left to right and takes the following element as the value for -h, -u, -p,
        /// -c, -t and -proxy. A later duplicate overwrites an earlier one. A value option at the
        /// end of args, or any unknown option, returns false. Fewer than four arguments are
        /// rejected unless the single argument is -retcodes.
        /// </summary>
        private static bool ParseCommandLine(string[] args)
        {
            int i = 0;

            // test to ensure we have at least 3 arguements in the arguent pool to work with -- required at time of writing.
            if (args.Length > 3)
            {
                while (i < args.Length)
                {
                    // Option names match case-insensitively; option values are only trimmed.
                    string arg = args[i].ToLower();
                    switch (arg)
                    {
                        case "-h":
                            // Passed Hostname parameter
                            if (args.Length > i + 1)
                            {
                                hostname = args[i + 1].Trim();//this should be next to -h
                                i++;
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        case "-u":
                            // Passed Username parameter
                            if (args.Length > i + 1)
                            {
                                username = args[i + 1].Trim();//this should be next to -u
                                i++;
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        case "-p":
                            // Passed Password parameter
                            if (args.Length > i + 1)
                            {
                                password = args[i + 1].Trim();//this should be next to -p
                                i++;
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        case "-c":
                            // Passed Command parameter
                            if (args.Length > i + 1)
                            {
                                // Command names also match case-insensitively, and an unknown name
                                // fails the whole parse.
                                switch (args[i + 1].ToUpper().Trim())
                                {
                                    case "POWERON":
                                        command = SystemPowerType.RemoteControlCommand.PowerUp;
                                        break;
                                    case "POWEROFF":
                                        command = SystemPowerType.RemoteControlCommand.PowerDown;
                                        break;
                                    case "POWERCYCLE":
                                        command = SystemPowerType.RemoteControlCommand.PowerCycleReset;
                                        break;
                                    case "STATUS":
                                        command = SystemPowerType.RemoteControlCommand.Status;
                                        break;
                                    default:
                                        return false;
                                }
                                i++;
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        case "-tls":
                            // Use TLS
                            tls = true;
                            break;
                        case "-v":
                            // Verbose mode
                            verbose = true;
                            break;
                        case "-showagentcred":
                            // Display agent credential
                            ShowCred |= ShowCredentialType.AGENT;
                            break;
                        case "-showamtcred":
                            // Display AMT credential
                            ShowCred |= ShowCredentialType.AMT;
                            break;
                        case "-t":
                            // Set Retries
                            if (args.Length > i + 1)
                            {
                                // Convert.ToUInt32 throws FormatException on non-numeric text and
                                // OverflowException on negative numbers; neither ParseCommandLine
                                // nor Main catches these.
                                retryCount = Convert.ToUInt32((args[i + 1].Trim()));//this should be next to -t
                                i++;
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        case "-proxy":
                            // Proxy hostname:port[,username,password]
                            if (args.Length > i + 1)
                            {
                                proxystring = args[i + 1].Trim();//this should be next to -proxy
                                i++;
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        default:
                            Console.WriteLine("Invalid option: " + args[i]);
                            return false;
                    }
                    i++;
                }
            }
            else
            {
                // With three or fewer arguments, the only accepted form is exactly one argument
                // equal to -retcodes in any case.
                if (args.Length == 1)
                {
                    if (args[0].ToLower() == "-retcodes")
                    {
                        ShowReturnCodes();
                        // Ends the process with exit code 0 at once, so Main never sees a return
                        // value from this path.
                        System.Environment.Exit(0);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Prints each INTEL_PT_STATUS name padded to 40 characters, followed by its decimal value
        /// left-aligned in four columns and its hex value padded to four digits. For a value of 26,
        /// the tail reads "26   = 0x001A".
        /// </summary>
        private static void ShowReturnCodes()
        {
            int i1 = 0;

            foreach (var name in Enum.GetNames(typeof(AMTConstants.INTEL_PT_STATUS)))
            {
                // Even rows pad the name with dots and odd rows with spaces, so consecutive
                // entries alternate in style.
                if (i1 % 2 == 0)
                {
                    Console.WriteLine("{0}{1,-4} = 0x{2:X}",
                        name.Trim().PadRight(40, '.'),
                        ((int)(Enum.Parse(typeof(AMTConstants.INTEL_PT_STATUS), name.Trim()))),
                        (((int)Enum.Parse(typeof(AMTConstants.INTEL_PT_STATUS), name.Trim())).ToString("X")).PadLeft(4,'0'));
                }
                else
                {
                    Console.WriteLine("{0}{1,-4} = 0x{2:X}",
                        name.Trim().PadRight(40),
                        ((int)(Enum.Parse(typeof(AMTConstants.INTEL_PT_STATUS), name.Trim()))),
                        (((int)Enum.Parse(typeof(AMTConstants.INTEL_PT_STATUS), name.Trim())).ToString("X")).PadLeft(4,'0'));
                }
                i1++;
            }
        }

        #endregion Methods
    }
}
