using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management;

namespace SensorRuntime
{
    /// <summary>
    /// The sensor (UserLoggedin): after the runtime's host checks it reads the user logged in at
    /// the console of the probe's device (telbeto_host; this computer when it is empty or local)
    /// from Win32_ComputerSystem.UserName over WMI, with the probe's Windows account for a remote
    /// device, and reports 1 with the user's name, or 0 when nobody is logged in.
    /// </summary>
    internal static class AppStarter
    {
        private static readonly FileLogger logger = new FileLogger();

        internal static void Run()
        {
            try
            {
                EmbeddedAssemblyResolver.Register();
                HostChecks.ExitIfWrongProcess(!HostChecks.IsConsoleUnavailable());
                HostChecks.CheckEnvironmentVersion();
                HostChecks.CheckInstallFolder();

                string password = HostChecks.GetEnvironmentValue(HostChecks.EnvironmentVariable.telbeto_windowspassword);
                logger.WriteDiagnosticReport(new ReadOnlyCollection<string>(Environment.GetCommandLineArgs().Skip(1).ToList()), new[] { password });

                string host = HostChecks.GetEnvironmentValue(HostChecks.EnvironmentVariable.telbeto_host);
                string path = @"\\.\root\cimv2";
                ConnectionOptions options = new ConnectionOptions();
                if (host.Length > 0 && !HostChecks.IsLocalHost(host))
                {
                    path = @"\\" + host + @"\root\cimv2";
                    string domain = HostChecks.GetEnvironmentValue(HostChecks.EnvironmentVariable.telbeto_windowsdomain);
                    string user = HostChecks.GetEnvironmentValue(HostChecks.EnvironmentVariable.telbeto_windowsuser);
                    options.Username = domain.Length > 0 ? domain + @"\" + user : user;
                    options.Password = HostChecks.DecodeSecret(password);
                }

                string userName = string.Empty;
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ManagementScope(path, options), new ObjectQuery("SELECT UserName FROM Win32_ComputerSystem")))
                {
                    foreach (ManagementBaseObject system in searcher.Get())
                    {
                        userName = Convert.ToString(system["UserName"]);
                    }
                }
                HostChecks.ReportStatus(userName.Length > 0 ? 1 : 0, userName, HostChecks.ReportLevel.ok, false, logger);
            }
            catch (Exception ex)
            {
                HostChecks.ReportException(ex, logger, false);
            }
        }
    }
}
