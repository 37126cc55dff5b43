/*
 * Base PowerShell cmdlet for the SnapDrive commands. It holds the Host parameter naming the
 * machine whose SnapDrive service is called and converts mixed path inputs into storage resources.
 * It also prints the final success or failure line and decides between in-process and web service
 * calls. Derived cmdlets pass their raw input to GetResources and choose a call path with
 * IsStandaloneMode. They finish with WriteVerboseOperationStatusMessage in a finally block,
 * passing their own success flag.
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
    public class SdCmdlet : PSCmdlet
    {
        /// <summary>
        /// Target used when Host is not bound, so without -Host the SnapDrive service on the local
        /// machine is called.
        /// </summary>
        private string snapdriveServer = "localhost";

        /// <summary>
        /// Binds only by property name from piped objects, so an object with a Host,
        /// SnapDriveServer or Server property can set it, while a bare piped value does not.
        /// </summary>
        [Parameter(Mandatory=false, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true, 
        HelpMessage="Name of the computer or host where the SnapDrive service to preform the operation runs, this defaults to the local machine.")]
        [Alias("SnapDriveServer","Server")]
        public string Host
        {
            get{return snapdriveServer;}
            set{snapdriveServer = value;}
        }      
        private Nullable<Int32> port;

        /// <summary>
        /// Taken from the invocation info, so it is the command name PowerShell resolved, such as
        /// Set-SdSnapMirrorPolicyRule.
        /// </summary>
        protected string MyCmdletName { get { return MyInvocation.MyCommand.Name; } }
        /// <summary>
        /// Gives e.g. "[Set-SdSnapMirrorPolicyRule] " with a trailing space, ready to prefix a
        /// message.
        /// </summary>
        protected string MyCmdletNameBracketed { get { return "[" + MyCmdletName + "] "; } }
        
        /// <summary>
        /// Converts each input item into an SDStorageResource in input order and stops at the first
        /// null, unresolvable or unsupported item. Strings and PSObjects are resolved as paths by
        /// PathUtils. Resource objects are accepted only when their type is SMBSHARE; any other
        /// type raises an ArgumentException.
        /// </summary>
        protected List<SDStorageResource> GetResources(object[] resources)
        {            
            WriteVerbose(SDResources.GETSDSTO_VALIDATING_6);
            // Verify the input parameters - Path should not be null
            if (null == resources || resources.Count() <= 0)
            {
                // A null or empty array is rejected before any item is examined.
                ThrowTerminatingError(new ErrorRecord(new ArgumentNullException(SDResources.SDCMDLET_PATHMUSTBE_79), 
                                        SDResources.SDCMDLET_PATHMUSTBE_80, 
                                        ErrorCategory.InvalidData, 
                                        this));                    
            }
            List<SDStorageResource> lStorageResources = new List<SDStorageResource>();
            foreach(object r in resources)
            {
                if (null != r)
                {
                    if (r is string || r is PSObject)
                    {
                        // string could be an object of type PSObject or a literal string
                        string strPath = (r is string ? r as string : r.ToString());
                        SDStorageResource sdStorageResourceFromPath = PathUtils.GetStorageResourceFromPath(strPath);
                        // A null result means the path could not be resolved. Every resolved type
                        // is added, but only SMB shares and LUNs get a verbose note.
                        if (null != sdStorageResourceFromPath)
                        {
                            if (sdStorageResourceFromPath.ResourceType == SnapDrive.Pelnetia.Interfaces.ResourceType.SMBSHARE)
                            {
                                WriteVerbose(string.Format(SDResources.GETSDSTO_CIFSSHARE0_7, 
                                                            strPath));
                            }
                            else if (sdStorageResourceFromPath.ResourceType == SnapDrive.Pelnetia.Interfaces.ResourceType.LUN)
                            {
                                WriteVerbose(string.Format(SDResources.GETSDSTO_LUN, strPath));
                            }
                            // Types other than SMB share and LUN are still added here; narrowing
                            // them down is left to the caller, as ValidatePath does.
                            lStorageResources.Add(sdStorageResourceFromPath);
                        }
                        else
                        {                        
                            string strErrorMessage = string.Format(SDResources.GETSDSTO_INPUTPATH0_8, 
                                                        strPath);                        
                            // The target object is the raw input item, so the error record points
                            // at exactly what the user passed.
                            ThrowTerminatingError(new ErrorRecord(new ArgumentException(strErrorMessage), 
                                                        strErrorMessage,
                                                        ErrorCategory.InvalidArgument, 
                                                        r));                            
                        }
                    }
                    else if (r is SDStorageResource)
                    {
                        SDStorageResource sdStorageResource = r as SDStorageResource;
                        if (sdStorageResource.ResourceType != SnapDrive.Pelnetia.Interfaces.ResourceType.SMBSHARE)
                        {
                            // A plain exception rather than ThrowTerminatingError; how it surfaces
                            // depends on the catch block of the calling cmdlet.
                            throw new ArgumentException(
                                string.Format(SDResources.GETSDSTO_UNEXPECTED_9, 
                                                                sdStorageResource.ResourceType.ToString())
                                );
                        }
                        lStorageResources.Add(r as SDCIFSShare);
                    }
                    else if (r is SDCIFSShare)
                    {
                        SDCIFSShare sdCifsShare = r as SDCIFSShare;
                        if (sdCifsShare.ResourceType != SnapDrive.Pelnetia.Interfaces.ResourceType.SMBSHARE)
                        {
                            throw new ArgumentException(
                                string.Format(SDResources.GETSDSTO_UNEXPECTED_9, 
                                sdCifsShare.ResourceType.ToString()));
                        }
                        lStorageResources.Add(r as SDCIFSShare);
                    }
                    else
                    {
                        // The message names the .NET type of the item, e.g. System.Int32 when a
                        // number is passed as a path.
                        string strErrorMessage = string.Format(SDResources.GETSDSTO_UNEXPECTED_10, r.GetType().ToString());
                        ThrowTerminatingError(new ErrorRecord(new ArgumentException(strErrorMessage), 
                            strErrorMessage,
                            ErrorCategory.InvalidArgument, 
                            r));
                    }
                }
                else
                {
                    // A null item inside an otherwise valid array stops the cmdlet with the same
                    // error as an empty array.
                    ThrowTerminatingError(new ErrorRecord(new ArgumentNullException(SDResources.SDCMDLET_PATHMUSTBE_79), 
                                    SDResources.SDCMDLET_PATHMUSTBE_80, 
                                    ErrorCategory.InvalidData, 
                                    r));
                }
            }
            // Holds one entry per input item, in input order, since every item is either added or
            // stops the cmdlet.
            return lStorageResources;
        }
        
        /// <summary>
        /// Chooses between the two resource strings; callers pass their own flag, which starts true
        /// and is cleared on any failure.
        /// </summary>
        protected void WriteVerboseOperationStatusMessage(bool bOperationSuccess)
        {
            if(bOperationSuccess)
            {                
                WriteVerbose(SDResources.SDCMDLET_OPS_SUCCESS_285);
            }
            else
            {
                WriteVerbose(SDResources.SDCMDLET_OPS_FAILURE_284);
            }
        }

        /// <summary>
        /// Reads the USE_SDPS environment variable on each call. Only a value that upper-cases to
        /// TRUE, such as "true" or "True", selects the in-process service provider; an unset or
        /// empty value, "1" or "yes" select the web service proxy.
        /// </summary>
        protected static bool IsStandaloneMode()
        {
            string environmentVariable = System.Environment.GetEnvironmentVariable("USE_SDPS");
            if (!string.IsNullOrEmpty(environmentVariable) && environmentVariable.ToUpper() ==  "TRUE")
            {
                return true;
            }
            return false;
        }
    }
}
