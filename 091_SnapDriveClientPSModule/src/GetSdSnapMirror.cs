/*
 * Lists SnapMirror relationships for a storage system, or for chosen volumes on it. ProcessRecord
 * builds a status request from StorageSystem and Volume and sends it either to the in-process
 * provider or to a remote proxy on Host. It then flattens the per-volume reply into one pipeline
 * object per relationship. Service failures become non-terminating errors, and exceptions become a
 * terminating error.
 */
using System;
using System.Linq;
using System.Management.Automation;
using System.ServiceModel.Channels;
using System.Collections.Generic;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using System.Security.Permissions;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    /// <summary>
    /// Cmdlet to retrieve snapmirror relationship information
    /// </summary>
    [Cmdlet("Get", "SdSnapMirror", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true, SupportsTransactions = false)]
    [OutputType(new string[] { "SnapDrive.Pelnetia.Interfaces.SDSnapMirrorInfo" })]
    public class GetSdSnapMirror : SdCmdlet
    {
        // Copied into every StorageVolume of the request. When Volume is given, it is copied even
        // if null or empty.
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, Position = 0, HelpMessage = "Storage system IP Address or Name")]
        [Alias("filer", "virtual storage server")]
        public string StorageSystem
        {
            get;
            set;
        }
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, Position = 1, HelpMessage = "Comma separated list of storage system volumes")]
        [Alias("vol")]
        public string[] Volume
        {
            get;
            set;
        }

        protected override void BeginProcessing()
        {
            WriteDebug(string.Format("{0} BeginProcessing", MyCmdletName));
            base.BeginProcessing();
        }

        protected override void ProcessRecord()
        {
            try
            {
                WriteDebug(string.Format("{0} processrecord", MyCmdletName));

                // Volume names take precedence; the storage system alone is used only when no
                // volume is given.
                SDSnapmirrorGetStatusRequest Req = new SDSnapmirrorGetStatusRequest();
                // client is either going to specify just the storage system (which means we generate mirrors on all volumes of that storage system)
                // or the client along with the volumes, into this cmdlet
                if (null != Volume && Volume.Count() > 0)
                {
                    WriteDebug("Volumes specified");
                    // Example: StorageSystem A with Volume v1, v2 yields two entries, (A, v1) and
                    // (A, v2). A alone, with no volumes, yields one entry whose volume name is
                    // empty.
                    List<StorageVolume> volList = new List<StorageVolume>();
                    foreach (string volumeName in Volume)
                    {
                        StorageVolume vol = new StorageVolume();
                        vol.StorageSystemName = StorageSystem;
                        vol.StorageVolumeName = volumeName;
                        volList.Add(vol);
                    }
                    Req.StorageVolumes = volList.ToArray();
                }
                else
                {
                    WriteDebug("Only storage system specified");
                    // With neither parameter set, StorageVolumes keeps its default and the request
                    // is sent that way.
                    if (!string.IsNullOrEmpty(StorageSystem))
                    {
                        StorageVolume vol = new StorageVolume();
                        vol.StorageSystemName = StorageSystem;
                        vol.StorageVolumeName = string.Empty;
                        Req.StorageVolumes = new StorageVolume[] { vol };
                    }
                }

                SDSnapmirrorGetStatusResponse Response = null;
                // Standalone mode calls the provider in this process. Otherwise a proxy to Host on
                // port 808 is used and disposed after the call.
                if (IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    Response = ServiceProviderFactory.SnapRemoteServiceProvider.SDSnapmirrorGetStatus(Req);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    using (SDSnapRemote_v1_3Proxy proxy = SdProxyFactory.GetSdSnapRemoteProxy(Host, 808))
                    {
                        Response = proxy.SDSnapmirrorGetStatus(Req);
                    }
                }

                // Only a successful reply is walked. A null StorageVolumeSnapMirrorStatus means
                // nothing to report and returns early, skipping base.ProcessRecord.
                if (Response.Message.SDError == SDError.SUCCESS)
                {
                    if (null == Response.StorageVolumeSnapMirrorStatus)
                    {
                        WriteDebug("No mirrors found");
                        return;
                    }
                    // Each volume entry holds its own relationship list, and null entries at
                    // either level are skipped. The output is one SnapMirrorRelationshipStatus
                    // object per relationship across all volumes.
                    foreach (StorageSystemVolumeSnapMirrorStatus status in Response.StorageVolumeSnapMirrorStatus)
                    {
                        if (null != status && null != status.SnapMirrorRelationshipStatus)
                        {
                            foreach (SnapMirrorRelationshipStatus eachSnapMirror in status.SnapMirrorRelationshipStatus)
                            {
                                if (null != eachSnapMirror)
                                {
                                    WriteObject(eachSnapMirror);
                                }
                            }
                        }
                    }

                }
                else
                {
                    // The error id is the name of the SDError value, and the service message
                    // becomes the exception text.
                    WriteError(new System.Management.Automation.ErrorRecord(new Exception(Response.Message.Message),
                                        Response.Message.SDError.ToString(),
                                        ErrorCategory.InvalidResult, this));
                }
                base.ProcessRecord();
            }
            catch (Exception ex)
            {
                // Any exception, including one caused by a null Response, stops the cmdlet with a
                // terminating error that keeps only the original message.
                ThrowTerminatingError(new System.Management.Automation.ErrorRecord(new Exception(ex.Message), SDResources.ENUMERATION_SNAPMIRROR_RELATIONSHIP_FAILED,
                                                    ErrorCategory.InvalidResult, this));
            }
        }

        protected override void EndProcessing()
        {
            WriteDebug(string.Format("{0} end processing", MyCmdletName));
            base.EndProcessing();
        }
    }
}
