using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using dradaria.agent.framework;
using dradaria.agent.framework.serverproxy;
using dradaria.agent.framework.util;

namespace dradaria.agent
{
    /// <summary>
    /// The agent's start: loads a module assembly, creates the module class, builds the task's
    /// DTORequest from key=value arguments and polls the module, printing what each poll returns.
    /// The same request is kept across polls. While it polls more than once, the agent serves its
    /// RemotingObject on ipc://AgentIpcChannel/RemotingObject.
    /// </summary>
    public static class AgentProgram
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: agent.exe <Module.dll> <Namespace.ModuleClass> [-polls N] [KEY=value ...]");
                return 1;
            }
            log4net.Config.XmlConfigurator.Configure();

            int polls = 1;
            Hashtable parameters = new Hashtable();
            for (int i = 2; i < args.Length; i++)
            {
                if (args[i] == "-polls" && i + 1 < args.Length)
                {
                    polls = int.Parse(args[++i]);
                    continue;
                }
                int eq = args[i].IndexOf('=');
                if (eq <= 0)
                {
                    Console.WriteLine("not a KEY=value argument: " + args[i]);
                    return 1;
                }
                parameters[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
                int taskId; // the server hands the task id on as a number (103 reads it as int)
                if (args[i].Substring(0, eq) == Keys.TASK_ID && int.TryParse(args[i].Substring(eq + 1), out taskId))
                    parameters[Keys.TASK_ID] = taskId;
            }

            // A bare file name is taken from the agent's bin folder, where the modules are installed.
            string dll = File.Exists(args[0]) ? Path.GetFullPath(args[0]) : Path.Combine(Utility.GetBinFolder(), args[0]);
            Assembly assembly = Assembly.LoadFrom(dll);
            NBaseModule module = (NBaseModule)Activator.CreateInstance(assembly.GetType(args[1], true));
            DTORequest request = new DTORequest(parameters);

            if (polls > 1)
            {
                ChannelServices.RegisterChannel(new IpcServerChannel("AgentIpcChannel"), Type.GetType("Mono.Runtime") == null);
                RemotingServices.Marshal(RemotingObject.Instance, "RemotingObject");
                Console.WriteLine("serving ipc://AgentIpcChannel/RemotingObject");
            }

            for (int poll = 1; poll <= polls; poll++)
            {
                if (poll > 1)
                    Thread.Sleep(1000);
                Print(poll, module.Execute(request));
            }
            return 0;
        }

        private static void Print(int poll, DTOResponse response)
        {
            Console.WriteLine("poll " + poll + ":");
            if (response == null)
            {
                Console.WriteLine("  no response");
                return;
            }
            foreach (T_Data data in response.GetData())
            {
                Console.WriteLine("  task " + data.TaskID + " at " + data.LocalScanTime);
                if (data.ErrorMessage != null)
                    Console.WriteLine("  error: " + NLocalMsg.Convert_String(data.ErrorMessage));
                if (data.Cooked != null)
                    foreach (T_Cooked cooked in data.Cooked)
                        Console.WriteLine("  " + cooked.ScanDetail + "=" + cooked.CookedData);
            }
            if (response.GetActionReports() != null)
                foreach (T_ActionReport report in response.GetActionReports())
                    Console.WriteLine("  action " + report.ActionID + " " + report.ActionStatus + ": "
                        + string.Join(" | ", report.ResultsDetail ?? new string[0]));
        }
    }

    /// <summary>
    /// The agent's answer to technician commands from the AgentMonitor (106): it clears the
    /// agent's upgrade and takeover attempt counters and tells how many attempts there were.
    /// </summary>
    public class RemotingObject : MarshalByRefObject, IRemotingObject
    {
        public static readonly RemotingObject Instance = new RemotingObject();

        public int AVDefenderUpgradeAttempts;
        public int MaxBackupUpgradeAttempts;
        public int MaxBackupInstallTakeoverAttempts;

        public string ClearAVDefenderUpgradeAttemptsImpl()
        {
            return "AV Defender upgrade attempts cleared (were " + Interlocked.Exchange(ref AVDefenderUpgradeAttempts, 0) + ")";
        }

        public string ClearMaxBackupUpgradeAttemptsImpl()
        {
            return "Backup upgrade attempts cleared (were " + Interlocked.Exchange(ref MaxBackupUpgradeAttempts, 0) + ")";
        }

        public string ClearMaxBackupInstallTakeoverAttemptsImpl()
        {
            return "Backup install takeover attempts cleared (were " + Interlocked.Exchange(ref MaxBackupInstallTakeoverAttempts, 0) + ")";
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
