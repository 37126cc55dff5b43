/*
 * Lists, creates, clones, removes, changes the state of and dismounts storage volumes by building
 * PowerShell cmdlet commands and running them on a pooled storage connection. Each public method
 * follows the same path: check the request, resolve a storage system id through
 * StorageSystemManager, borrow a connection from PoolFactory.StorageConnectionPool inside a using
 * block, then run one or more commands through the connection's PSInvoker. Errors raised after the
 * response object exists are caught and reported in the response's Result rather than passed to
 * the caller. GetVolumes reports these as GenericError and the other methods as InvalidPath.
 * Provisioning runs in a fixed order: New-NcVol, then Update-NcVol for settings New-NcVol does not
 * take, then optional volume options and autosize settings through InvokePSCommandNonFatal, whose
 * command text and parameters come from delegates that are read when it runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Text;
using DataONTAP.C.Types.Volume;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using DataONTAP.C.PowerShell.SDK;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// Implements SDVolumeManagement and declares no fields, so calls share no per-instance state;
    /// the only shared pieces are the static connection pool and the storage system lookup. Each
    /// call borrows its own connection and disposes of it before returning.
    /// </summary>
    public class VolumeManagementServiceProvider : SDVolumeManagement
    {
        /// <summary>
        /// Selects volumes either by a list of names or by a junction path query, depending on
        /// request.GetNestJunctionPath. The outer try/finally exists so that LogEndFunction also
        /// runs on the early returns below. The inner catch turns any failure into GenericError.
        /// </summary>
        public GetVolumesResponse GetVolumes(GetVolumesRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                GetVolumesResponse response = new GetVolumesResponse();
                // Success is set first and is overwritten by any failure branch below, so a caller
                // sees Success only when no branch has changed it.
                response.Result.SDError = SDError.Success;

                try
                {
                    // A null request is caught before IsValid is called, so the || short-circuit
                    // keeps this line from throwing. Failure here returns InvalidParam before any
                    // storage system or pool access.
                    if (request == null || !request.IsValid())
                    {
                        response.Result.SDError = SDError.InvalidParam;
                        response.Result.Message = SDResources.VOLUMEMA_ERRORTHEGE_468;
                        PelnetiaLogger.LogCriticalError("Error: The GetVolumes request is invalid.");
                        return response;
                    }

                    PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                    // Turns the storage system string from the request into the id the pool is
                    // keyed on. A null or invalid id is reported to the caller as storage
                    // credentials that are not configured.
                    SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystemId);

                    // This branch returns InvalidParam directly and throws nothing.
                    // ProvisionVolume and the later methods use InvalidPath for the same
                    // situation.
                    if (null == storageSystemId || !storageSystemId.IsValid)
                    {
                        response.Result.SDError = SDError.InvalidParam;
                        response.Result.Message = String.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystemId);
                        PelnetiaLogger.LogCriticalError(String.Format("The credentials for Storagesystem {0} is not configured", request.StorageSystemId));
                        return response;
                    }

                    PelnetiaLogger.LogTrace(String.Format("Storage system id: {0}", storageSystemId.Identity));

                    PelnetiaLogger.LogTrace("Getting a connection from pool");

                    // The using block disposes of the pooled resource on every exit from the
                    // block, including the exception thrown for a null resource, which is harmless
                    // because disposing of null in a using statement is skipped.
                    using (var poolResource = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                    {
                        // The exception thrown here carries a message and a resolution text. It is
                        // caught by the catch at the end of this method, which replaces the result
                        // with GenericError and a new wrapping message.
                        if (null == poolResource)
                        {
                            PelnetiaException exception = new PelnetiaException(String.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystemId),
                                SDResources.CIFSSHAD_RESOLUTION_238);
                            PelnetiaLogger.LogError(String.Format("Error: Failed to get connection for storage system id : {0}. Resolution: Please check the Storage System IPAddress, FQDN and also the credentials.", request.StorageSystemId));
                            throw exception;
                        }

                        //pick up a connection from pool
                        var connection = poolResource.Instance;


                        // The Controller parameter binds the cmdlet to the connection's storage
                        // system, so the command runs against the system the pool resource was
                        // borrowed for.
                        Command getVolumeCommand = new Command("Get-NcVol");
                        getVolumeCommand.Parameters.Add("Controller", connection.StorageSystem);
                        // The attributes object matters only in junction path mode, where it
                        // serves as the query template. VolumeIdAttributes is created up front so
                        // that branch can set JunctionPath without a null check.
                        VolumeAttributes volumeQueryAttributes = new VolumeAttributes();
                        volumeQueryAttributes.VolumeIdAttributes = new VolumeIdAttributes();
                        // Name mode passes the requested names straight to the cmdlet. Junction
                        // path mode sends a Query whose only filled field is the junction path.
                        if (!request.GetNestJunctionPath)
                        {
                            // The whole name list is passed as one string array, so a single
                            // command fetches all the requested volumes.
                            getVolumeCommand.Parameters.Add("Name", request.Volumes.ToArray());
                            // The count guard matters because Aggregate throws on an empty
                            // sequence. For ["vol1","vol2"] the trace text becomes "Name:
                            // vol1,vol2".
                            if (request.Volumes != null && request.Volumes.Count() > 0)
                                PelnetiaLogger.LogTrace(string.Format("Name: {0}", request.Volumes.Aggregate((vol, volappend) => vol + "," + volappend)));
                        }
                        else
                        {
                            // Only JunctionPath is set on the query object, so no other attribute
                            // narrows the match.
                            volumeQueryAttributes.VolumeIdAttributes.JunctionPath = request.JunctionPath;
                            getVolumeCommand.Parameters.Add("Query", volumeQueryAttributes);
                            PelnetiaLogger.LogTrace(String.Format("Query on {0}", volumeQueryAttributes.VolumeIdAttributes.JunctionPath));
                        }
                        PelnetiaLogger.LogTrace("invoking Get-NcVol command");
                        // RunCommand<VolumeAttributes> returns the results as typed volume
                        // attribute objects, which are passed on unchanged below.
                        IEnumerable<VolumeAttributes> volumeAttributes = connection.PSInvoker.RunCommand<VolumeAttributes>(getVolumeCommand);
                        PelnetiaLogger.LogTrace("invoking Get-NcVol command-done");

                        // The extension method fills the response from the returned attributes and
                        // the original request. Result.SDError is still Success at this point
                        // unless the extension method changes it.
                        GetVolumesExtension.GenerateGetVolumesResult(response, volumeAttributes, request);

                    }//using
                }
                catch (Exception exception)
                {
                    // The message is the string form of a new PelnetiaException that wraps the
                    // original exception with a resource text, so the caller gets both the summary
                    // and the inner details in one string.
                    response.Result.SDError = SDError.GenericError;
                    PelnetiaLogger.LogError("Error: Retrieving storage system volume information failed", exception);
                    PelnetiaException ne = new PelnetiaException(SDResources.VOLUMEMA_ERRORRETRI_469, exception);
                    response.Result.Message = ne.ToString();
                }
                return response;
            }
            finally
            {
                // Runs on every path out of the outer try, including the InvalidParam returns
                // above.
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Creates a volume and then adjusts it in three later steps: Update-NcVol for attributes,
        /// set-ncvoloption for a few options, and set-ncvolautosize. Every caught failure ends as
        /// InvalidPath with a message. On success the response carries an SDStorageVolume built
        /// from the request's name, storage system and junction path.
        /// </summary>
        public ProvisionVolumeResponse ProvisionVolume(ProvisionVolumeRequest request)
        {
            // Declared outside the try so the catch blocks below can fill in its Result.
            ProvisionVolumeResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                response = new ProvisionVolumeResponse();
                response.Result.SDError = SDError.Success;

                // Name, Aggregate, Size, JunctionPath and StorageSystem are all required, because
                // New-NcVol receives them unconditionally below. An empty string counts as
                // missing. The exception thrown here is caught by the PelnetiaException handler at
                // the end of this method.
                if (request == null || request.VolumeInfo == null || string.IsNullOrEmpty(request.VolumeInfo.Name)
                    || string.IsNullOrEmpty(request.VolumeInfo.Aggregate) || string.IsNullOrEmpty(request.VolumeInfo.Size)
                    || string.IsNullOrEmpty(request.VolumeInfo.JunctionPath) || string.IsNullOrEmpty(request.VolumeInfo.StorageSystem))
                {
                    PelnetiaException exception = new PelnetiaException(SDResources.VOLUMEMA_INVALIDINP_470, SDResources.CIFSSERV_PLEASEVERI_232);
                    PelnetiaLogger.LogError("Invalid input specified for creation of Volume. Please verify the input specified.");
                    throw exception;
                }

                //get the storage system id
                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.VolumeInfo.StorageSystem);
                // Missing credentials end the call with InvalidPath and a formatted message,
                // without throwing, so the catch blocks are not involved.
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = SDError.InvalidPath;
                    response.Result.Message = String.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.VolumeInfo.StorageSystem);
                    PelnetiaLogger.LogCriticalError(String.Format("Error: The credentials for Storagesystem {0} is not configured", request.VolumeInfo.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(String.Format("Storage system id: {0}", storageSystemId.Identity));

                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (var poolResource = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    // A null pool resource is thrown as a PelnetiaException, which the outer
                    // handler turns into InvalidPath with this exception's message.
                    if (null == poolResource)
                    {
                        PelnetiaException exception = new PelnetiaException(String.Format(SDResources.CIFSSERV_FAILEDTOGE_219, request.VolumeInfo.StorageSystem));
                        PelnetiaLogger.LogError(String.Format("Failed to get storage system connection for storage system id : {0}", request.VolumeInfo.StorageSystem));
                        throw exception;
                    }

                    //pick up a connection from pool
                    var connection = poolResource.Instance;

                    // invoking New-NcVol
                    Command createNewVolCommand = new Command("New-NcVol");

                    // These five parameters come from the fields that were checked above, so none
                    // of them is null or empty here.
                    createNewVolCommand.Parameters.Add("Controller", connection.StorageSystem);
                    createNewVolCommand.Parameters.Add("Name", request.VolumeInfo.Name);
                    createNewVolCommand.Parameters.Add("Aggregate", request.VolumeInfo.Aggregate);
                    createNewVolCommand.Parameters.Add("Size", request.VolumeInfo.Size);
                    createNewVolCommand.Parameters.Add("JunctionPath", request.VolumeInfo.JunctionPath);

                    // From here on, optional string settings are added only when they are
                    // non-empty, and nullable settings only when HasValue is true. A field left
                    // empty therefore leaves that cmdlet parameter out entirely instead of sending
                    // an empty value.
                    if (!String.IsNullOrEmpty(request.VolumeInfo.VirtualStorageServerContext))
                    { createNewVolCommand.Parameters.Add("VserverContext", request.VolumeInfo.VirtualStorageServerContext); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.AntivirusOnAccessPolicy))
                    { createNewVolCommand.Parameters.Add("AntivirusOnAccessPolicy", request.VolumeInfo.AntivirusOnAccessPolicy); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.Comment))
                    { createNewVolCommand.Parameters.Add("Comment", request.VolumeInfo.Comment); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.ExportPolicy))
                    { createNewVolCommand.Parameters.Add("ExportPolicy", request.VolumeInfo.ExportPolicy); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.FlexCacheCachePolicy))
                    { createNewVolCommand.Parameters.Add("FlexCacheCachePolicy", request.VolumeInfo.FlexCacheCachePolicy); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.FlexCacheFillPolicy))
                    { createNewVolCommand.Parameters.Add("FlexCacheFillPolicy", request.VolumeInfo.FlexCacheFillPolicy); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.FlexCacheOriginVolume))
                    { createNewVolCommand.Parameters.Add("FlexCacheOriginVolume", request.VolumeInfo.FlexCacheOriginVolume); }
                    // Boxing a nullable that has a value gives the underlying value, so the cmdlet
                    // receives the plain value and not a nullable wrapper.
                    if (request.VolumeInfo.GroupId.HasValue)
                    { createNewVolCommand.Parameters.Add("GroupId", request.VolumeInfo.GroupId); }
                    if (request.VolumeInfo.IndexDirectoryFormat.HasValue)
                    { createNewVolCommand.Parameters.Add("IndexDirectoryFormat", request.VolumeInfo.IndexDirectoryFormat); }
                    if (request.VolumeInfo.JunctionActive.HasValue)
                    { createNewVolCommand.Parameters.Add("JunctionActive", request.VolumeInfo.JunctionActive); }
                    if (request.VolumeInfo.MaxDirectorySize.HasValue)
                    { createNewVolCommand.Parameters.Add("MaxDirectorySize", request.VolumeInfo.MaxDirectorySize); }
                    if (request.VolumeInfo.NvFailEnabled.HasValue)
                    { createNewVolCommand.Parameters.Add("NvFailEnabled", request.VolumeInfo.NvFailEnabled); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.SecurityStyle))
                    { createNewVolCommand.Parameters.Add("SecurityStyle", request.VolumeInfo.SecurityStyle); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.SnapshotPolicy))
                    { createNewVolCommand.Parameters.Add("SnapshotPolicy", request.VolumeInfo.SnapshotPolicy); }
                    // The request field SpaceGuarantee is sent under the cmdlet parameter name
                    // SpaceReserve. The names differ, so rename them together.
                    if (!String.IsNullOrEmpty(request.VolumeInfo.SpaceGuarantee))
                    { createNewVolCommand.Parameters.Add("SpaceReserve", request.VolumeInfo.SpaceGuarantee); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.State))
                    { createNewVolCommand.Parameters.Add("State", request.VolumeInfo.State); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.Type))
                    { createNewVolCommand.Parameters.Add("Type", request.VolumeInfo.Type); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.UnixPermissions))
                    { createNewVolCommand.Parameters.Add("UnixPermissions", request.VolumeInfo.UnixPermissions); }
                    if (request.VolumeInfo.UserId.HasValue)
                    { createNewVolCommand.Parameters.Add("UserId", request.VolumeInfo.UserId); }
                    // VirtualStorageServerRoot goes to the cmdlet as VserverRoot. The same value
                    // is sent again with Update-NcVol below.
                    if (request.VolumeInfo.VirtualStorageServerRoot.HasValue)
                    { createNewVolCommand.Parameters.Add("VserverRoot", request.VolumeInfo.VirtualStorageServerRoot); }
                    if (!String.IsNullOrEmpty(request.VolumeInfo.QosPolicyGroup))
                    { createNewVolCommand.Parameters.Add("QosPolicyGroup", request.VolumeInfo.QosPolicyGroup); }

                    IEnumerable<VolumeAttributes> volumeAttributes = null;
                    try
                    {
                        PelnetiaLogger.LogTrace("invoking command");
                        volumeAttributes = connection.PSInvoker.RunCommand<VolumeAttributes>(createNewVolCommand);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        // Exactly one non-null result is expected for the new volume. Zero or two
                        // results, or a null first element, throw with the count in the message,
                        // for example "2", or "null" when nothing came back.
                        if (volumeAttributes == null || volumeAttributes.Count() != 1 || volumeAttributes.ElementAt(0) == null)
                        { throw new PelnetiaException(string.Format(SDResources.VOLUMEMA_INVALIDRES_472, volumeAttributes != null ? volumeAttributes.Count().ToString() : "null")); }
                    }
                    catch (Exception pstException)
                    {
                        // Both cmdlet failures and the count check above land here.
                        // ProcessPstException wraps them with the create-failure resource text,
                        // and the rethrown PelnetiaException reaches the outer handler as
                        // InvalidPath.
                        PelnetiaException ne = PelnetiaException.ProcessPstException(pstException, SDResources.VOLUMEMA_FAILEDTOCR_471);
                        PelnetiaLogger.LogError("Failed to create volume.");
                        throw ne;
                    }

                    PelnetiaLogger.LogTrace("Creation of volume-successful");

                    // Update advanced settings not supported by New-NcVol
                    VolumeAttributes queryAttributes = new VolumeAttributes();
                    // The query object carries only the volume name, so Update-NcVol selects the
                    // new volume by name.
                    queryAttributes.Name = request.VolumeInfo.Name;

                    // Builds the snapshot, space and autodelete attributes from the same
                    // VolumeInfo. VolumeInfo is passed where GetVolumeAttributes expects
                    // VolumeSettings.
                    VolumeAttributes attributes = GetVolumeAttributes(request.VolumeInfo);
                    attributes.NcController = connection.StorageSystem;

                    Command updateNewVol = new Command("Update-NcVol");

                    // Controller, Attributes and Query together tell Update-NcVol which system to
                    // use, what to apply and to which volume.
                    updateNewVol.Parameters.Add("Controller", connection.StorageSystem);
                    updateNewVol.Parameters.Add("Attributes", attributes);
                    updateNewVol.Parameters.Add("Query", queryAttributes);
                    // VserverRoot is repeated on the update when the caller supplied it.
                    if (request.VolumeInfo.VirtualStorageServerRoot.HasValue)
                    { updateNewVol.Parameters.Add("VserverRoot", request.VolumeInfo.VirtualStorageServerRoot); }

                    IEnumerable<PSObject> updateObjects = null;
                    try
                    {
                        PelnetiaLogger.LogTrace("invoking update-ncvol command");
                        updateObjects = connection.PSInvoker.RunCommand(updateNewVol);
                        PelnetiaLogger.LogTrace("invoking update-ncvol command - done");

                        // Only a null result counts as failure here. An empty result is accepted,
                        // unlike the exactly-one check applied after New-NcVol.
                        if (updateObjects == null)
                        { throw new PelnetiaException(string.Format(SDResources.VOLUMEMA_INVALIDRES_473)); }
                    }
                    catch (Exception pstException)
                    {
                        // Update failures are wrapped with their own resource text, so the caller
                        // can tell them apart from a failed create.
                        PelnetiaException ne = PelnetiaException.ProcessPstException(pstException, SDResources.VOLUMEMA_FAILEDTOUP_474);
                        PelnetiaLogger.LogError("Failed to update volume settings");
                        throw ne;
                    }
                    PelnetiaLogger.LogTrace("Update of volume-successful");

                    // Both calls can throw through InvokePSCommandNonFatal, and a throw skips
                    // building the volume below and ends in the outer handler as InvalidPath.
                    ApplyOtherVolumeOptions(request, connection);

                    // apply autosize options last as it may automatically happen 
                    // when the volume isn't actually used
                    ApplyAutoSizeOptions(request, connection);

                    // The returned volume is built from the request values, not from anything the
                    // cmdlets returned.
                    response.Volume = new SDStorageVolume(request.VolumeInfo.Name, request.VolumeInfo.StorageSystem, request.VolumeInfo.JunctionPath);
                    return response;
                }//using
            }
            catch (PelnetiaException exception)
            {
                // The cast turns the exception into an SDMessage for the result, and the error
                // code is then set to InvalidPath whatever the exception held.
                response.Result = (SDMessage)exception;
                response.Result.SDError = SDError.InvalidPath;
            }
            catch (Exception exception)
            {
                // Exceptions that are not PelnetiaException are wrapped with the provision-failure
                // resource text before the same conversion.
                PelnetiaException ne = new PelnetiaException(SDResources.VOLUMEMA_FAILEDTOPR_475, exception);
                response.Result = (SDMessage)ne;
                response.Result.SDError = SDError.InvalidPath;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            // Reached only after one of the catch blocks. Success and the credential failure both
            // return from inside the try.
            return response;
        }


        /// <summary>
        /// Sends read_realloc, schedsnapname and extent as one set-ncvoloption call, including only
        /// the options the request supplies. Exceptions from the call are not caught here and pass
        /// up to ProvisionVolume.
        /// </summary>
        private void ApplyOtherVolumeOptions(ProvisionVolumeRequest request, StorageConnection connection)
        {
            PelnetiaLogger.LogBeginFunction();

            // When all three settings are empty no command is sent at all.
            if (string.IsNullOrEmpty(request.VolumeInfo.ReadRealloc) && string.IsNullOrEmpty(request.VolumeInfo.SchedSnapName) && string.IsNullOrEmpty(request.VolumeInfo.ExtentEnabled))
            {
                PelnetiaLogger.LogTrace("nothing to do");
                return;
            }

            // Parameter list read later through the getparams delegate; the Name pair goes in
            // first.
            List<KeyValuePair<string, object>> kparams = new List<KeyValuePair<string, object>>();

            KeyValuePair<string, object> kpVolumeName = new KeyValuePair<string, object>("Name", request.VolumeInfo.Name);
            kparams.Add(kpVolumeName);

            List<VolumeOptionInfo> volOptions = new List<VolumeOptionInfo>();

            // The lambda returns this same list object, so the Options pair added further down is
            // still included even though the delegate is created before it.
            getParams getparams = () => kparams;

            // read_realloc
            if (!string.IsNullOrEmpty(request.VolumeInfo.ReadRealloc))
            {
                PelnetiaLogger.LogTrace("setting read_realloc");
                // Each option carries its own controller, because no Controller parameter is added
                // to the command's parameter list in this method.
                VolumeOptionInfo voi = new VolumeOptionInfo();
                voi.Name = "read_realloc";
                voi.Value = request.VolumeInfo.ReadRealloc;
                voi.NcController = connection.StorageSystem;
                volOptions.Add(voi);
            }

            // schedsnapname
            if (!string.IsNullOrEmpty(request.VolumeInfo.SchedSnapName))
            {
                PelnetiaLogger.LogTrace("setting schedsnapname");
                VolumeOptionInfo voi = new VolumeOptionInfo();
                voi.Name = "schedsnapname";
                voi.Value = request.VolumeInfo.SchedSnapName;
                voi.NcController = connection.StorageSystem;
                volOptions.Add(voi);
            }

            // extentenabled
            if (!string.IsNullOrEmpty(request.VolumeInfo.ExtentEnabled))
            {
                PelnetiaLogger.LogTrace("setting extentenabled");
                VolumeOptionInfo voi = new VolumeOptionInfo();
                // The request field ExtentEnabled is sent under the option name "extent", which
                // differs from its own name.
                voi.Name = "extent";
                voi.Value = request.VolumeInfo.ExtentEnabled;
                voi.NcController = connection.StorageSystem;
                volOptions.Add(voi);
            }

            // The guard at the top ensures at least one of the three settings is non-empty and was
            // added above, so this branch runs whenever execution gets here.
            if (volOptions.Count > 0)
            {
                KeyValuePair<string, object> kpOptions = new KeyValuePair<string, object>("Options", volOptions);
                kparams.Add(kpOptions);
            }

            // Each delegate is evaluated inside InvokePSCommandNonFatal: the begin and success
            // texts are traced, the command text names the cmdlet, and the error text comes from a
            // resource.
            getBeginMessage msgBegin = () => "Setting read-realloc, schedsnapname for volume";
            getCommand getCmd = () => "set-ncvoloption";
            getErrorMessage errMessage = () => SDResources.SETVOLOPSNAP_BADRESULT;
            getSuccessMessage srMessage = () => "Set read-realloc, schedsnapname for volume finished";
            // Receives the caught exception, or null when the command returned nothing, in which
            // case the message part is left empty.
            eventLogCallback logError = e => PelnetiaLogger.LogError(String.Format("Setting volume options failed {0} : for {1}", e != null ? e.Message : String.Empty, request.VolumeInfo.Name));
            eventLogCallback logSuccess = e => PelnetiaLogger.LogEvent(EventLogEntryType.Information,EventCategory.STORAGEDEVICEPROVISIONINGCATEGORY,EventIdentity.PELNETIA_CORE_VOLUME_AUTOSIZE_ENABLED,new[]{request.VolumeInfo.Name});


            // The command goes out with Name plus the Options list. If it throws, the wrapped
            // exception leaves this method and ProvisionVolume reports InvalidPath.
            InvokePSCommandNonFatal(
                connection, 
                msgBegin,
                getCmd,
                getparams,
                errMessage,
                srMessage,
                logError, logSuccess);

            PelnetiaLogger.LogEndFunction();
        }


        /// <summary>
        /// Applies autosize settings with at most two set-ncvolautosize calls: one with Mode and
        /// the thresholds, then one with IncrementSize, MaximumSize and Enabled. The second call
        /// runs whenever any autosize setting is supplied. Example: Mode "grow",
        /// GrowThresholdPercent 90 and MaxAutosize "20g" send Name, Controller, Mode and
        /// GrowThresholdPercent 90 first, then Name, Controller, MaximumSize "20g" and Enabled
        /// true.
        /// </summary>
        private void ApplyAutoSizeOptions(ProvisionVolumeRequest request, StorageConnection connection)
        {
            PelnetiaLogger.LogBeginFunction();

            // With none of the five autosize settings supplied, the method returns without sending
            // anything.
            if (!request.VolumeInfo.AutosizeGrowThresholdPercent.HasValue &&
                !request.VolumeInfo.AutosizeShrinkThresholdPercent.HasValue &&
                string.IsNullOrEmpty(request.VolumeInfo.MaxAutosize) &&
                string.IsNullOrEmpty(request.VolumeInfo.AutosizeIncrement) &&
                string.IsNullOrEmpty(request.VolumeInfo.AutoSizeMode))
            {
                PelnetiaLogger.LogTrace("nothing to do");
                return;
            }

            List<KeyValuePair<string, object>> kparams = new List<KeyValuePair<string, object>>();

            // Kept in variables so both pairs can be added to the list again after it is cleared
            // between the two calls.
            KeyValuePair<string, object> kpVolumeName = new KeyValuePair<string, object>("Name", request.VolumeInfo.Name);
            KeyValuePair<string, object> kpController = new KeyValuePair<string, object>("Controller", connection.StorageSystem);

            kparams.Add(kpVolumeName);
            kparams.Add(kpController);
            
            getBeginMessage msgBegin = () => "Setting autosize for volume";
            getCommand getCmd = () => "set-ncvolautosize";
            // Returns the live list, so each InvokePSCommandNonFatal call sends whatever the list
            // holds at that moment, including the changes made by Clear and Add below.
            getParams getparams = () => kparams;
            getErrorMessage errMessage = () => SDResources.SETVOLOP_BADRESULT;
            getSuccessMessage srMessage = () => "Set autosize for volume finished";
            eventLogCallback logError = e => PelnetiaLogger.LogError(String.Format("setting volume Autosize failed: {0} for volume: {1} ", e != null ? e.Message : String.Empty, request.VolumeInfo.Name));
            eventLogCallback logSuccess = e => PelnetiaLogger.LogEvent(EventLogEntryType.Information,EventCategory.STORAGEDEVICEPROVISIONINGCATEGORY,EventIdentity.PELNETIA_CORE_VOLUME_AUTOSIZE_ENABLED,new[]{request.VolumeInfo.Name});


            //When Mode is specified additional parameters are valid:GrowthThresholdPercent, ShrinkThresholdPercent

            // autosize must have mode specified or no other autosize options apply
            if (!String.IsNullOrEmpty(request.VolumeInfo.AutoSizeMode))
            {
                PelnetiaLogger.LogTrace("setting autosize");
                // Thresholds are added only inside this branch, so without a Mode they are never
                // sent. Example: GrowThresholdPercent 90 with no Mode passes the guard above but
                // produces a single call holding only Name, Controller and Enabled true.
                KeyValuePair<string, object> kpMode = new KeyValuePair<string, object>("Mode", request.VolumeInfo.AutoSizeMode);
                kparams.Add(kpMode);

                // The threshold values stay nullable but are boxed with a value, so the cmdlet
                // receives plain numbers.
                if (request.VolumeInfo.AutosizeGrowThresholdPercent.HasValue)
                {
                    PelnetiaLogger.LogTrace("setting GrowThresholdPercent");
                    KeyValuePair<string, object> kpGrowThresholdPercent = new KeyValuePair<string, object>("GrowThresholdPercent", request.VolumeInfo.AutosizeGrowThresholdPercent);
                    kparams.Add(kpGrowThresholdPercent);
                }

                if (request.VolumeInfo.AutosizeShrinkThresholdPercent.HasValue)
                {
                    PelnetiaLogger.LogTrace("setting ShrinkThresholdPercent");
                    KeyValuePair<string, object> kpShrinkThresholdPercent = new KeyValuePair<string, object>("ShrinkThresholdPercent", request.VolumeInfo.AutosizeShrinkThresholdPercent);
                    kparams.Add(kpShrinkThresholdPercent);
                }


                //set the initial autosize stuff - required for following parts to work
                msgBegin = () => "Setting autosize MODE for volume";
                // The begin text was just reassigned, and gB() is called inside the invocation, so
                // this call traces the MODE wording.
                InvokePSCommandNonFatal(connection,msgBegin, getCmd, getparams, errMessage, srMessage, logError, logSuccess);

                // adjust autosize parameters
                kparams.Clear();
                // After the clear, the list holds only the volume and controller again, so the
                // second call does not resend Mode or the thresholds.
                kparams.Add(kpVolumeName);
                kparams.Add(kpController);
                // The texts are reset for the second call. The success text is assigned the same
                // wording it started with.
                msgBegin = () => "Setting autosize for volume";
                srMessage = () => "Set autosize for volume finished";
            }


            // Increment is the size of the increase for auto. 
            if (!String.IsNullOrEmpty(request.VolumeInfo.AutosizeIncrement))
            {
                PelnetiaLogger.LogTrace("setting IncrementSize");
                // The increment string goes to the cmdlet as written, with no parsing or unit
                // check here.
                KeyValuePair<string, object> kpIncrementSize = new KeyValuePair<string, object>("IncrementSize", request.VolumeInfo.AutosizeIncrement);
                kparams.Add(kpIncrementSize);
            }

            if (!String.IsNullOrEmpty(request.VolumeInfo.MaxAutosize))
            {
                // Max size is the maximum that the volume can grow to
                PelnetiaLogger.LogTrace("setting MaxSize");
                // The request field MaxAutosize is sent under the parameter name MaximumSize.
                KeyValuePair<string, object> kpMaxSize = new KeyValuePair<string, object>("MaximumSize", request.VolumeInfo.MaxAutosize);
                kparams.Add(kpMaxSize);
            }

            // always enable this, it doesn't make any sense otherwise
            KeyValuePair<string, object> kpenable = new KeyValuePair<string, object>("Enabled", true);
            // Enabled is added only to the last call. On the Mode path the first call goes out
            // without it.
            kparams.Add(kpenable);

            // Always sent once the guard at the top passes, even when only Mode was given. In that
            // case it carries just Name, Controller and Enabled true.
            InvokePSCommandNonFatal(connection,msgBegin, getCmd,getparams, errMessage, srMessage,logError, logSuccess);
            PelnetiaLogger.LogEndFunction();
        }

        /// <summary>
        /// Builds a command from the name and parameters the delegates return at call time, then
        /// runs it. A null result is only logged, and logError is called with null. An exception is
        /// logged, passed to logError, and rethrown as an PelnetiaException. The callbacks may be null.
        /// </summary>
        void InvokePSCommandNonFatal(StorageConnection connection, 
            getBeginMessage gB,
            getCommand gC,
            getParams gP,
            getErrorMessage gE,
            getSuccessMessage gS,
            eventLogCallback logError,
            eventLogCallback logSuccess)
        {
            // The delegates are called here and not when they are created, so a caller can change
            // what they return between two invocations.
            PelnetiaLogger.LogTrace(gB());

            // create command
            Command invokeCommand = new Command(gC());
            // Pairs are added in list order, and any pair in the list becomes a parameter, so the
            // caller fully controls the parameter set.
            var paramsDict = gP();

            foreach (KeyValuePair<string, object> kp in paramsDict)
            {
                invokeCommand.Parameters.Add(kp.Key, kp.Value);
            }

            IEnumerable<PSObject> invokeObjects = null;
            try
            {
                PelnetiaLogger.LogTrace(String.Format("invoking {0} command", invokeCommand.CommandText));
                invokeObjects = connection.PSInvoker.RunCommand(invokeCommand);
                // The command text is read again from gC() for this trace, rather than from
                // CommandText.
                PelnetiaLogger.LogTrace(String.Format("invoking {0} command done", gC()));

                // A null result is the only non-fatal outcome: it is logged and handed to logError
                // as null, and execution carries on to the success trace below.
                if (invokeObjects == null)
                {
                    PelnetiaLogger.LogError(gE());
                    if (logError != null)
                        logError(null);
                }
                else
                {
                    if (logSuccess != null)
                        logSuccess(null);
                }
            }
            catch (Exception pstException)
            {
                // Exceptions are fatal: logError gets the original exception and the caller gets a
                // PelnetiaException wrapped with the gE() text.
                PelnetiaException ne = PelnetiaException.ProcessPstException(pstException, gE());
                PelnetiaLogger.LogError(gE());
                if (logError != null)
                    logError(pstException);
                throw ne;
            }
            // Also reached after a null result, so this trace on its own does not mean the command
            // produced output.
            PelnetiaLogger.LogTrace(gS());
            
        }

        /// <summary>
        /// Used for creating new volume and modifying an existing volume
        /// </summary>
        protected VolumeAttributes GetVolumeAttributes(VolumeSettings settings)
        {
            // Starts from the volume name and copies only the settings that are present. Nullable
            // settings need HasValue and strings must be non-empty, so missing settings leave
            // those attribute fields unset.
            VolumeAttributes returnValue = new VolumeAttributes();
            returnValue.Name = settings.Name;
            // The snapshot, space, autosize and snapshot autodelete sub-objects are always
            // created, even when no setting fills them. Only the infinite volume sub-object is
            // created on demand.
            returnValue.VolumeSnapshotAttributes = new VolumeSnapshotAttributes();


            if (settings.SnapshotCloneDependency.HasValue)
            { returnValue.VolumeSnapshotAttributes.SnapshotCloneDependencyEnabled = settings.SnapshotCloneDependency; }

            // The infinite volume attributes exist only when EnableSnapdiff is given. Otherwise
            // that sub-object stays null.
            if (settings.EnableSnapdiff.HasValue)
            {
                if (returnValue.VolumeInfinitevolAttributes == null)
                { returnValue.VolumeInfinitevolAttributes = new VolumeInfinitevolAttributes(); }
                returnValue.VolumeInfinitevolAttributes.EnableSnapdiff = settings.EnableSnapdiff;
                // The Specified flag is set next to the value, following the common serialization
                // pattern in which a value is written only when its Specified flag is true.
                returnValue.VolumeInfinitevolAttributes.EnableSnapdiffSpecified = true;
            }

            // Snapshot reserve and fractional reserve are percentages and are copied unchanged.
            returnValue.VolumeSpaceAttributes = new VolumeSpaceAttributes();
            if (settings.SnapReserve.HasValue)
            { returnValue.VolumeSpaceAttributes.PercentageSnapshotReserve = settings.SnapReserve; }
            if (settings.FractionalReserve.HasValue)
            { returnValue.VolumeSpaceAttributes.PercentageFractionalReserve = settings.FractionalReserve; }
            if (!String.IsNullOrEmpty(settings.SpaceMgmtTryFirst))
            { returnValue.VolumeSpaceAttributes.SpaceMgmtOptionTryFirst = settings.SpaceMgmtTryFirst; }
            if (settings.FilesysSizeFixed.HasValue)
            { returnValue.VolumeSpaceAttributes.IsFilesysSizeFixed = settings.FilesysSizeFixed; }

            // Left empty on purpose in this method. In ProvisionVolume the autosize values are
            // applied afterwards by ApplyAutoSizeOptions.
            returnValue.VolumeAutosizeAttributes = new VolumeAutosizeAttributes();

            returnValue.VolumeSnapshotAutodeleteAttributes = new VolumeSnapshotAutodeleteAttributes();

            // The autodelete fields map one to one except for the names noted below.
            if (settings.AutoDeleteEnabled.HasValue)
            { returnValue.VolumeSnapshotAutodeleteAttributes.IsAutodeleteEnabled = settings.AutoDeleteEnabled; }
            if (!String.IsNullOrEmpty(settings.Commitment))
            { returnValue.VolumeSnapshotAutodeleteAttributes.Commitment = settings.Commitment; }
            if (!String.IsNullOrEmpty(settings.DeferDelete))
            { returnValue.VolumeSnapshotAutodeleteAttributes.DeferDelete = settings.DeferDelete; }
            if (!String.IsNullOrEmpty(settings.Deleteorder))
            { returnValue.VolumeSnapshotAutodeleteAttributes.DeleteOrder = settings.Deleteorder; }
            // The request's Deleteorder and DeferDeletePrefix become DeleteOrder and Prefix on the
            // attributes.
            if (!String.IsNullOrEmpty(settings.DeferDeletePrefix))
            { returnValue.VolumeSnapshotAutodeleteAttributes.Prefix = settings.DeferDeletePrefix; }
            if (settings.TargetFreeSpace.HasValue)
            { returnValue.VolumeSnapshotAutodeleteAttributes.TargetFreeSpace = settings.TargetFreeSpace; }
            if (!String.IsNullOrEmpty(settings.Trigger))
            { returnValue.VolumeSnapshotAutodeleteAttributes.Trigger = settings.Trigger; }
            if (!String.IsNullOrEmpty(settings.DestroyList))
            { returnValue.VolumeSnapshotAutodeleteAttributes.DestroyList = settings.DestroyList; }

            // The caller sets NcController on the returned object. This method leaves it unset.
            return returnValue;
        }

        /// <summary>
        /// Creates volume clone
        /// </summary>
        public CreateVolumeCloneResponse CreateVolumeClone(CreateVolumeCloneRequest request)
        {
            // Creates a clone by sending a raw volume-clone-create request through
            // Invoke-NcSystemApi, not through a dedicated cmdlet. Errors end as InvalidPath.
            CreateVolumeCloneResponse response = null;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                response = new CreateVolumeCloneResponse();
                // Result is assigned a new SDMessage before the error code is set. The other
                // methods set the code on the Result their response already holds.
                response.Result = new SDMessage();
                response.Result.SDError = SDError.Success;

                // CloneVolume, ParentVolume and StorageSystem are required. The remaining fields
                // are optional elements of the request XML.
                if (request == null || string.IsNullOrEmpty(request.CloneVolume) || String.IsNullOrEmpty(request.ParentVolume)
                    || String.IsNullOrEmpty(request.StorageSystem))
                {
                    PelnetiaException exception = new PelnetiaException(SDResources.VOLCLONE_INVALID_INPUT);
                    PelnetiaLogger.LogError("Error: Invalid input specified for volume clone operation");
                    throw exception;
                }

                //get the storage system id
                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                // Same credential check as elsewhere: InvalidPath with a formatted message,
                // returned without throwing.
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = SDError.InvalidPath;
                    response.Result.Message = String.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(String.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(String.Format("Storage system id: {0}", storageSystemId.Identity));

                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (var poolResource = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    if (null == poolResource)
                    {
                        PelnetiaException exception = new PelnetiaException(String.Format(SDResources.CIFSSERV_FAILEDTOGE_219, request.StorageSystem));
                        PelnetiaLogger.LogError(String.Format("Failed to get storage system connection for storage system id : {0}", request.StorageSystem));
                        throw exception;
                    }

                    //pick up a connection from pool
                    var connection = poolResource.Instance;

                    // The request XML is put together as text, and each caller value is passed
                    // through Serializer.XmlEscape before it is appended. With only "c1" and "p1"
                    // given the result is
                    // "<volume-clone-create><volume>c1</volume><parent-volume>p1</parent-volume></volume-clone-create>".
                    StringBuilder xwriter = new StringBuilder();
                    xwriter.Append("<volume-clone-create>");
                    xwriter.Append("<volume>");
                    xwriter.Append(Serializer.XmlEscape(request.CloneVolume));
                    xwriter.Append("</volume>");
                    xwriter.Append("<parent-volume>");
                    xwriter.Append(Serializer.XmlEscape(request.ParentVolume));
                    xwriter.Append("</parent-volume>");
                    // Optional elements are written only for non-empty values, in the order parent
                    // snapshot, space reserve, junction path.
                    if (!String.IsNullOrEmpty(request.ParentSnapshot))
                    {
                        xwriter.Append("<parent-snapshot>");
                        xwriter.Append(Serializer.XmlEscape(request.ParentSnapshot));
                        xwriter.Append("</parent-snapshot>");
                    }
                    if (!String.IsNullOrEmpty(request.SpaceReserve))
                    {
                        xwriter.Append("<space-reserve>");
                        xwriter.Append(Serializer.XmlEscape(request.SpaceReserve));
                        xwriter.Append("</space-reserve>");
                    }
                    if (!String.IsNullOrEmpty(request.JunctionPath))
                    {
                        xwriter.Append("<junction-path>");
                        xwriter.Append(Serializer.XmlEscape(request.JunctionPath));
                        xwriter.Append("</junction-path>");
                    }
                    // The junction-active element is written only when the value is true. Both
                    // false and null leave it out.
                    if (request.JunctionActive.HasValue)
                    {
                        if (request.JunctionActive.HasValue)
                        {
                            if (request.JunctionActive.Value)
                            {
                                xwriter.Append("<junction-active>true</junction-active>");
                            }
                        }
                    }
                    // Same rule for the snaprestore license flag: the element appears only for
                    // true.
                    if (request.UseSnaprestoreLicense.HasValue)
                    {
                        if (request.UseSnaprestoreLicense.HasValue)
                        {
                            if (request.UseSnaprestoreLicense.Value)
                            {
                                xwriter.Append("<use-snaprestore-license>true</use-snaprestore-license>");
                            }
                        }
                    }
                    xwriter.Append("</volume-clone-create>");

                    // Traces the full request XML, which includes every caller value.
                    PelnetiaLogger.LogTrace(xwriter.ToString());

                    // The built XML is passed as the RequestXML parameter against the connection's
                    // controller.
                    Command RawApiCmd = new Command("Invoke-NcSystemApi");
                    RawApiCmd.Parameters.Add("Controller", connection.StorageSystem);
                    RawApiCmd.Parameters.Add("RequestXML", xwriter.ToString());

                    try
                    {
                        PelnetiaLogger.LogTrace("Invoking volume-clone-create" + request);
                        // The result is discarded, so success means only that no exception was
                        // thrown.
                        connection.PSInvoker.RunCommand(RawApiCmd);
                        PelnetiaLogger.LogTrace("Invoking volume-clone-create - Done");
                    }
                    catch (Exception pstException)
                    {
                        PelnetiaException ne = PelnetiaException.ProcessPstException(pstException, SDResources.VOLCLONE_FAILED);
                        PelnetiaLogger.LogError("Failed to create volume clone");
                        throw ne;
                    }
                    PelnetiaLogger.LogTrace("Creation of volume clone-successful");
                    // The returned volume uses the clone name and the request's junction path,
                    // which may be null when none was given.
                    response.Volume = new SDStorageVolume(request.CloneVolume, request.StorageSystem, request.JunctionPath);
                    return response;
                }//using
            }
            catch (PelnetiaException exception)
            {
                response.Result = (SDMessage)exception;
                response.Result.SDError = SDError.InvalidPath;
            }
            catch (Exception exception)
            {
                PelnetiaException ne = new PelnetiaException(SDResources.VOLCLONE_FAILED, exception);
                response.Result = (SDMessage)ne;
                response.Result.SDError = SDError.InvalidPath;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Remove Volume
        /// </summary>
        public SDGetRemoveVolumeResponse RemoveVolume(SDGetRemoveVolumeRequest request)
        {
            // Deletes a volume with Remove-NcVol. On success the response carries an
            // SDStorageVolume holding only the name and storage system.
            SDGetRemoveVolumeResponse response = null;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                response = new SDGetRemoveVolumeResponse();
                response.Result.SDError = SDError.Success;

                // Only Name and StorageSystem are required. VServerContext is optional.
                if (request == null || string.IsNullOrEmpty(request.Name)
                    || string.IsNullOrEmpty(request.StorageSystem))
                {
                    PelnetiaException exception = new PelnetiaException(SDResources.VOLUMEDEL_INVALIDINP, SDResources.CIFSSERV_PLEASEVERI_232);
                    PelnetiaLogger.LogError("Invalid input specified for deletion of Volume. Please verify the input specified.");
                    throw exception;
                }

                //get the storage system id
                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = SDError.InvalidPath;
                    response.Result.Message = String.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(String.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(String.Format("Storage system id: {0}", storageSystemId.Identity));

                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (var poolResource = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    if (null == poolResource)
                    {
                        PelnetiaException exception = new PelnetiaException(String.Format(SDResources.CIFSSERV_FAILEDTOGE_219, request.StorageSystem));
                        PelnetiaLogger.LogError(String.Format("Failed to get storage system connection for storage system id : {0}", request.StorageSystem));
                        throw exception;
                    }

                    //pick up a connection from pool
                    var connection = poolResource.Instance;

                    // invoking Remove-NcVol
                    Command removeVolumeCommand = new Command("Remove-NcVol");

                    removeVolumeCommand.Parameters.Add("Controller", connection.StorageSystem);
                    removeVolumeCommand.Parameters.Add("Name", request.Name);
                    // Setting Confirm to false turns off the PowerShell confirmation prompt, which
                    // could not be answered in a non-interactive run.
                    removeVolumeCommand.Parameters.Add("Confirm", false);
                    if ( !String.IsNullOrEmpty(request.VServerContext) )
                    { removeVolumeCommand.Parameters.Add("VserverContext", request.VServerContext); }

                    IEnumerable<VolumeAttributes> volumeAttributes = null;
                    try
                    {
                        PelnetiaLogger.LogTrace("invoking command");
                        volumeAttributes = connection.PSInvoker.RunCommand<VolumeAttributes>(removeVolumeCommand);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        // Only a null result is treated as failure here; the number of returned
                        // items is not checked.
                        if (volumeAttributes == null)
                        { throw new PelnetiaException(string.Format(SDResources.VOLUMEDEL_INVALIDRES)); }
                    }
                    catch (Exception pstException)
                    {
                        PelnetiaException ne = PelnetiaException.ProcessPstException(pstException, SDResources.VOLUMEDEL_FAILEDTOREM);
                        PelnetiaLogger.LogError("Failed to remove volume.");
                        throw ne;
                    }
                    PelnetiaLogger.LogTrace("Removal of volume-successful");
                    // Built from the request values after the removal succeeded.
                    response.Volume = new SDStorageVolume(request.Name, request.StorageSystem);
                    return response;
                }//using
            }
            catch (PelnetiaException exception)
            {
                response.Result = (SDMessage)exception;
                response.Result.SDError = SDError.InvalidPath;
            }
            catch (Exception exception)
            {
                PelnetiaException ne = new PelnetiaException(SDResources.VOLUMEDEL_FAILEDTOREM, exception);
                response.Result = (SDMessage)ne;
                response.Result.SDError = SDError.InvalidPath;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// This method sets the state of the volume
        /// </summary>
        public SetVolumeStateResponse SetVolumeState(SetVolumeStateRequest request)
        {
            // Sets a volume online, offline or restricted with Set-NcVol, and reports the state
            // read back from the command's result in response.State.
            SetVolumeStateResponse response = null;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                response = new SetVolumeStateResponse();
                response.Result.SDError = SDError.Success;

                if (request == null || string.IsNullOrEmpty(request.Name)
                    || string.IsNullOrEmpty(request.StorageSystem))
                {
                    PelnetiaException exception = new PelnetiaException(SDResources.VOLUMESTATE_INVALIDINP, SDResources.CIFSSERV_PLEASEVERI_232);
                    PelnetiaLogger.LogError("Invalid input specified for Settings state of Volume. Please verify the input specified.");
                    throw exception;
                }

                // Any value other than the three states is rejected before the storage system
                // lookup, so no connection is borrowed for it.
                if ((request.VolumeState != VolumeState.VOLUME_STATE_OFFLINE) &&
                    (request.VolumeState != VolumeState.VOLUME_STATE_ONLINE) &&
                    (request.VolumeState != VolumeState.VOLUME_STATE_RESTRICTED))
                {
                    PelnetiaException exception = new PelnetiaException(SDResources.VOLUMESTATE_INVALIDSTATE, SDResources.CIFSSERV_PLEASEVERI_232);
                    PelnetiaLogger.LogError("Invalid volume state. Please verify the input specified.");
                    throw exception;
                }

                //get the storage system id
                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = SDError.InvalidPath;
                    response.Result.Message = String.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(String.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(String.Format("Storage system id: {0}", storageSystemId.Identity));

                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (var poolResource = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    if (null == poolResource)
                    {
                        PelnetiaException exception = new PelnetiaException(String.Format(SDResources.CIFSSERV_FAILEDTOGE_219, request.StorageSystem));
                        PelnetiaLogger.LogError(String.Format("Failed to get storage system connection for storage system id : {0}", request.StorageSystem));
                        throw exception;
                    }

                    //pick up a connection from pool
                    var connection = poolResource.Instance;

                    // invoking Set-NcVol
                    Command setVolumeStateCommand = new Command("Set-NcVol");

                    setVolumeStateCommand.Parameters.Add("Controller", connection.StorageSystem);
                    setVolumeStateCommand.Parameters.Add("Name", request.Name);
                    // Each state maps to one switch parameter. The check above ensures exactly one
                    // of these three branches runs.
                    if (request.VolumeState == VolumeState.VOLUME_STATE_OFFLINE)
                    { setVolumeStateCommand.Parameters.Add("Offline", true); }
                    else if (request.VolumeState == VolumeState.VOLUME_STATE_ONLINE)
                    { setVolumeStateCommand.Parameters.Add("Online", true); }
                    else if (request.VolumeState == VolumeState.VOLUME_STATE_RESTRICTED)
                    { setVolumeStateCommand.Parameters.Add("Restricted", true); }
                    
                    if (!String.IsNullOrEmpty(request.VServerContext))
                    { setVolumeStateCommand.Parameters.Add("VserverContext", request.VServerContext); }

                    IEnumerable<VolumeAttributes> volumeAttributes = null;
                    try
                    {
                        PelnetiaLogger.LogTrace("invoking command");
                        volumeAttributes = connection.PSInvoker.RunCommand<VolumeAttributes>(setVolumeStateCommand);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        // Requires exactly one non-null result with a non-null state. Otherwise
                        // the exception message carries the result count, or "null".
                        if (volumeAttributes == null || volumeAttributes.Count() != 1 || volumeAttributes.ElementAt(0) == null 
                            || volumeAttributes.First().VolumeStateAttributes == null || volumeAttributes.First().VolumeStateAttributes.State == null)
                        { throw new PelnetiaException(string.Format(SDResources.VOLUMESTATE_INVALIDRES, volumeAttributes != null ? volumeAttributes.Count().ToString() : "null")); }

                        // The state is read from what the command returned, not copied from the
                        // request.
                        string volState = volumeAttributes.First().VolumeStateAttributes.State.ToString();
                        // The comparison ignores case because the text is lowered first. A state
                        // other than these three leaves response.State at whatever value the
                        // response started with.
                        if( volState.ToLower() == "offline" )
                        { response.State = VolumeState.VOLUME_STATE_OFFLINE; }
                        else if( volState.ToLower() == "online" )
                        { response.State = VolumeState.VOLUME_STATE_ONLINE; }
                        else if (volState.ToLower() == "restricted")
                        { response.State = VolumeState.VOLUME_STATE_RESTRICTED; }
                     }
                    catch (Exception pstException)
                    {
                        PelnetiaException ne = PelnetiaException.ProcessPstException(pstException, SDResources.VOLUMESTATE_FAILEDTOSET);
                        PelnetiaLogger.LogError("Failed to set volume state");
                        throw ne;
                    }
                    PelnetiaLogger.LogTrace("Set volume state-successful");
                    // Built from the request name and storage system after the state change
                    // succeeded.
                    response.Volume = new SDStorageVolume(request.Name, request.StorageSystem);
                    return response;
                }//using
            }
            catch (PelnetiaException exception)
            {
                response.Result = (SDMessage)exception;
                response.Result.SDError = SDError.InvalidPath;
            }
            catch (Exception exception)
            {
                PelnetiaException ne = new PelnetiaException(SDResources.VOLUMESTATE_FAILEDTOSET, exception);
                response.Result = (SDMessage)ne;
                response.Result.SDError = SDError.InvalidPath;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// This method dismounts the volume
        /// </summary>
        public DismountVolumeResponse DismountVolume(DismountVolumeRequest request)
        {
            // Dismounts a volume with Dismount-NcVol. It validates, looks up the system and
            // borrows a connection the same way the other methods do.
            DismountVolumeResponse response = null;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                response = new DismountVolumeResponse();
                response.Result.SDError = SDError.Success;

                if (request == null || string.IsNullOrEmpty(request.Name)
                    || string.IsNullOrEmpty(request.StorageSystem))
                {
                    PelnetiaException exception = new PelnetiaException(SDResources.VOLUMEDISM_INVALIDINP, SDResources.CIFSSERV_PLEASEVERI_232);
                    // The exception object is logged directly, then thrown to the
                    // PelnetiaException handler below.
                    PelnetiaLogger.LogError(exception);
                    throw exception;
                }

                //get the storage system id
                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if (null == storageSystemId || !storageSystemId.IsValid)
                {
                    response.Result.SDError = SDError.InvalidPath;
                    response.Result.Message = String.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(String.Format("Error: The credentials for Storagesystem {0} is not configured", request.StorageSystem));
                    return response;
                }

                PelnetiaLogger.LogTrace(String.Format("Storage system id: {0}", storageSystemId.Identity));

                PelnetiaLogger.LogTrace("Getting a connection from pool");

                using (var poolResource = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
                {
                    if (null == poolResource)
                    {
                        PelnetiaException exception = new PelnetiaException(String.Format(SDResources.CIFSSERV_FAILEDTOGE_219, request.StorageSystem));
                        PelnetiaLogger.LogError(String.Format("Failed to get storage system connection for storage system id : {0}", request.StorageSystem));
                        throw exception;
                    }

                    //pick up a connection from pool
                    var connection = poolResource.Instance;

                    // invoking Dismount-NcVol
                    Command dismountVolumeCommand = new Command("Dismount-NcVol");

                    dismountVolumeCommand.Parameters.Add("Controller", connection.StorageSystem);
                    dismountVolumeCommand.Parameters.Add("Name", request.Name);
                    // Force is always sent, with the value from the request.
                    dismountVolumeCommand.Parameters.Add("Force", request.Force);
                    if (!String.IsNullOrEmpty(request.VServerContext))
                    { dismountVolumeCommand.Parameters.Add("VserverContext", request.VServerContext); }

                    IEnumerable<VolumeAttributes> volumeAttributes = null;
                    try
                    {
                        PelnetiaLogger.LogTrace("invoking command");
                        volumeAttributes = connection.PSInvoker.RunCommand<VolumeAttributes>(dismountVolumeCommand);
                        PelnetiaLogger.LogTrace("invoking command-done");

                        // Exactly one non-null result is required, the same rule used after
                        // New-NcVol.
                        if (volumeAttributes == null || volumeAttributes.Count() != 1 || volumeAttributes.ElementAt(0) == null)
                        { throw new PelnetiaException(string.Format(SDResources.VOLUMEDISM_INVALIDRES, volumeAttributes != null ? volumeAttributes.Count().ToString() : "null")); }
                    }
                    catch (Exception pstException)
                    {
                        PelnetiaException ne = PelnetiaException.ProcessPstException(pstException, SDResources.VOLUMEDISM_FAILED);
                        PelnetiaLogger.LogError("Failed to remove volume.");
                        throw ne;
                    }
                    PelnetiaLogger.LogTrace("Removal of volume-successful");
                    response.Volume = new SDStorageVolume(request.Name, request.StorageSystem);
                    return response;
                }//using
            }
            catch (PelnetiaException exception)
            {
                // Same conversion as the other methods: the exception becomes the Result and the
                // code is set to InvalidPath.
                response.Result = (SDMessage)exception;
                response.Result.SDError = SDError.InvalidPath;
            }
            catch (Exception exception)
            {
                PelnetiaException ne = new PelnetiaException(SDResources.VOLUMEDISM_FAILED, exception);
                response.Result = (SDMessage)ne;
                response.Result.SDError = SDError.InvalidPath;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }
        /// <summary>
        /// Delegate types that feed InvokePSCommandNonFatal. Because each is a function rather than
        /// a value, a caller can change the underlying list or text between two invocations.
        /// </summary>
        private delegate void eventLogCallback(Exception e);
        private delegate string getBeginMessage();
        private delegate string getCommand();
        private delegate string getErrorMessage();
        /// <summary>
        /// Returns the list object itself, so any later change to the list is seen on the next
        /// invocation.
        /// </summary>
        private delegate List<KeyValuePair<string, object>> getParams();
        private delegate string getSuccessMessage();


    }
}
