/*
 * Sends an application-defined event to a storage system's EMS log, optionally asking for an
 * AutoSupport message, with the target chosen either by a resource path or by a storage system
 * name. The parameters form two sets, Path and StorageSystem, which share the event fields. For
 * each pipeline input, ProcessRecord checks that a target was given and resolves Path through
 * GetResources when it is present. It then copies every event parameter into an AutosupportMessage
 * and sends one request, in-process or through a proxy, depending on IsStandaloneMode. A nonzero
 * SDError in the reply is a non-terminating error, while a PelnetiaException from validation or
 * resolution ends the cmdlet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Proxy;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    ///<summary>This cmdlet Invokes Sd Auto Support log </summary>
    [Cmdlet(VerbsLifecycle.Invoke, "SdEmsAutosupportLog", SupportsShouldProcess = false,
        ConfirmImpact = ConfirmImpact.Low, SupportsTransactions = false)]
    public class InvokeSdEmsAutosupportLog : SdCmdlet
    {
        /// <summary>
        /// Starts true and is only ever set to false; it is not reset between pipeline inputs, so
        /// once one input fails, the status message for every later input in the same run also
        /// reports failure.
        /// </summary>
        private bool bOperationSuccess = true;

        /// <summary> Path for resource to be invoked for EMS message.</summary>
        [Parameter(ParameterSetName = "Path",
            Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Id for resources to which the EmsAutosupport message is sent to.")]
        [Alias("id")]
        public object Path { get; set; }

        /// <summary> Storage System name, for resource to be invoked for EMS message.</summary>
        [Parameter(ParameterSetName = "StorageSystem",
            Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Storage System name for resources to which the EmsAutosupport message is sent to.")]
        public string StorageSystem { get; set; }

        /// <summary>The event id of the event to log. This is an user defined event-id.</summary>
        [Parameter(ParameterSetName = "Path",
            Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true,
           HelpMessage = "ID of event. A user defined event-id, range [0..2^32-2].")]
        [Parameter(ParameterSetName = "StorageSystem",
            Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true,
           HelpMessage = "ID of event. A user defined event-id, range [0..2^32-2].")]
        [ValidateRange(0u, 4294967294u)]
        public int EventId { get; set; }

        /// <summary>Name of the application invoking the cmdlet.</summary>
        [Parameter(ParameterSetName = "Path",
            Position = 2, Mandatory = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Name of the application invoking the cmdlet.")]
        [Parameter(ParameterSetName = "StorageSystem",
            Position = 2, Mandatory = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Name of the application invoking the cmdlet.")]
        [AllowEmptyString]
        [Alias("eventsrc")]
        public string EventSource { get; set; }

        /// <summary>The version of application invoking the cmdlet.</summary>
        [Parameter(ParameterSetName = "Path",
            Position = 3, Mandatory = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Version of application invoking the cmdlet.")]
        [Parameter(ParameterSetName = "StorageSystem",
            Position = 3, Mandatory = true, ValueFromPipelineByPropertyName = true,
           HelpMessage = "Version of application invoking the cmdlet.")]
        [AllowEmptyString]
        [Alias("appver")]
        public string AppVersion { get; set; }

        /// <summary>Application defined category of the event.</summary>
        [Parameter(ParameterSetName = "Path",
            Position = 4, Mandatory = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Application defined category of the event.")]
        [Parameter(ParameterSetName = "StorageSystem",
            Position = 4, Mandatory = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Application defined category of the event.")]
        public string Category { get; set; }

        /// <summary>An application defined message to log.</summary>
        [Parameter(ParameterSetName = "Path",
            Position = 5, Mandatory = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Description of event to log. An application defined message to log.")]
        [Parameter(ParameterSetName = "StorageSystem",
            Position = 5, Mandatory = true, ValueFromPipelineByPropertyName = true,
           HelpMessage = "Description of event to log. An application defined message to log.")]
        [Alias("desc")]
        public String EventDescription { get; set; }

        /// <summary> Log level.
        /// 0 for 'emergency', 1 for 'alert', 2 for 'critical', 3 for 'error', 4 for 'warning', 5 for 'notice', 6 for 'info', and 7 for 'debug'
        /// </summary>
        [Parameter(ParameterSetName = "Path",
            Position = 6, Mandatory = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "Log level. Accepted values are 0 for 'emergency', 1 for 'alert', 2 for 'critical', 3 for 'error', 4 for 'warning', 5 for 'notice', 6 for 'info', and 7 for 'debug'.")]
        [Parameter(ParameterSetName = "StorageSystem",
            Position = 6, Mandatory = true, ValueFromPipelineByPropertyName = true,
           HelpMessage = "Log level. Accepted values are 0 for 'emergency', 1 for 'alert', 2 for 'critical', 3 for 'error', 4 for 'warning', 5 for 'notice', 6 for 'info', and 7 for 'debug'.")]
        [Alias("log")]
        [ValidateRange(0, 7)]
        public uint LogLevel { get; set; }

        /// <summary> Flag to indicate an auto-support mesage is generated.</summary>
        [Parameter(ParameterSetName = "Path",
            ValueFromPipelineByPropertyName = true, HelpMessage = "Flag to indicate an auto-support mesage is generated.")]
        [Parameter(ParameterSetName = "StorageSystem",
            ValueFromPipelineByPropertyName = true, HelpMessage = "Flag to indicate an auto-support mesage is generated.")]
        [Alias("asup")]
        public SwitchParameter GenerateAutosupport { get; set; }

        /// <summary>BeginProcessing Method</summary>
        protected override void BeginProcessing()
        {
            WriteDebug(String.Format("{0} BeginProcessing", MyCmdletName));
            base.BeginProcessing();
        }

        /// <summary>Process Record Method</summary>
        protected override void ProcessRecord()
        {
            try
            {
                WriteDebug(String.Format("{0} processrecord", MyCmdletName));
                SDAdminSendAutosupportRequest sDAdminSendAutosupportRequest = new SDAdminSendAutosupportRequest();
                // Path and StorageSystem belong to different parameter sets, each marked
                // mandatory, so binding normally supplies one; this check still rejects a null
                // Path together with a null or empty name, and the catch below turns that into a
                // terminating error.
                if (Path == null && String.IsNullOrEmpty(StorageSystem))
                {
                    throw new PelnetiaException(SDResources.INVOKESD_NOVALIDSTORAGE_312);
                }
                if (Path != null)
                {
                    // Only the first element of the GetResources result is attached to the
                    // request; any further resolved resources are ignored, and an empty or null
                    // result ends the cmdlet.
                    List<SDStorageResource> answer = GetResources(new List<Object>() { Path }.ToArray());
                    if (answer == null || answer.Count() <= 0 || answer[0] == null)
                        throw new PelnetiaException(SDResources.INVOKESD_NOVALIDCIF_304);
                    sDAdminSendAutosupportRequest.StorageResource = answer[0];
                }
                // This is set in both parameter sets; in the Path set StorageSystem is never
                // bound, so the value is null and the resolved resource is the only target filled
                // in.
                sDAdminSendAutosupportRequest.StorageSystemName = StorageSystem;
                sDAdminSendAutosupportRequest.AutosupportMessage = new AutosupportMessage();
                // The event fields are copied as given; ValidateRange checks EventId and limits
                // LogLevel to 0..7 during binding, and AllowEmptyString lets EventSource and
                // AppVersion arrive as empty strings.
                sDAdminSendAutosupportRequest.AutosupportMessage.EventID = EventId;
                sDAdminSendAutosupportRequest.AutosupportMessage.EventSource = EventSource;
                sDAdminSendAutosupportRequest.AutosupportMessage.EventDesc = EventDescription;
                sDAdminSendAutosupportRequest.AutosupportMessage.AppVersion = AppVersion;
                sDAdminSendAutosupportRequest.AutosupportMessage.Category = Category;
                sDAdminSendAutosupportRequest.AutosupportMessage.LogLevel = LogLevel;
                // SwitchParameter converts implicitly to bool, so the message flag and this
                // verbose note are both true only when -GenerateAutosupport was given.
                sDAdminSendAutosupportRequest.AutosupportMessage.MessageGenerated = GenerateAutosupport;
                if (GenerateAutosupport == true)
                {
                    WriteVerbose(SDResources.INVOKESD_ANAUTOSUPP_305);
                }
                WriteVerbose(SDResources.INVOKESD_SENDINGEMS_306);
                SDAdminSendAutosupportResponse sDAdminSendAutosupportResponse = null;
                // Standalone mode calls the admin service provider in-process; otherwise an admin
                // proxy to Host on port 808 is created for this one call and disposed by the using
                // statement.
                if (IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    sDAdminSendAutosupportResponse = ServiceProviderFactory.AdminServiceProvider.SDAdminSendAutosupport(sDAdminSendAutosupportRequest);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    using (SDAdmin_v1_0Proxy sDAdminProxy = SdProxyFactory.GetSDAdminProxy(Host, 808))
                        sDAdminSendAutosupportResponse = sDAdminProxy.SDAdminSendAutosupport(sDAdminSendAutosupportRequest);
                }
                // A nonzero SDError marks the run as failed and is written as a non-terminating
                // error whose id is the error code as text, so the next pipeline input is still
                // processed.
                if (sDAdminSendAutosupportResponse.Message.SDError != 0)
                {
                    bOperationSuccess = false;
                    ErrorRecord err = new ErrorRecord(new Exception(sDAdminSendAutosupportResponse.Message.Message),
                                                      sDAdminSendAutosupportResponse.Message.SDError.ToString(),
                                                      ErrorCategory.InvalidResult, this);
                    WriteError(err);
                }

                // Reached even after a service error, because WriteError does not throw.
                base.ProcessRecord();
            }
            catch (PelnetiaException e)
            {
                // Only PelnetiaException becomes a terminating error here; other exception types
                // leave the method unchanged once the finally block has run.
                bOperationSuccess = false;
                ErrorRecord err = new ErrorRecord(new Exception(e.Message), SDResources.INVOKESD_INVOCATION_308,
                                                  ErrorCategory.InvalidResult, this);
                ThrowTerminatingError(err);
            }
            finally
            {
                // Runs on every path, including after ThrowTerminatingError, so a status message
                // is written for each processed input.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }

        /// <summary>EndProcessing Method</summary>
        protected override void EndProcessing()
        {
            WriteDebug("Invoke-SdEmsAutosupportLog end processing");
            base.EndProcessing();
        }
    }
}
