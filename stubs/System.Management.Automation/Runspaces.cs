// Stand-in for System.Management.Automation.Runspaces (PowerShell engine): runspaces, pipelines and commands as data.
// The engine that would run the commands is a host program and is not part of this stand-in: Invoke reports that
// the command is not available.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Management.Automation.Runspaces
{
    public enum RunspaceState { BeforeOpen, Opening, Opened, Closed, Closing, Broken }

    public enum PipelineState { NotStarted, Running, Stopping, Stopped, Completed, Failed, Disconnected }

    public sealed class PipelineStateInfo
    {
        internal PipelineStateInfo(PipelineState state, Exception reason) { State = state; Reason = reason; }

        public PipelineState State { get; }

        public Exception Reason { get; }
    }

    public static partial class RunspaceFactory
    {
        public static Runspace CreateRunspace() => new Runspace();
    }

    public partial class Runspace : IDisposable
    {
        internal Runspace() { }

        public RunspaceState RunspaceState { get; private set; } = RunspaceState.BeforeOpen;

        public void Open() { Connect(); RunspaceState = RunspaceState.Opened; }

        public void Close() => RunspaceState = RunspaceState.Closed;

        public Pipeline CreatePipeline()
        {
            if (RunspaceState != RunspaceState.Opened) throw new InvalidOperationException("The runspace is not open.");
            return new Pipeline(this);
        }

        public void Dispose() => Close();
    }

    public partial class Pipeline : IDisposable
    {
        internal Pipeline(Runspace runspace) { Runspace = runspace; }

        public Runspace Runspace { get; }

        public CommandCollection Commands { get; } = new CommandCollection();

        public PipelineStateInfo PipelineStateInfo { get; private set; } = new PipelineStateInfo(PipelineState.NotStarted, null);

        public Collection<PSObject> Invoke()
        {
            if (Runspace.ConnectionInfo != null) return InvokeRemote();
            if (Commands.Count > 0) return InvokeLocal();
            var error = new RuntimeException(Commands.Count == 0 ? "The pipeline has no command." :
                "The command '" + Commands[0].CommandText + "' is not available: this runtime has no PowerShell engine.");
            PipelineStateInfo = new PipelineStateInfo(PipelineState.Failed, error);
            throw error;
        }

        public void Dispose() { }
    }

    public sealed partial class CommandCollection : Collection<Command>
    {
        public void Add(string command) => Add(new Command(command));
    }

    public sealed partial class Command
    {
        public Command(string command) { CommandText = command; }

        public string CommandText { get; }

        public CommandParameterCollection Parameters { get; } = new CommandParameterCollection();

        public override string ToString() => CommandText;
    }

    public sealed class CommandParameter
    {
        public CommandParameter(string name) : this(name, null) { }

        public CommandParameter(string name, object value) { Name = name; Value = value; }

        public string Name { get; }

        public object Value { get; }
    }

    public sealed class CommandParameterCollection : Collection<CommandParameter>
    {
        public void Add(string name) => Add(new CommandParameter(name));

        public void Add(string name, object value) => Add(new CommandParameter(name, value));
    }
}

namespace System.Management.Automation
{
    public class RuntimeException : SystemException
    {
        public RuntimeException(string message) : base(message) { }

        public RuntimeException(string message, Exception inner) : base(message, inner) { }
    }
}
