/*
 * Shared base for the clone split cmdlets. It declares the mandatory Path parameter, writes debug
 * lines at the start and end of the pipeline, and narrows Path to a checked resource list. Derived
 * cmdlets call GetResources() and then pass its result to ValidatePath. They record failures in
 * the shared bOperationSuccess flag for the final verbose line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    public class SdVolumeSplitCmdlet : SdCmdlet
    {
        /// <summary>
        /// Starts true for each cmdlet instance; the shown code only ever sets it to false, and
        /// derived cmdlets read it in their finally blocks.
        /// </summary>
        protected bool bOperationSuccess = true;

        /// <summary>
        /// Position 0 lets the paths be given without the parameter name. Items may be strings,
        /// PSObjects or share resource objects, as handled by SdCmdlet.GetResources.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = true,
        HelpMessage = "Comma separated list of mounted snapshots for which to get the estimate of split(s). The following types are allowed string, 'SnapDrive.Pelnetia.Interfaces.SDCIFSShare', 'SDStorageResource' of type 'SDSMBShare'")]
        [Alias("ids", "AccessPoint")]
        public object[] Path { get; set; }

        protected override void BeginProcessing()
        {
            WriteDebug(string.Format("{0} begin processing", MyCmdletName));
            base.BeginProcessing();
        }

        protected override void EndProcessing()
        {
            WriteDebug(string.Format("{0} end processing", MyCmdletName));
            base.EndProcessing();
        }

        /// <summary>
        /// Returns null instead of raising an error for a null or empty Path, which leaves the
        /// rejection to ValidatePath.
        /// </summary>
        protected List<SDStorageResource> GetResources()
        {
            if (null == Path || Path.Length <= 0)
            {
                return null;
            }
            List<SDStorageResource> lStorageResources = GetResources(Path);
            return lStorageResources;
        }

        /// <summary>
        /// Stops the pipeline when the list is null or empty, or when any resource is neither an
        /// SMB share nor a LUN. Both cases use the same error id and message, so the error does not
        /// tell which one occurred.
        /// </summary>
        protected void ValidatePath(List<SDStorageResource> storageResources)
        {
            if (null == storageResources || storageResources.Count <= 0)
            {
                ThrowTerminatingError(new ErrorRecord(new ArgumentNullException(SDResources.GETSDSNA_RESOURCESS_1),
                                        SDResources.GETSDSNA_PLEASECHEC_2,
                                        ErrorCategory.InvalidData,
                                        this));
                return;
            }
            foreach(SDStorageResource sdStorageResource in storageResources)
            {
                if (sdStorageResource.ResourceType != SnapDrive.Pelnetia.Interfaces.ResourceType.SMBSHARE &&
                    sdStorageResource.ResourceType != SnapDrive.Pelnetia.Interfaces.ResourceType.LUN)
                {
                    ThrowTerminatingError(new ErrorRecord(new ArgumentNullException(SDResources.GETSDSNA_RESOURCESS_1),
                                        SDResources.GETSDSNA_PLEASECHEC_2,
                                        ErrorCategory.InvalidData,
                                        this));
                    return;                    
                }
            }
        }
    }
}
