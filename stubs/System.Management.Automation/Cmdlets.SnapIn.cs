// Stand-in for the rest of the PowerShell engine's cmdlet model that the storage cmdlets (091) call: the attribute
// members and validation attributes they are declared with, PSSnapIn, ErrorRecord, ProgressRecord, the Write* and
// Should* members, ThrowTerminatingError, MyInvocation, ParameterSetName and Cmdlet.Invoke(), which runs a cmdlet whose
// parameters the caller set and returns what it wrote (as a host does for a cmdlet created directly).
// No user is there to ask: ShouldProcess answers yes (no -WhatIf/-Confirm), ShouldContinue no.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace System.Management.Automation
{
    public enum ConfirmImpact { None, Low, Medium, High }

    public enum ShouldProcessReason { None, WhatIf }

    public enum ErrorCategory
    {
        NotSpecified, OpenError, InvalidArgument, InvalidData, InvalidOperation, InvalidResult, ObjectNotFound,
        OperationStopped, ResourceExists, DeviceError, WriteError
    }

    public static class VerbsCommon { public const string Get = "Get", New = "New", Remove = "Remove", Set = "Set"; }

    public static class VerbsData { public const string Rename = "Rename", Restore = "Restore"; }

    public static class VerbsLifecycle { public const string Invoke = "Invoke", Start = "Start", Stop = "Stop"; }

    public sealed partial class CmdletAttribute
    {
        public ConfirmImpact ConfirmImpact { get; set; }

        public bool SupportsShouldProcess { get; set; }

        public bool SupportsTransactions { get; set; }

        public string DefaultParameterSetName { get; set; }
    }

    public sealed partial class ParameterAttribute
    {
        public const string AllParameterSets = "__AllParameterSets";

        public int Position { get; set; } = int.MinValue;

        public bool ValueFromPipelineByPropertyName { get; set; }

        public string HelpMessage { get; set; }

        public string ParameterSetName { get; set; } = AllParameterSets;
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AliasAttribute : Attribute
    {
        public AliasAttribute(params string[] aliasNames) { AliasNames = aliasNames; }

        public IList<string> AliasNames { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class OutputTypeAttribute : Attribute
    {
        public OutputTypeAttribute(params string[] type) { }

        public OutputTypeAttribute(params Type[] type) { }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateSetAttribute : Attribute { public ValidateSetAttribute(params string[] validValues) { } }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateRangeAttribute : Attribute { public ValidateRangeAttribute(object minRange, object maxRange) { } }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateLengthAttribute : Attribute { public ValidateLengthAttribute(int minLength, int maxLength) { } }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateNotNullOrEmptyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AllowEmptyStringAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AllowNullAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class CredentialAttribute : Attribute { }

    /// <summary>Registration of a snap-in's cmdlets (done by the installer on a PowerShell host).</summary>
    public abstract class PSSnapIn : Configuration.Install.Installer
    {
        public abstract string Name { get; }

        public abstract string Vendor { get; }

        public abstract string Description { get; }
    }

    public class ErrorRecord
    {
        public ErrorRecord(Exception exception, string errorId, ErrorCategory errorCategory, object targetObject)
        {
            Exception = exception; FullyQualifiedErrorId = errorId; Category = errorCategory; TargetObject = targetObject;
        }

        public Exception Exception { get; }

        public string FullyQualifiedErrorId { get; }

        public ErrorCategory Category { get; }

        public object TargetObject { get; }

        public override string ToString() => Exception?.Message ?? FullyQualifiedErrorId;
    }

    public class ProgressRecord
    {
        public ProgressRecord(int activityId, string activity, string statusDescription)
        {
            ActivityId = activityId; Activity = activity; StatusDescription = statusDescription;
        }

        public int ActivityId { get; }

        public string Activity { get; }

        public string StatusDescription { get; }

        public int PercentComplete { get; set; }
    }

    /// <summary>A terminating error of a cmdlet: carries the ErrorRecord it threw.</summary>
    public class ActionPreferenceStopException : RuntimeException
    {
        public ActionPreferenceStopException(ErrorRecord errorRecord) : base(errorRecord.ToString(), errorRecord.Exception)
        {
            ErrorRecord = errorRecord;
        }

        public ErrorRecord ErrorRecord { get; }
    }

    public class PipelineStoppedException : RuntimeException
    {
        public PipelineStoppedException() : base("The pipeline has been stopped.") { }

        public ErrorRecord ErrorRecord => new ErrorRecord(this, "PipelineStopped", ErrorCategory.OperationStopped, null);
    }

    public class CommandInfo
    {
        internal CommandInfo(string name) { Name = name; }

        public string Name { get; }
    }

    public class InvocationInfo
    {
        internal InvocationInfo(CommandInfo command) { MyCommand = command; }

        public CommandInfo MyCommand { get; }
    }

    public abstract partial class Cmdlet
    {
        bool invokedDirectly;

        public InvocationInfo MyInvocation
        {
            get
            {
                var attribute = GetType().GetCustomAttribute<CmdletAttribute>();
                return new InvocationInfo(new CommandInfo(attribute == null ? GetType().Name : attribute.VerbName + "-" + attribute.NounName));
            }
        }

        /// <summary>The set of the first parameter with a set name that holds a value, else the cmdlet's default set.</summary>
        public string ParameterSetName
        {
            get
            {
                foreach (PropertyInfo property in GetType().GetProperties().Where(p => p.IsDefined(typeof(ParameterAttribute), true)))
                {
                    object value = property.GetValue(this, null);
                    if (value == null || value.Equals(property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null))
                        continue;
                    foreach (ParameterAttribute parameter in property.GetCustomAttributes<ParameterAttribute>())
                        if (parameter.ParameterSetName != ParameterAttribute.AllParameterSets) return parameter.ParameterSetName;
                }
                return GetType().GetCustomAttribute<CmdletAttribute>()?.DefaultParameterSetName ?? ParameterAttribute.AllParameterSets;
            }
        }

        public void WriteError(ErrorRecord errorRecord)
        {
            if (invokedDirectly) throw errorRecord.Exception ?? new InvalidOperationException(errorRecord.ToString());
            Console.Error.WriteLine("ERROR: " + errorRecord);
        }

        public void ThrowTerminatingError(ErrorRecord errorRecord) => throw new ActionPreferenceStopException(errorRecord);

        public void WriteVerbose(string text) { }

        public void WriteDebug(string text) { }

        public void WriteWarning(string text) => Console.Error.WriteLine("WARNING: " + text);

        public void WriteProgress(ProgressRecord progressRecord) { }

        public bool ShouldProcess(string verboseDescription, string verboseWarning, string caption, out ShouldProcessReason shouldProcessReason)
        {
            shouldProcessReason = ShouldProcessReason.None;
            return true;
        }

        public bool ShouldContinue(string query, string caption) => false;

        /// <summary>Runs the cmdlet with the parameters set on it; returns what it wrote. A written error is thrown.</summary>
        public IEnumerable Invoke()
        {
            var written = new List<object>();
            Output = written;
            invokedDirectly = true;
            BeginProcessing();
            ProcessRecord();
            EndProcessing();
            return written;
        }
    }
}
