/*
 * Mounts storage resources from a named snapshot; these are either CIFS shares or other resource
 * kinds mapped to a mount path. ProcessRecord converts Path into storage resources, confirms the
 * operation and builds one snapshot locator per resource. For non-CIFS input it also adds a single
 * mapping from the first resource to the first MountPath entry, or to an auto-named target. The
 * connect request goes to the in-process provider or to a remote proxy, and each connected
 * resource in the reply is written out as a SnapConnectResult. A field tracks success, and a
 * finally block reports it after each record.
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
    /// ConfirmImpact Medium means that, under the default $ConfirmPreference of High, ShouldProcess
    /// does not prompt unless -Confirm is given.
    /// </summary>
    [Cmdlet("Mount", "SdSnapshot", ConfirmImpact = ConfirmImpact.Medium, SupportsShouldProcess = true, SupportsTransactions = false)]
    [OutputType(new string[] { "SnapDrive.Pelnetia.Interfaces.SnapConnectResult" })]
    public class MountSdSnapshot : SdCmdlet
    {
        // Starts true and is set false on each failure path, and the finally block reports it.
        // Nothing sets it back to true between records, so once false it stays false for the rest
        // of the invocation.
        private bool bOperationSuccess = true;
        /// <summary>
        /// List of CIFS shares to be mounted
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 0, HelpMessage = "Comma separated list of shares to mount from the snapshot. The following types are allowed string, 'SnapDrive.Pelnetia.Interfaces.SDCIFSShare', 'SDStorageResource' of type 'SDSMBShare'")]
        [Alias("ids", "AccessPoint")]
        public object[] Path
        {
            get;
            set;
        }
        /// <summary>
        /// Name of the snapshot on which the list of cifs shares need to be mounted
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true, Position = 1, HelpMessage = "The name of the snapshot that will be used for mounting the CIFS shares. The snapshot should be valid for the specified list of shares.")]
        [Alias("snap", "SnapshotName")]
        public string Snapshot
        {
            get;
            set;
        }
        /// <summary>
        /// Name of the Storage System on which the specified snapshot exists
        /// </summary>

        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, Position = 2, HelpMessage = "Name of the storage system in which the specified snapshot is located")]
        [Alias("vsserver")]
        public string StorageSystem
        {
            get;
            set;
        }
        /// <summary>
        /// Name of the Volume in which the specified snapshot exists
        /// </summary>
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, Position = 3, HelpMessage = "Name of the storage system volume in which the snapshot is located")]
        [Alias("vol", "volume")]
        public string VolumeName
        {
            get;
            set;
        }
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, Position = 4, HelpMessage = "Prefix of the name of the Mount CIFS share to be created")]
        [Alias("prefix")]
        public string PrefixForVolumeClone
        {
            get;
            set;
        }



        // Converted by the same GetResources call as Path, but only its first resource is used, as
        // the target of the first Path resource in non-CIFS mounts. It is ignored when the first
        // resource is a CIFS share.
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, Position = 5, HelpMessage = "Location where the drive snapshot is to be mounted")]
        [Alias("mount")]
        public object[] MountPath
        {
            get;
            set;

        }

        // When present, the request asks for CloneLevel ALLOW_UNLIMITED_CLONE_DEPTH. When absent,
        // neither CloneLevel nor CloneLevelSpecified is touched.
        [Parameter(Mandatory = false, ValueFromPipelineByPropertyName = false, Position = 6, HelpMessage = "if true, do not mount if volume is a clone exceeding depth")]
        [Alias("CheckCloneDepth")]
        public SwitchParameter ValidateCloneDepth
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
            try
            {
                WriteDebug("mount-sisnapshot processrecord");

                // Get Storage resources
                List<SDStorageResource> storageResources;
                storageResources = GetResources(Path);

                string paths = string.Empty;

                foreach (SDStorageResource resource in storageResources )
                {
                    // Each confirmation line pairs the snapshot name with one resource; for
                    // example, two shares give two MOUNT_RESOURCE lines.
                    paths += string.Format(SDResources.MOUNT_RESOURCE, Snapshot, resource.ResourceName) + System.Environment.NewLine;
                }
                ShouldProcessReason reason = ShouldProcessReason.None;
                // The question text is the same REMOVESD_DOYOUWANTT_56 resource that the dismount
                // cmdlet uses. Declining, or running with -WhatIf, returns before any request is
                // built.
                if (!ShouldProcess(paths, paths + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
                {
                    WriteDebug(string.Format("Should process returned false for reason: {0}", reason));
                    return;
                }

                WriteDebug(string.Format("Proceeding with {0} after confirmation", MyCmdletNameBracketed));








                SDSnapshotConnectRequest1 connectRequest = new SDSnapshotConnectRequest1();

                connectRequest.SnapshotConnectParams = new SnapshotConnectParams1();

                // The cast reads whether the switch is present. The Specified flag marks
                // CloneLevel as set alongside its value.
                if ((bool)ValidateCloneDepth)
                {
                    connectRequest.SnapshotConnectParams.CloneLevel = CloneLevel.ALLOW_UNLIMITED_CLONE_DEPTH;
                    connectRequest.SnapshotConnectParams.CloneLevelSpecified = true;

                }


                List<SnapshotLocator> shareLocator = new List<SnapshotLocator>();

                // Holds the type of the first resource, and every later resource must match it.
                // Mixing, for example, a CIFS share with a disk writes a warning and stops with a
                // terminating error.
                ResourceType? storageType = null;


                foreach (SDStorageResource resource in storageResources)
                {
                    if (storageType == null)
                    {
                        storageType = resource.ResourceType;
                    }
                    else if (storageType != null & storageType != resource.ResourceType)
                    {
                        bOperationSuccess = false;
                        WriteWarning(SDResources.SNAPCONNECT_VALIDATE_INPUT);
                        ThrowTerminatingError(new System.Management.Automation.ErrorRecord(new Exception(SDResources.SNAPCONNECT_VALIDATE_INPUT), SDResources.SNAPCONNECT_CMDLET_ERROR,
                                                           ErrorCategory.InvalidArgument, this));
                    }

                    SnapshotLocator connectShareLocator = new SnapshotLocator();
                    connectShareLocator.SnapshotName = Snapshot;
                    // Each locator points the snapshot at one resource. Storage system and volume
                    // are copied only when both are given, so supplying only one of them sends
                    // neither.
                    connectShareLocator.AccessPoint = resource;

                    if (!string.IsNullOrEmpty(StorageSystem) && !string.IsNullOrEmpty(VolumeName))
                    {

                        connectShareLocator.StorageSystemName = StorageSystem;

                        connectShareLocator.StorageVolumeName = VolumeName;

                    }

                    shareLocator.Add(connectShareLocator);
                }
                connectRequest.SnapshotConnectParams.SnapshotToConnect = shareLocator.ToArray();
                // PrefixForVolumeClone and Host are passed through as given, including when null.
                connectRequest.SnapshotConnectParams.PrefixForVolumeCloneName = PrefixForVolumeClone;

                connectRequest.SnapshotConnectParams.RemoteHostName = Host;
                // Non-CIFS mounts clear the storage system and volume on the first locator only,
                // overriding what the loop set, and map only the first resource. With several
                // non-CIFS resources, the others get locators but no mapping.
                if (storageResources.First().ResourceType != ResourceType.STORAGE_RESOURCE_CIFS_SHARE)
                {
                    connectRequest.SnapshotConnectParams.SnapshotToConnect.First().StorageSystemName = string.Empty;
                    connectRequest.SnapshotConnectParams.SnapshotToConnect.First().StorageVolumeName = string.Empty;
                    List<SDStorageResource> mountpoint = null;
                    if (MountPath != null && MountPath.Count() > 0)
                    {
                        // GetResources is called only for a non-empty MountPath; otherwise
                        // mountpoint stays null and the auto-name branch below is taken.
                        mountpoint = GetResources(MountPath);
                    }

                    List<StorageResourceMapping1> map = new List<StorageResourceMapping1>();
                    StorageResourceMapping1 storMap = new StorageResourceMapping1();
                    storMap.OriginalStorageResource = storageResources.First();
                    if (mountpoint != null && mountpoint.Count > 0)
                    {
                        storMap.NewStorageResource = mountpoint.First();
                    }
                    else
                    {
                        // Without a mount path, AutoName is set, and the new resource carries an
                        // empty name instead of a chosen target.
                        connectRequest.SnapshotConnectParams.AutoName = true;
                        connectRequest.SnapshotConnectParams.AutoNameSpecified = true;

                        storMap.NewStorageResource = new SDStorageResource();
                        storMap.NewStorageResource.ResourceName = string.Empty;
                    }
                    map.Add(storMap);

                    connectRequest.SnapshotConnectParams.StorageResourceMappings = map.ToArray();
                }



                WriteVerbose(SDResources.SNAPCONNECT_CMDLET_MOUNTIN);
                SDSnapshotConnectResponse1 wsResponse = null;
                if (IsStandaloneMode())
                {
                    WriteDebug("Standalone Mode. The SDW API will be invoked.");
                    wsResponse = ServiceProviderFactory.SnapshotServiceProvider.SDSnapshotConnect(connectRequest);
                }
                else
                {
                    WriteDebug("Webservice Mode. The Webservice API will be invoked");
                    using (SDSnapshot_v1_1Proxy proxy = SdProxyFactory.GetSdSnapshotProxy(Host, 808))
                    {
                        wsResponse = proxy.SDSnapshotConnect(connectRequest);
                    }
                }



                // A service failure is written as a non-terminating error and does not stop
                // processing. Any ConnectedResources in the same reply are still written below.
                if (wsResponse.Message.SDError != SDError.SUCCESS)
                {
                    bOperationSuccess = false;
                    WriteError(new System.Management.Automation.ErrorRecord(new Exception(wsResponse.Message.Message), wsResponse.Message.SDError.ToString(),
                                        ErrorCategory.InvalidResult, this));
                }

                if (wsResponse.ConnectedResources != null)
                {
                    foreach (ConnectedResource1 connectRes in wsResponse.ConnectedResources)
                    {
                        if (connectRes.StorageResourceMapping!=null)
                        {
                            // Example: a physical-disk target named E becomes E: before output.
                            // Longer names and other resource types are left as they are.
                            if (connectRes.StorageResourceMapping.NewStorageResource.ResourceType == ResourceType.STORAGE_RESOURCE_PHYSICAL_DISK && connectRes.StorageResourceMapping.NewStorageResource.ResourceName.Length == 1)
                            {
                                //Append ":" to the single digit mountpoint if sdw did not append. This is required because in few foramts (FormattedOutput), we get drive number to recover the connection
                                
                                    connectRes.StorageResourceMapping.NewStorageResource.ResourceName += ":";
                                
                            }
                            // Entries without a StorageResourceMapping are skipped. Each other
                            // entry yields one SnapConnectResult pairing the original and new
                            // resources.
                            SnapConnectResult connectObj = new SnapConnectResult(connectRes.StorageResourceMapping.OriginalStorageResource, connectRes.StorageResourceMapping.NewStorageResource);
                            WriteObject(connectObj);
                        }
                    }
                }
                base.ProcessRecord();
            }
            catch (Exception ex)
            {
                bOperationSuccess = false;
                // Any exception, including one caused by a null reply or a mapping without
                // NewStorageResource, becomes a terminating error that keeps only the message.
                ThrowTerminatingError(new System.Management.Automation.ErrorRecord(new Exception(ex.Message), SDResources.SNAPCONNECT_CMDLET_ERROR,
                                                    ErrorCategory.InvalidResult, this));
            }
            finally
            {
                // Also runs after the early ShouldProcess return, so a declined prompt still
                // reports the current flag value.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }

        protected override void EndProcessing()
        {
            WriteDebug("mount-sisnapshot end processing");
            base.EndProcessing();
        }


    }
}
