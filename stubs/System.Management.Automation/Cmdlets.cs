// Stand-in for the PowerShell engine's cmdlet model (System.Management.Automation.Cmdlet, PSCmdlet, CmdletAttribute,
// ParameterAttribute, SwitchParameter, SessionState): a local runspace runs the cmdlets of the modules it imported
// (Import-Module NAME loads the assembly NAME and registers its [Cmdlet] classes). Each command of a pipeline gets its
// named parameters bound to the cmdlet's [Parameter] properties, the previous command's output as pipeline input, and
// writes its objects on. Scripts, providers and the formatting system are not reproduced.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation.Runspaces;
using System.Reflection;

namespace System.Management.Automation
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class CmdletAttribute : Attribute
    {
        public CmdletAttribute(string verbName, string nounName) { VerbName = verbName; NounName = nounName; }

        public string VerbName { get; }

        public string NounName { get; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public sealed partial class ParameterAttribute : Attribute
    {
        public bool Mandatory { get; set; }

        public bool ValueFromPipeline { get; set; }
    }

    public struct SwitchParameter
    {
        public SwitchParameter(bool isPresent) { IsPresent = isPresent; }

        public bool IsPresent { get; }

        public static implicit operator bool(SwitchParameter value) => value.IsPresent;

        public static implicit operator SwitchParameter(bool value) => new SwitchParameter(value);
    }

    public abstract partial class Cmdlet
    {
        internal List<object> Output { get; set; }

        protected virtual void BeginProcessing() { }

        protected virtual void ProcessRecord() { }

        protected virtual void EndProcessing() { }

        public void WriteObject(object sendToPipeline) => Output.Add(sendToPipeline);

        public void WriteObject(object sendToPipeline, bool enumerateCollection)
        {
            if (enumerateCollection && sendToPipeline is IEnumerable items && !(sendToPipeline is string))
                foreach (object item in items) Output.Add(item);
            else Output.Add(sendToPipeline);
        }

        internal void Run(IList<object> input, PropertyInfo pipelineProperty)
        {
            BeginProcessing();
            if (input == null || pipelineProperty == null) ProcessRecord();
            else
                foreach (object item in input)
                {
                    pipelineProperty.SetValue(this, ParameterBinder.Convert(item is PSObject ps ? ps.BaseObject : item, pipelineProperty.PropertyType), null);
                    ProcessRecord();
                }
            EndProcessing();
        }
    }

    public abstract class PSCmdlet : Cmdlet
    {
        public SessionState SessionState { get; internal set; }
    }

    /// <summary>The runspace's variables, as $name in a session.</summary>
    public sealed class SessionState
    {
        internal SessionState() { }

        public PSVariableIntrinsics PSVariable { get; } = new PSVariableIntrinsics();
    }

    public sealed class PSVariableIntrinsics
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object GetValue(string name) => values.TryGetValue(name, out object value) ? value : null;

        public void Set(string name, object value) => values[name] = value;
    }

    public class CommandNotFoundException : RuntimeException
    {
        public CommandNotFoundException(string message) : base(message) { }
    }

    public class ParameterBindingException : RuntimeException
    {
        public ParameterBindingException(string message) : base(message) { }
    }

    public class CmdletInvocationException : RuntimeException
    {
        public CmdletInvocationException(string message, Exception inner) : base(message, inner) { }
    }

    static class ParameterBinder
    {
        internal static void Bind(Cmdlet cmdlet, Command command)
        {
            var properties = cmdlet.GetType().GetProperties().Where(p => p.IsDefined(typeof(ParameterAttribute), true)).ToList();
            foreach (CommandParameter parameter in command.Parameters)
            {
                PropertyInfo property = properties.FirstOrDefault(p => string.Equals(p.Name, parameter.Name, StringComparison.OrdinalIgnoreCase))
                    ?? throw new ParameterBindingException("A parameter cannot be found that matches parameter name '" + parameter.Name + "'.");
                object value = parameter.Value is PSObject ps ? ps.BaseObject : parameter.Value;
                if (value == null && property.PropertyType == typeof(SwitchParameter)) value = true;
                property.SetValue(cmdlet, Convert(value, property.PropertyType), null);
            }
            foreach (PropertyInfo property in properties)
                if (property.GetCustomAttributes<ParameterAttribute>().All(a => a.Mandatory) && !command.Parameters.Any(p => string.Equals(p.Name, property.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new ParameterBindingException("Cannot process command because of one or more missing mandatory parameters: " + property.Name + ".");
        }

        internal static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            if (type == typeof(SwitchParameter)) return new SwitchParameter(System.Convert.ToBoolean(value));
            if (type.IsArray)
            {
                object[] items = value is IEnumerable e && !(value is string) ? e.Cast<object>().ToArray() : new[] { value };
                Array array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) array.SetValue(Convert(items[i], type.GetElementType()), i);
                return array;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsEnum) return Enum.Parse(target, value.ToString(), true);
            if (target == typeof(string)) return value.ToString();
            return System.Convert.ChangeType(value, target, Globalization.CultureInfo.InvariantCulture);
        }
    }
}

namespace System.Management.Automation.Runspaces
{
    public partial class Runspace
    {
        readonly Dictionary<string, Type> cmdlets = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        internal SessionState SessionState { get; } = new SessionState();

        /// <summary>Import-Module NAME: registers the [Cmdlet] classes of the assembly NAME.</summary>
        internal void ImportModule(string name)
        {
            Assembly module;
            try { module = Assembly.Load(new AssemblyName(name)); }
            catch (Exception ex) { throw new RuntimeException("The specified module '" + name + "' was not loaded because no valid module file was found.", ex); }
            foreach (Type type in module.GetTypes().Where(t => typeof(Cmdlet).IsAssignableFrom(t) && !t.IsAbstract))
            {
                var attribute = type.GetCustomAttribute<CmdletAttribute>();
                if (attribute != null) cmdlets[attribute.VerbName + "-" + attribute.NounName] = type;
            }
        }

        internal Type FindCmdlet(string name) => cmdlets.TryGetValue(name, out Type type) ? type : null;
    }

    public partial class Pipeline
    {
        Collection<PSObject> InvokeLocal()
        {
            IList<object> input = null;
            try
            {
                foreach (Command command in Commands)
                {
                    if (string.Equals(command.CommandText, "Import-Module", StringComparison.OrdinalIgnoreCase))
                    {
                        Runspace.ImportModule(command.Parameters.FirstOrDefault()?.Value?.ToString());
                        input = new List<object>();
                        continue;
                    }
                    Type type = Runspace.FindCmdlet(command.CommandText) ?? throw new CommandNotFoundException("The term '" + command.CommandText +
                        "' is not recognized as the name of a cmdlet, function, script file, or operable program.");
                    var cmdlet = (Cmdlet)Activator.CreateInstance(type);
                    cmdlet.Output = new List<object>();
                    if (cmdlet is PSCmdlet ps) ps.SessionState = Runspace.SessionState;
                    ParameterBinder.Bind(cmdlet, command);
                    PropertyInfo pipelineProperty = type.GetProperties().FirstOrDefault(p => p.GetCustomAttributes<ParameterAttribute>().Any(a => a.ValueFromPipeline));
                    try { cmdlet.Run(input, pipelineProperty); }
                    catch (Exception ex) when (!(ex is RuntimeException)) { throw new CmdletInvocationException(ex.Message, ex); }
                    input = cmdlet.Output;
                }
            }
            catch (Exception ex)
            {
                PipelineStateInfo = new PipelineStateInfo(PipelineState.Failed, ex);
                throw;
            }
            PipelineStateInfo = new PipelineStateInfo(PipelineState.Completed, null);
            return new Collection<PSObject>((input ?? new List<object>()).Select(PSObject.AsPSObject).ToList());
        }
    }
}
