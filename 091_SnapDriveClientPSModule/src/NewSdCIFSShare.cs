using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Win32;

using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.ServiceProviders;

using System.Management.Automation;
using SnapDrive.Client.PSModule;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// Creates a CIFS share in the root volume of a vserver.
	/// </summary>
	/// <param name="Name">
	/// The name of the CIFS share.The CIFS share name is a UTF-8 string with the following characters being illegal: control characters from 0x00 to 0x1F, both inclusive, 0x22 (double quotes) and the characters \/[]:|<>+=;,?
	/// </param>
	/// <param name="Path">
	/// The file system path that is shared through this CIFS share.
	/// </param>
	/// <param name="StorageSystem">
	/// The virtual storage server for provisioning the SMB share.
	/// </param>
	/// <param name="CIFSServer">
	/// The SMB server for provisioning the share.
	/// </param>
	/// <param name="TemplateName">
	/// The name of the provisioning template. The path to the template also should be qualified if the template resides in a folder other than SnapDrive 'provisioning_templates' folder
	/// </param>
	/// <param name="ShareProperties">
	/// The list of properties for this CIFS share. Possible values: "oplocks", "browsable", "showsnapshot", "changenotify", "homedirectory", "attributecache"
	/// </param>
	/// <param name="SymlinkProperties">
	/// This flag controls whether the symlinks under this shared directory are hidden (option 'hide'), accessible (option 'enable') or are accessible as read-only (option 'read-only' along with option 'enable'). Possible values: "enable", "hide", "read_only"
	/// </param>
	/// <param name="FileUmask">
	/// The value of this field controls the file mode creation mask for the CIFS share in qtrees with UNIX or Mixed security styles.The mask restricts the initial permissions setting of a newly created file. The input value is a numeric mode comprising of one to three octal digits (0-7), derived by adding up the bits with values 4, 2, and 1. The first digit selects permissions for the user who owns the file: read (4), write (2), and execute (1); the second selects permissions for other users in the file's group, with the same values; and the third for other users not in the file's group, with the same values.
	/// </param>
	/// <param name="DirUmask">
	/// The value of this field controls the file mode creation mask for the CIFS share in qtrees with UNIX or Mixed security styles.The mask restricts the initial permissions setting of a newly created directory. The input value is a numeric mode comprising of one to three octal digits (0-7), derived by adding up the bits with values 4, 2, and 1. The first digit selects permissions for the user who owns the file: read (4), write (2), and execute (1); the second selects permissions for other users in the file's group, with the same values; and the third for other users not in the file's group, with the same values.
	/// </param>
	/// <param name="Comment">
	/// This string gives a description of the CIFS share. CIFS clients see this description when browsing the virtual storage server's CIFS shares.
	/// </param>
	/// <param name="AttributeCacheTtl">
	/// The lifetime of an entry in the file attribute cache, in seconds. This value is used if the share has the 'attributecache' property set, which improves the performance of certain metadata operations in common workloads. The default is 10 seconds. Raising this value may improve performance, but the likelihood that stale metadata will be served increases as well. The value of this field must be in the range of 1 to 86400. 
	/// </param>
	/// <param name="UserOrGroup">
	/// The user or group name for which the permissions are listed.
	/// </param>
	/// <param name="Permission">
	/// The access rights that the user or group has on the defined CIFS share. Possible values: "no_access", "read", "change", "full_control".
	/// </param>
	[OutputType(typeof(SnapDrive.Pelnetia.Interfaces.SDCIFSShare))]
	[Cmdlet(VerbsCommon.New, "SdSMBShare", DefaultParameterSetName = "ByCIFSServer", SupportsShouldProcess = true, SupportsTransactions = false, ConfirmImpact = ConfirmImpact.Medium)]
	public class NewSdCIFSShare : SdCmdlet
	{
	/// <summary>
	/// Cleared in ProcessRecord when the service reports an error or an exception is caught, and
	/// read in its finally block to pick the status message. It is never reset, so once a record
	/// fails every later piped record also reports failure.
	/// </summary>
	private bool bOperationSuccess = true;
        [Parameter(Mandatory = true, Position = 0, ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the CIFS share. The CIFS share name is a UTF-8 string with the following characters being illegal: control characters from 0x00 to 0x1F, both inclusive, 0x22 (double quotes) and the characters \\/[]:|<>+=;,?")]
        [Alias("Share")]
        public String Name
        {
            get;
            set;
        }

        [Parameter(Mandatory = true, Position = 1, ValueFromPipelineByPropertyName = true, HelpMessage = "The file system path that is shared through this CIFS share.")]
        [Alias("JunctionPath")]
        public string Path
        {
            get;
            set;
        }

        /// <summary>
        /// Belongs only to the "ByStorageSystem" set and is optional there. CIFSServer below is
        /// mandatory in the default "ByCIFSServer" set, so one of the two names the target, but
        /// both are copied into the request whichever set is bound.
        /// </summary>
        [Parameter(ParameterSetName = "ByStorageSystem", Position = 2, Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "The virtual storage server for provisioning the SMB share. The virtual storage server should already have CIFS server configured. It does not have to be specified if CIFS server is qualified.")]
        [Alias("Vserver")]
        public string StorageSystem
        {
            get;
            set;
        }


        [Parameter(ParameterSetName = "ByCIFSServer", Position = 2, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The SMB server for provisioning the share.")]
        [Alias("fileserver")]
        public string CIFSServer
        {
            get;
            set;
        }

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the provisioning template. The path to the template also should be qualified if the template resides in a folder other than SnapDrive 'provisioning_templates' folder")]
        [Alias("Template")]
        public string TemplateName
        {
            get;
            set;
        }

        /// <summary>
        /// The validate set accepts "continuously-available" with a hyphen, which the help text
        /// does not list. ProcessRecord turns the underscore form returned by the service back into
        /// this hyphen form.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The list of properties for this CIFS share. Possible values: \"oplocks\", \"browsable\", \"showsnapshot\", \"changenotify\", \"homedirectory\", \"attributecache\"")]
        [ValidateSet("oplocks", "browsable", "showsnapshot", "changenotify", "homedirectory", "attributecache", "continuously-available")]
        public String[] ShareProperties
        {
            get;
            set;
        }

        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "This flag controls whether the symlinks under this shared directory are hidden (option 'hide'), accessible (option 'enable') or are accessible as read-only (option 'read-only' along with option 'enable'). Possible values: \"enable\", \"hide\", \"read_only\"")]
        [ValidateSet("enable", "hide", "read_only")]
        public String[] SymlinkProperties 
        {
            get;
            set;
        }

        /// <summary>
        /// ValidateRange checks the decimal value, so 0 to 777 allows numbers such as 778 to be
        /// rejected but lets through 89, whose digits are not all octal. The value is passed on
        /// unchanged as an int, e.g. 22 stays twenty-two and is not treated as octal 022.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The value of this field controls the file mode creation mask for the CIFS share in qtrees with UNIX or Mixed security styles. The mask restricts the initial permissions setting of a newly created file. The input value is a numeric mode comprising of one to three octal digits (0-7), derived by adding up the bits with values 4, 2, and 1. The first digit selects permissions for the user who owns the file: read (4), write (2), and execute (1); the second selects permissions for other users in the file's group, with the same values; and the third for other users not in the file's group, with the same values.")]
        [ValidateRange(0,777)]
        public int? FileUmask
        {
            get;
            set;
        }

        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The value of this field controls the file mode creation mask for the CIFS share in qtrees with UNIX or Mixed security styles. The mask restricts the initial permissions setting of a newly created directory. The input value is a numeric mode comprising of one to three octal digits (0-7), derived by adding up the bits with values 4, 2, and 1. The first digit selects permissions for the user who owns the file: read (4), write (2), and execute (1); the second selects permissions for other users in the file's group, with the same values; and the third for other users not in the file's group, with the same values.")]
        [ValidateRange(0,777)]
        public int? DirUmask
        {
            get;
            set;
        }

        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "This string gives a description of the CIFS share. CIFS clients see this description when browsing the virtual storage server's CIFS shares.")]
        public string Comment
        {
            get;
            set;
        }

        /// <summary>
        /// No range attribute is applied, so the 1 to 86400 limit in the help text is left to the
        /// service. A null value is passed on as null, not as the 10 second default.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The lifetime of an entry in the file attribute cache, in seconds. This value is used if the share has the 'attributecache' property set, which improves the performance of certain metadata operations in common workloads. The default is 10 seconds. Raising this value may improve performance, but the likelihood that stale metadata will be served increases as well. The value of this field must be in the range of 1 to 86400.")]
        public int? AttributeCacheTtl
        {
            get;
            set;
        }
		
		[Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The user or group name for which the permissions are listed.")]
        public string UserOrGroup
        {
            get;
            set;
        }
		
		[Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The access rights that the user or group has on the defined CIFS share. Possible values: \"no_access\", \"read\", \"change\", \"full_control\".")]
        public string Permission
        {
            get;
            set;
        }

		
		protected override void BeginProcessing()
        {
            WriteDebug(string.Format("{0} begin processing", MyCmdletName));
            base.BeginProcessing();
        }

        protected override void ProcessRecord()
        {
            ShouldProcessReason reason;
            if (!ShouldProcess(Name, Name + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
            {
                return;
            }
			try
			{				
				// One request is built per pipeline record. Every bound parameter is copied even
				// when it is null, so the service sees unset values as null.
				ProvisionCIFSShareRequest provisionCIFSShareReq = new ProvisionCIFSShareRequest();
				provisionCIFSShareReq.Template = TemplateName;
                provisionCIFSShareReq.CIFSShareInfo = new CIFSShareSettings();
                provisionCIFSShareReq.CIFSShareInfo.AttributeCacheTtl = this.AttributeCacheTtl;
                provisionCIFSShareReq.CIFSShareInfo.CIFSServer = this.CIFSServer;
                provisionCIFSShareReq.CIFSShareInfo.Comment = this.Comment;
                provisionCIFSShareReq.CIFSShareInfo.DirUmask = this.DirUmask;
                provisionCIFSShareReq.CIFSShareInfo.FileUmask = this.FileUmask;
                provisionCIFSShareReq.CIFSShareInfo.Name = this.Name;
                provisionCIFSShareReq.CIFSShareInfo.Path = this.Path;
                // Empty arrays are left as null rather than sent as empty lists. This keeps "no
                // properties given" distinct from an explicit empty list.
                if (this.ShareProperties != null && this.ShareProperties.Count() > 0)
                {
                    provisionCIFSShareReq.CIFSShareInfo.ShareProperties = new List<string>(this.ShareProperties);
                }
                provisionCIFSShareReq.CIFSShareInfo.StorageSystem = this.StorageSystem;
				
                if (this.SymlinkProperties != null && this.SymlinkProperties.Count() > 0)
                {
                    provisionCIFSShareReq.CIFSShareInfo.SymlinkProperties = new List<string>(this.SymlinkProperties);
                }

                this.WriteVerbose(SDResources.NEWSDCIF_CREATINGCI_33);
                ProvisionCIFSShareResponse provisionCIFSShareResponse = null;
                // Standalone mode calls the provider in-process. Otherwise the request goes
                // through a management channel on port 808, which is disposed as soon as the call
                // returns.
                if (IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    provisionCIFSShareResponse = ServiceProviderFactory.ProvisioningServiceProvider.ProvisionCIFSShare(provisionCIFSShareReq);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    using (SdChannel<SDProvisioningManagementChannel> provisioningProxy = SdProxyFactory.GetProvisioningManagementProxy(base.Host, 808))
                    {
                        provisionCIFSShareResponse = provisioningProxy.Proxy.ProvisionCIFSShare(provisionCIFSShareReq);
                    }
                }

                // If the response or its Result is null, this throws a NullReferenceException. The
                // catch below turns that into a terminating error.
                if (provisionCIFSShareResponse.Result.SDError == 0)
                {
                    // A successful result with no Share writes nothing to the pipeline and still
                    // counts as success.
                    if (provisionCIFSShareResponse.Share != null)
                    {
                        // The service reports this property with an underscore. It is renamed to
                        // the hyphenated form the ShareProperties validate set accepts, so the
                        // output can be piped back into this cmdlet. If ShareProperties is null
                        // here, this throws and the catch ends the command.
                        if (provisionCIFSShareResponse.Share.ShareProperties.Contains("continuously_available"))
                        {
                            List<String> shareProps = provisionCIFSShareResponse.Share.ShareProperties.ToList();
                            shareProps.Remove("continuously_available");
                            shareProps.Add("continuously-available");
                            provisionCIFSShareResponse.Share.ShareProperties = shareProps.ToArray();
                        }
                        WriteObject(provisionCIFSShareResponse.Share);
                    }
                }
                else
                {
                    this.bOperationSuccess = false;
                    // A service-side failure is non-terminating, so later pipeline records are
                    // still processed. The numeric SDError becomes the error id.
                    WriteError(new ErrorRecord(new Exception(provisionCIFSShareResponse.Result.Message), provisionCIFSShareResponse.Result.SDError.ToString(), ErrorCategory.WriteError, this));
                }
				base.ProcessRecord();
			}
			catch(Exception ex)
			{
				this.bOperationSuccess = false;
				// Any exception ends the whole pipeline. Only the message is kept, so the original
				// exception type and stack trace are lost.
				ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.NEWSDCIF_CIFSSHAREC_35, ErrorCategory.WriteError, this));
			}
            finally
            {
                // This runs after ThrowTerminatingError too, so a status message is written on
                // every path.
                WriteVerboseOperationStatusMessage(this.bOperationSuccess);
            }
        }

        protected override void EndProcessing()
        {
            WriteDebug(string.Format("{0} end processing", MyCmdletName));
            base.EndProcessing();
        }
	}
}
