/*
 * Runs Data ONTAP PowerShell cmdlets over a pooled StorageConnection to read the CIFS server, list
 * shares for a storage footprint, and add or remove shares. Each method checks its request,
 * resolves the storage system, borrows a connection handle from PoolFactory.StorageConnectionPool,
 * and builds a Command whose Controller parameter is the connection's StorageSystem. It then runs
 * the command through the connection's PSInvoker and maps the output into the response. The handle
 * is disposed after use. GetCIFSShareFootPrint reports failures as SDError -1, the share add and
 * remove methods report them as 102, and GetCifsServer lets exceptions past validation reach its
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation.Runspaces;
using DataONTAP.C.Types.Cifs;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Cifs;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.Storage
{
    public partial class CIFSServerManagementServiceProvider : SDCIFSServerManagement
    {
        
        /// <summary>
        /// Returns the single CIFS server of request.StorageSystemId with its domain-qualified
        /// name. A null or invalid request comes back as SDError -1 without throwing. A missing
        /// pool handle or a server count other than one throws, because there is only a finally and
        /// no catch.
        /// </summary>
        public SDGetCifsServerResponse GetCifsServer(SDGetCifsServerRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            // Stays null until the loop below assigns it, and the loop always runs once when the
            // count check passes.
            SDGetCifsServerResponse response = null;
            try {
                if (((request == null) 
                            || (request.IsValid() == false))) {
                    response = new SDGetCifsServerResponse();
                    response.Result.SDError = -1;
                    response.Result.Message = SDResources.CIFSSERV_ERRORTHEGE_218;
                    PelnetiaLogger.LogCriticalError(response.Result.Message, null);
                    return response;
                }
                
                // The pool is keyed by request.StorageSystemId as given, with no
                // StorageSystemManager lookup as the other methods do.
                PelnetiaObjectHandle<StorageConnection> pelnetiaObject = PoolFactory.StorageConnectionPool.GetResource(request.StorageSystemId);
                // A using block accepts a null handle and simply skips Dispose, so the null check
                // has to sit inside the block.
                using (pelnetiaObject) {
                    if ((pelnetiaObject == null)) {
                        // Thrown as NullReferenceException with a formatted message, so callers
                        // see it as a null reference failure rather than a PelnetiaException.
                        throw new NullReferenceException(string.Format(SDResources.CIFSSERV_FAILEDTOGE_219, ((request.StorageSystemId).ToString())));
                    }
                    StorageConnection connection = pelnetiaObject.Instance;

                    Command getCifsserverCommand = new Command("Get-NcCifsServer");
                    getCifsserverCommand.Parameters.Add("Controller", connection.StorageSystem);
                    IEnumerable<System.Management.Automation.PSObject> getCifsserverOutput = connection.PSInvoker.RunCommand(getCifsserverCommand, null);
                    // Exactly one row is required: zero rows and several rows both end in the
                    // PelnetiaException below.
                    if (((getCifsserverOutput == null) 
                                || (getCifsserverOutput.Count() != 1))) {
                        throw new PelnetiaException(string.Format(SDResources.CIFSSERV_FAILEDTOGE_220, request.StorageSystemId.Name));
                    }
                    // The break means only the first item is mapped, which after the count check
                    // is the only one.
                    foreach (System.Management.Automation.PSObject item in getCifsserverOutput) {
                        response = new SDGetCifsServerResponse();

                        string cifsserverName = (item.Properties["CifsServer"].Value as string);
                        string domainName = (item.Properties["Domain"].Value as string);
                        string domainWorkGroupName = (item.Properties["DomainWorkGroup"].Value as string);
                        string authStyle = (item.Properties["AuthStyle"].Value as string);
                        string defaultSite = (item.Properties["DefaultSite"].Value as string);
                        string organizationalUnit = (item.Properties["OrganizationalUnit"].Value as string);
                        // Joins server and domain with a dot, e.g. CifsServer "SRV1" and Domain
                        // "CORP.LOCAL" give "SRV1.CORP.LOCAL". A null or empty Domain leaves the
                        // bare server name.
                        if (!string.IsNullOrEmpty(domainName))
                            cifsserverName = (cifsserverName +( "." + domainName));

                        // The qualified name goes into the id, and Domain is also kept separately
                        // in its own property.
                        response.CifsServer = new SDCifsServer(new SDCifsServerId(cifsserverName));
                        response.CifsServer.AuthStyle = authStyle;
                        response.CifsServer.DefaultSite = defaultSite;
                        response.CifsServer.Domain = domainName;
                        response.CifsServer.DomainWorkGroup = domainWorkGroupName;
                        response.CifsServer.OrganizationalUnit = organizationalUnit;
                        break;
                    }
                }
            }
            finally {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }
        
        /// <summary>
        /// Reads the named shares, or all of them when none are named, and hands the cmdlet output
        /// to the response to build footprint results. Every exception is caught and turned into
        /// SDError -1 with a wrapped message, so this method returns a response instead of
        /// throwing.
        /// </summary>
        public GetCIFSShareStorageFootPrintResponse GetCIFSShareFootPrint(GetCIFSShareStorageFootPrintRequest request)
        {
            GetCIFSShareStorageFootPrintResponse response = null;
            try {
                PelnetiaLogger.LogBeginFunction();
                // Created at the top of the try so the validation returns and the catch below have
                // a response to write into. SDError starts at 0 for success.
                response = new GetCIFSShareStorageFootPrintResponse();
                response.Result.SDError = 0;
                if (((request == null) 
                            || (request.IsValid() == false))) {
                    response.Result.SDError = -1;
                    response.Result.Message = SDResources.CIFSSERV_ERRORTHEGE_226;
                    PelnetiaLogger.LogCriticalError(response.Result.Message, null);
                    return response;
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                // Resolves the request's storage system to an SDStorageSystemId. A null or invalid
                // result returns -1 before any connection is borrowed.
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystemId);
                if ((null == storageSystemId) 
                            || !storageSystemId.IsValid) {
                    response.Result.SDError = -1;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystemId);
                    PelnetiaLogger.LogCriticalError(response.Result.Message, null);
                    return response;
                }

                PelnetiaLogger.LogTrace((string.Format("Storage system id: {0}", storageSystemId.Identity)));
                
                PelnetiaLogger.LogTrace("Getting a connection from pool");
                PelnetiaObjectHandle<StorageConnection> pelnetiaObject = PoolFactory.StorageConnectionPool.GetResource(storageSystemId);
                try {
                    // Unlike the other methods, this one also rejects a handle whose Instance is
                    // null. The throw is caught by the outer catch and becomes SDError -1.
                    if (((null == pelnetiaObject) 
                                || (null == pelnetiaObject.Instance))) {
                        PelnetiaException pelnetiaException = new PelnetiaException(string.Format(SDResources.CIFSSERV_ERRORFAILE_228, request.StorageSystemId), SDResources.CIFSSERV_RESOLUTION_229);
                        PelnetiaLogger.LogCriticalError(pelnetiaException.ToString(), null);
                        throw pelnetiaException;
                    }
                    string shares = string.Empty;
                    // Joins the requested names with commas, so for example "a" and "b" give
                    // "a,b," here.
                    if (((request.CIFSShares != null) 
                                && (request.CIFSShares.Count > 0))) {
                        foreach (var item in request.CIFSShares) {
                            shares = (shares + (item + ","));
                        }
                    }
                    
                    // Drops the trailing separator, so "a,b," becomes "a,b". An empty or null list
                    // leaves the string empty.
                    shares = shares.TrimEnd(',');

                    PelnetiaLogger.LogTrace($"shares: {shares}");
                    StorageConnection connection = pelnetiaObject.Instance;

                    Command getCifsShareCommand = new Command("Get-NcCifsShare");
                    getCifsShareCommand.Parameters.Add("Controller", connection.StorageSystem);
                    // The Name parameter is added only when at least one share was requested.
                    // Otherwise the command runs with just Controller. Split turns "a,b" back into
                    // the array {"a","b"}.
                    if (!string.IsNullOrEmpty(shares)) {
                        getCifsShareCommand.Parameters.Add("Name", shares.Split(','));
                    }

                    IEnumerable<DataONTAP.C.Types.Cifs.CifsShare> getCifsShareOutput = connection.PSInvoker.RunCommand<DataONTAP.C.Types.Cifs.CifsShare>(getCifsShareCommand, null);
                    // Both the cmdlet output and the original request are passed, so the response
                    // can build its results from the two together.
                    response.GenerateGetCIFStorageFootPrintResult(getCifsShareOutput, request);
                    
                }
                finally {
                    // Runs on success and on failure, so the borrowed handle is disposed before
                    // the outer catch or the return.
                    if ((pelnetiaObject != null)) {
                        pelnetiaObject.Dispose();
                    }
                }
            }
            catch (Exception ex) {
                // response is already set here, so only its error code and message are
                // overwritten. The original exception is kept as the inner exception of the
                // PelnetiaException whose text becomes the message.
                response.Result.SDError = -1;
                PelnetiaLogger.LogError("Error: Failed to determine CIFS Storage footprint information", ex);
                PelnetiaException pelnetiaException = new PelnetiaException(SDResources.CIFSSERV_ERRORFAILE_230, ex);
                response.Result.Message = pelnetiaException.ToString();
            }
            finally {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }
        
        /// <summary>
        /// Creates a share from StorageSystem, Name and Path, which are all required. Failures come
        /// back as SDError 102, either from the thrown PelnetiaException or from a wrapped general
        /// exception.
        /// </summary>
        public ProvisionCIFSShareResponse ProvisionCIFSShare(ProvisionCIFSShareRequest request)
        {
            // Starts null and is set to a fresh response with SDError 0 at the top of the try.
            ProvisionCIFSShareResponse response = null;
            try {
                PelnetiaLogger.LogBeginFunction();
                response = new ProvisionCIFSShareResponse();
                response.Result.SDError = 0;
                if (((request == null) 
                            || ((request.CIFSShareInfo == null) 
                            || ((string.IsNullOrEmpty(request.CIFSShareInfo.StorageSystem) 
                            || (string.IsNullOrEmpty(request.CIFSShareInfo.Name) 
                            || string.IsNullOrEmpty(request.CIFSShareInfo.Path))))))) {
                    // Invalid input is thrown rather than returned, so the PelnetiaException catch
                    // below sets its SDError to 102.
                    PelnetiaException pelnetiaException = new PelnetiaException(SDResources.CIFSSERV_INVALIDINP_231, SDResources.CIFSSERV_PLEASEVERI_232);
                    PelnetiaLogger.LogError(pelnetiaException);
                    throw pelnetiaException;
                }
                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                // An unknown or invalid storage system returns 102 directly, without going through
                // the catch blocks.
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.CIFSShareInfo.StorageSystem);
                if ((null == storageSystemId) 
                            || !storageSystemId.IsValid) {
                    response.Result.SDError = 102;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.CIFSShareInfo.StorageSystem);
                    PelnetiaLogger.LogCriticalError(response.Result.Message, null);
                    return response;
                }

                PelnetiaLogger.LogTrace((string.Format("Storage system id: {0}", storageSystemId.Identity)));
                
                PelnetiaLogger.LogTrace("Getting a connection from pool");
                // A null handle is thrown as PelnetiaException, which the catch below maps to 102.
                // Any handle that was obtained is disposed in the finally.
                PelnetiaObjectHandle<StorageConnection> pelnetiaObject = PoolFactory.StorageConnectionPool.GetResource(storageSystemId);
                try {
                    if ((pelnetiaObject == null)) {
                        PelnetiaException pelnetiaException = new PelnetiaException(string.Format(SDResources.CIFSSERV_FAILEDTOGE_219, request.CIFSShareInfo.StorageSystem));
                        PelnetiaLogger.LogError(pelnetiaException);
                        throw pelnetiaException;
                    }
                    StorageConnection connection = pelnetiaObject.Instance;

                    Command addCifsShareCommand = new Command("Add-NcCifsShare");
                    addCifsShareCommand.Parameters.Add("Controller", connection.StorageSystem);
                    addCifsShareCommand.Parameters.Add("Name", request.CIFSShareInfo.Name);
                    addCifsShareCommand.Parameters.Add("Path", request.CIFSShareInfo.Path);
                    PelnetiaLogger.LogTrace($"Name: {request.CIFSShareInfo.Name}, Path: {request.CIFSShareInfo.Path}");

                    // Optional settings are added only when the caller set them, so the command
                    // carries just the values supplied. Null umasks and a null AttributeCacheTtl
                    // are left out.
                    if(request.CIFSShareInfo.FileUmask != null)
                    {
                        addCifsShareCommand.Parameters.Add("FileUmask", request.CIFSShareInfo.FileUmask);
                    }

                    if(request.CIFSShareInfo.DirUmask != null)
                    {
                        addCifsShareCommand.Parameters.Add("DirUmask", request.CIFSShareInfo.DirUmask);
                    }

                    // Property lists are passed as arrays, and an empty list is skipped the same
                    // way as a null one.
                    if(request.CIFSShareInfo.ShareProperties != null && request.CIFSShareInfo.ShareProperties.Count > 0)
                    {
                        addCifsShareCommand.Parameters.Add("ShareProperties", request.CIFSShareInfo.ShareProperties.ToArray());
                    }

                    if(request.CIFSShareInfo.SymlinkProperties != null && request.CIFSShareInfo.SymlinkProperties.Count > 0)
                    {
                        addCifsShareCommand.Parameters.Add("SymlinkProperties", request.CIFSShareInfo.SymlinkProperties.ToArray());
                    }

                    // An empty Comment is treated like a missing one and not sent.
                    if(!string.IsNullOrEmpty(request.CIFSShareInfo.Comment))
                    {
                        addCifsShareCommand.Parameters.Add("Comment", request.CIFSShareInfo.Comment);
                    }

                    if(request.CIFSShareInfo.AttributeCacheTtl != null)
                    {
                        addCifsShareCommand.Parameters.Add("AttributeCacheTtl", request.CIFSShareInfo.AttributeCacheTtl);
                    }
                    
                    // Declared outside the try so the success path after the catch can read it.
                    IEnumerable<DataONTAP.C.Types.Cifs.CifsShare> createCifsShareOutput =null;
                    try {
                        PelnetiaLogger.LogTrace("invoking command");
                        createCifsShareOutput = connection.PSInvoker.RunCommand<DataONTAP.C.Types.Cifs.CifsShare>(addCifsShareCommand, null);
                        PelnetiaLogger.LogTrace("invoking command-done");
                        // Success needs exactly one non-null share back. For a count of 0 the
                        // message is formatted with "0", and for null output it uses the
                        // CIFSSERV_NULL_234 text.
                        if (((createCifsShareOutput == null) 
                                    || ((createCifsShareOutput.Count() != 1) 
                                    || (createCifsShareOutput.ElementAt(0) == null)))) {
                            throw new PelnetiaException(string.Format(SDResources.CIFSSERV_INVALIDRES_233, ((createCifsShareOutput != null) ? createCifsShareOutput.Count().ToString() : SDResources.CIFSSERV_NULL_234)));
                        }
                    }
                    catch (Exception ex) {
                        // Every failure from the command or the output check is converted with the
                        // creation-failure context and rethrown as PelnetiaException.
                        PelnetiaException pelnetiaException = PelnetiaException.ProcessPstException(ex, SDResources.CIFSSERV_FAILEDTOCR_235);
                        PelnetiaLogger.LogError(pelnetiaException);
                        throw pelnetiaException;
                    }
                    PelnetiaLogger.LogTrace("Creation of CIFS share-successful");
                    // The check above ensures there is exactly one non-null element here.
                    CifsShare tempShare = createCifsShareOutput.ElementAt(0);
                    // The ONTAP share object is converted by GetSdCifsShare into the response's
                    // share type.
                    response.Share = tempShare.GetSdCifsShare();
                }
                finally {
                    // Disposes the handle on every path once it was obtained, including the
                    // rethrown failures above.
                    if ((pelnetiaObject != null)) {
                        pelnetiaObject.Dispose();
                    }
                }
            }
            catch (PelnetiaException pelnetiaException) {
                // The exception itself becomes the Result. SDError is then set to 102, whatever
                // value the exception carried.
                response.Result = pelnetiaException;
                response.Result.SDError = 102;
            }
            catch (System.Exception pelnetiaException) {
                // Exceptions that are not PelnetiaException are wrapped with the provisioning
                // failure text, keeping the original as the inner exception, and also end as 102.
                PelnetiaException ex = new PelnetiaException(SDResources.CIFSSERV_FAILEDTOPR_236, pelnetiaException);
                response.Result = ex;
                response.Result.SDError = 102;
            }
            finally {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }
        
        /// <summary>
        /// Deletes the share named in request.Name on request.StorageSystem and echoes those two
        /// values back in response.Share. Every failure ends as SDError 102, either returned
        /// directly for an unknown storage system or set by the catch blocks.
        /// </summary>
        public RemoveCIFSShareResponse RemoveCIFSShare(RemoveCIFSShareRequest request)
        {
            RemoveCIFSShareResponse response = null;
            try {
                PelnetiaLogger.LogBeginFunction();
                response = new RemoveCIFSShareResponse();
                response.Result.SDError = 0;
                if (((request == null) 
                            || (string.IsNullOrEmpty(request.StorageSystem) || string.IsNullOrEmpty(request.Name)))) {
                    // Bad input is thrown, not returned, so the PelnetiaException catch below is
                    // what sets 102.
                    PelnetiaException pelnetiaException = new PelnetiaException(SDResources.CIFSSERVDEL_INVALIDINP, SDResources.CIFSSERV_PLEASEVERI_232);
                    PelnetiaLogger.LogError(pelnetiaException);
                    throw pelnetiaException;
                }
                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(request.StorageSystem);
                if ((null == storageSystemId) 
                            || !storageSystemId.IsValid) {
                    response.Result.SDError = 102;
                    response.Result.Message = string.Format(SDResources.CIFSSERV_ERRORTHECR_227, request.StorageSystem);
                    PelnetiaLogger.LogCriticalError(response.Result.Message, null);
                    return response;
                }

                PelnetiaLogger.LogTrace((string.Format("Storage system id: {0}", storageSystemId.Identity)));
                
                PelnetiaLogger.LogTrace("Getting a connection from pool");
                PelnetiaObjectHandle<StorageConnection> pelnetiaObject = PoolFactory.StorageConnectionPool.GetResource(storageSystemId);
                try {
                    if ((pelnetiaObject == null)) {
                        PelnetiaException pelnetiaException = new PelnetiaException(string.Format(SDResources.CIFSSERV_FAILEDTOGE_219, request.StorageSystem));
                        PelnetiaLogger.LogError(pelnetiaException);
                        throw pelnetiaException;
                    }
                    StorageConnection connection = pelnetiaObject.Instance;

                    Command removeCifsShareCommand = new Command("Remove-NcCifsShare");
                    removeCifsShareCommand.Parameters.Add("Controller", connection.StorageSystem);
                    removeCifsShareCommand.Parameters.Add("Name", request.Name);
                    // Passing false to Confirm stops PowerShell from prompting for confirmation
                    // before the removal.
                    removeCifsShareCommand.Parameters.Add("Confirm", false);

                    IEnumerable<DataONTAP.C.Types.Cifs.CifsShare> removeCifsShareOutput=null;
                    try {
                        PelnetiaLogger.LogTrace("invoking command");
                        removeCifsShareOutput = connection.PSInvoker.RunCommand<DataONTAP.C.Types.Cifs.CifsShare>(removeCifsShareCommand, null);
                        PelnetiaLogger.LogTrace("invoking command-done");
                        // Only null output counts as failure, so any returned count, including
                        // zero, is taken as a successful removal.
                        if ((removeCifsShareOutput == null)) {
                            throw new PelnetiaException(string.Format(SDResources.CIFSREM_INVALIDRES));
                        }
                    }
                    catch (Exception ex) {
                        // Errors from the command and from the null check are converted with the
                        // removal-failure context and rethrown to the outer catch.
                        PelnetiaException pelnetiaException = PelnetiaException.ProcessPstException(ex, SDResources.CIFSSERV_FAILEDTOREM);
                        PelnetiaLogger.LogError(pelnetiaException);
                        throw pelnetiaException;
                    }
                    PelnetiaLogger.LogTrace("Removal of CIFS share-successful");
                    // The returned share is built from the request values, not from the cmdlet
                    // output, and ResourceName holds the storage system name.
                    response.Share = new SDCIFSShare();
                    response.Share.ShareName = request.Name;
                    response.Share.ResourceName = request.StorageSystem;
                }
                finally {
                    if ((pelnetiaObject != null)) {
                        pelnetiaObject.Dispose();
                    }
                }
            }
            catch (PelnetiaException pelnetiaException) {
                // Mirrors the provisioning method: the exception becomes the Result, and its
                // SDError is forced to 102.
                response.Result = pelnetiaException;
                response.Result.SDError = 102;
            }
            catch (System.Exception pelnetiaException) {
                // Any other exception is wrapped with the removal-failure text and also reported
                // as 102.
                PelnetiaException ex = new PelnetiaException(SDResources.CIFSSERV_FAILEDTOREM, pelnetiaException);
                response.Result = ex;
                response.Result.SDError = 102;
            }
            finally {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }
    }
}
