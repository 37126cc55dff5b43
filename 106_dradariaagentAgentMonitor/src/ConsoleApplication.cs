using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using dradaria.agent.framework;

namespace dradaria.agent.AgentMonitor
{
    /// <summary>
    /// Handles technician triggered command-like arguments using Console UI
    /// </summary>
    public class ConsoleApplication
    {
        /// <summary>
        /// Compared with OrdinalIgnoreCase, so -CLEARAVDEFENDERUPGRADEATTEMPTS also matches; the
        /// help text in LaunchTask lists these same three names by hand, so both places must change
        /// together.
        /// </summary>
        private const string ClearAvDefenderUpgradeAttempts = "-clearAVDefenderUpgradeAttempts";
        private const string ClearMaxBackupUpgradeAttempts = "-clearMaxBackupUpgradeAttempts";
        private const string ClearMaxBackupInstallTakeoverAttempts = "-clearMaxBackupInstallTakeoverAttempts";

        private readonly IRemotingObject _remotingObject;

        /// <summary>
        /// Constructor
        /// </summary>
        public ConsoleApplication()
        {
            try
            {
                IpcClientChannel clientChannel = new IpcClientChannel();
                // Registering a second channel with the same default name in one AppDomain throws,
                // so creating a second instance ends up with no proxy. Under Mono the IPC channel is a
                // unix socket, which can't be registered with ensureSecurity, so there it is registered without.
                ChannelServices.RegisterChannel(clientChannel, Type.GetType("Mono.Runtime") == null);
                // GetObject only builds a proxy without contacting the server, so an absent agent
                // shows up as an exception on the first remote call in LaunchTask, not here.
                _remotingObject = (IRemotingObject)Activator.GetObject(typeof(IRemotingObject), "ipc://AgentIpcChannel/RemotingObject");
            }
            catch (Exception ex)
            {
                // The failure is printed but not rethrown, which leaves _remotingObject null.
                Console.Write("Error::" + ex.Message);
            }
        }

        /// <summary>
        /// Parses the parameters and launches defined tasks
        /// </summary>
        public void LaunchTask(string[] parameters)
        {
            // One try wraps the whole loop, so an exception from any remote call stops processing
            // of every later argument.
            try
            {
                if (parameters != null && _remotingObject != null) 
                {
                    foreach (var arg in parameters)
                    {
                        if (!string.IsNullOrEmpty(arg))
                        {
                            // Reset for each argument, so an unrecognised switch leaves it empty:
                            // the arguments {"-help", "foo"} print the help text, then the
                            // no-output message.
                            var result = string.Empty;

                            // check if these commands are received by WspMonitor from technician
                            if (arg.Equals(ClearAvDefenderUpgradeAttempts, StringComparison.OrdinalIgnoreCase))
                            {
                                result = _remotingObject.ClearAVDefenderUpgradeAttemptsImpl();
                            }

                            if (arg.Equals(ClearMaxBackupUpgradeAttempts, StringComparison.OrdinalIgnoreCase))
                            {
                                result = _remotingObject.ClearMaxBackupUpgradeAttemptsImpl();
                            }

                            if (arg.Equals(ClearMaxBackupInstallTakeoverAttempts, StringComparison.OrdinalIgnoreCase))
                            {
                                result = _remotingObject.ClearMaxBackupInstallTakeoverAttemptsImpl();
                            }

                            if (arg.Equals(ClearAvDefenderUpgradeAttempts, StringComparison.OrdinalIgnoreCase))
                            {
                                result = _remotingObject.ClearAVDefenderUpgradeAttemptsImpl();
                            }

                            if (arg.Equals("help", StringComparison.OrdinalIgnoreCase) || arg.Equals("-help", StringComparison.OrdinalIgnoreCase))
                            {
                                result = "Supported command like arguments: \n"
                                    + "-clearAVDefenderUpgradeAttempts \n"
                                    + "-clearMaxBackupUpgradeAttempts \n"
                                    + "-clearMaxBackupInstallTakeoverAttempts"
                                    ;
                            }

                            // An empty string returned by a remote call is reported the same way
                            // as an unknown switch.
                            if (!string.IsNullOrEmpty(result))
                            {
                                Console.WriteLine("Execution result: \n" + result);
                            }
                            else 
                            {
                                Console.WriteLine("Execution did not produce any output.");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Console.Write adds no newline, unlike the result messages written above.
                Console.Write("Error::" + ex.Message);
            }
        }
    }
}
