/*
 * Converts host resources, which must be host file systems or CIFS shares, into storage
 * footprints, and answers file system discovery requests on top of that conversion. Initialize
 * sets up the storage system manager once per process and, if at least one storage system is
 * registered, the CIFS server cache. GetStorageFootprint calls Initialize before each conversion.
 * It then checks the resource set, gets a converter from HostToStorageConverterFactory and returns
 * the converter's map. SDDiscoveryFileSystemListInfo checks the requested UNC paths, turns them
 * into shares, gets their footprint and passes the map to DiscoveryHelper to build the reply; any
 * exception becomes an error response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SnapDrive.Pelnetia.Core
{
    using SnapDrive.Pelnetia.Common.Configuration;
    using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
    using  SnapDrive.Pelnetia.Common.Logging;
    using  SnapDrive.Pelnetia.Core.Storage;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Proxy;
    using SnapDrive.Resources;

    /// <summary>
    /// Static class for translating host resources to storage footprints
    /// </summary>
    public static class HostToStorageConverter
    {
        /// <summary>
        /// Set only after setup succeeds. It is read both outside and inside the lock, so later
        /// calls skip the lock.
        /// </summary>
        private static bool isInitialized = false;
        /// <summary>
        /// Makes the first setup run on one thread at a time.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// initialize cif server cache and storage connections
        /// </summary>
        public static void Initialize()
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                if (!isInitialized)
                {
                    lock (lockObject)
                    {
                        // Checked again under the lock because another thread may have finished
                        // setup while this one was waiting.
                        if (!isInitialized)
                        {
                            StorageSystemManager.Initialize();

                            if (StorageSystemManager.StorageSystems == null || StorageSystemManager.StorageSystems.Count() <= 0)
                            {
                                PelnetiaLogger.LogTrace("INFO: StorageSystem manager does not have any registered storage system connections!");
                                // Returning here leaves isInitialized false, so each later call
                                // runs StorageSystemManager.Initialize again until a storage
                                // system is registered. Until then CifsServerCache is never
                                // initialized.
                                return;
                            }

                            // Initialize CifsServerCache with the registered storage connections
                            CifsServerCache.Initialize(StorageSystemManager.StorageSystems);

                            isInitialized = true;
                        }
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets the storage footprint
        /// </summary>
        /// <param name="hostResources"></param>
        /// <param name="getFlexCloneLevel"></param>
        /// <returns></returns>
        public static Dictionary<SDStorageResource, SDStorageObjectGraph> GetStorageFootprint(IEnumerable<SDStorageResource> hostResources, bool getFlexCloneLevel = false)
        {
            PelnetiaLogger.LogBeginFunction();
            
           
            
            try
            {
               

                
                
                // A null input returns null without running Initialize. The validation failures
                // below throw instead.
                if (hostResources == null)
                {
                    return null;
                }
                
                // Runs before validation, so even a request that is about to be rejected can
                // trigger first-time setup.
                Initialize();

                // Groups the lowercased type names. More than one group means mixed types: one
                // HOST_FILE_SYSTEM and one CIFS_SHARE make two groups and throw.
                var isMultipleResourceTransaction = from resource in hostResources
                                                    select resource.ResourceType.ToString().ToLower() into resource
                                                    group resource by resource;

                if (isMultipleResourceTransaction != null && isMultipleResourceTransaction.Count() > 1)
                {
                    throw new PelnetiaException(string.Format(SDResources.HOSTTOST_FOUNDMULTI_375));
                }

                // Only file system and CIFS share resources are supported
                if (hostResources.Select(resource => resource).Where(resource => resource.ResourceType != ResourceType.CIFS_SHARE && resource.ResourceType != ResourceType.HOST_FILE_SYSTEM).Count() > 0)
                {
                    // Mixed types are already rejected above, so this is reached only when every
                    // resource shares one type other than the two supported ones.
                    throw new PelnetiaException(SDResources.HOSTTOST_CURRENTVER_376);
                }

                // Group by and throw exception on duplicate resource names
                var duplicateResourceNames = from resource in hostResources
                                             select resource.ResourceName into resource
                                             group resource by resource;

                // Names are compared with the default case-sensitive comparer. \\srv\a and \\SRV\a
                // are therefore not duplicates, while two entries named \\srv\a form a group of
                // two and throw. Two null names also form one group, so they are reported as
                // duplicates.
                if (duplicateResourceNames != null)
                {
                    if (duplicateResourceNames.Where(group => group.Count() != 1).Count() > 0)
                    {
                        throw new PelnetiaException(string.Format(SDResources.HOSTTOST_DUPLICATER_377));
                    }
                }

                // Check for null resource names
                if (hostResources.Where(resource => string.IsNullOrEmpty(resource.ResourceName)).Count() > 0)
                {
                    // Reached when a single resource has a null or empty name, since repeated null
                    // names were already rejected as duplicates.
                    throw new PelnetiaException(SDResources.HOSTTOST_RESOURCESW_378);
                }

                // An empty but non-null hostResources passes every check above, and this call then
                // returns no converter, so null is returned.
                IHostToStorageConverter converter = HostToStorageConverterFactory.GetConverter(hostResources);
                
                if (converter == null)
                {
                    PelnetiaLogger.LogError("Could not find host to storage converter");
                    return null;
                }
                     return converter.Convert(hostResources, getFlexCloneLevel);
            }
            catch (Exception ex)
            {
                // Lists each input resource through its ToString. The same text goes into both the
                // event log entry and the error trace.
                StringBuilder hostResourcesLog = new StringBuilder();
                hostResourcesLog.Append("HostResources =>");
                if (hostResources != null)
                {
                    foreach (var hostResource in hostResources)
                    {
                        hostResourcesLog.AppendFormat(SDResources.HOSTTOST_RNRESOURCE_379, hostResource.ToString());
                    }
                }
                else
                {
                    hostResourcesLog.Append(SDResources.HOSTTOST_EMPTYCOLLE_380.ToString());
                }

                // The event is logged under ConvertToStorageFailed with two strings: -1 and the
                // resource listing.
                PelnetiaLogger.LogEvent(System.Diagnostics.EventLogEntryType.Error
                                  , (ushort)PelnetiaCategories.RequestManager
                                  , (uint)PelnetiaEventIds.ConvertToStorageFailed
                                  , new string[] { "-1", hostResourcesLog.ToString() });


                PelnetiaLogger.LogError(string.Format("Caught an exception while processing host resources : {0}", hostResourcesLog.ToString()), ex);
                // All failures leave here as PelnetiaException, including the validation exceptions
                // thrown above, which get wrapped once more.
                throw new PelnetiaException(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Given the host resources retrieves the details discovery details for the file system
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static SDDiscoveryFileSystemListInfoResponse SDDiscoveryFileSystemListInfo(SDDiscoveryFileSystemListInfoRequest request)
        {
            PelnetiaLogger.LogBeginFunction();            
            // Created before the try so the early returns can set error fields on this object. The
            // success path replaces it with the result of GenerateResponse.
            SDDiscoveryFileSystemListInfoResponse response = new SDDiscoveryFileSystemListInfoResponse();
            response.Message = new SDMessage();
            response.Message.SDError = SDError.SD_NO_ERROR;
        
            try
            {
                // A null request, a null name list or an empty list gives SD_INVALID_PARAMETER
                // without throwing.
                if (request == null || request.FileSystemNames == null 
                    || request.FileSystemNames.Count() <= 0 )
                {
                    PelnetiaLogger.LogError("Error: Invalid input specified for SDDiscoveryFileSystemListInfo request");
                    response.Message.Message = SDResources.HOSTTOST_ERRORINVAL_381;
                    response.Message.SDError = SDError.SD_INVALID_PARAMETER;
                    return response;
                }


                // A false result from CheckIfUncPaths is treated as invalid input and answered the
                // same way as a missing list.
                bool invalidPath = CifsShareUtils.CheckIfUncPaths(request.FileSystemNames);
                if (invalidPath == false)
                {
                    PelnetiaLogger.LogError("Error: Invalid input specified for SDDiscoveryFileSystemListInfo request");
                    response.Message.Message = SDResources.HOSTTOST_ERRORINVAL_381;
                    response.Message.SDError = SDError.SD_INVALID_PARAMETER;
                    return response;
                }
               
                PelnetiaLogger.LogTrace("Getting shares ..");
                IEnumerable<SDStorageResource> resources =   CifsShareUtils.GetShares(request.FileSystemNames);

                PelnetiaLogger.LogTrace("Getting storage footprint ..");
                // A null or empty share list makes GetStorageFootprint return null, which lands in
                // the SD_ERROR branch below rather than raising an exception.
                Dictionary<SDStorageResource, SDStorageObjectGraph> results = HostToStorageConverter.GetStorageFootprint(resources);
                if (results == null || results.Count <= 0)
                {
                    PelnetiaLogger.LogError("Error: Storage layout could not be determined for the specified paths");
                    response.Message.Message = SDResources.HOSTTOST_ERRORSTORA_382;
                    response.Message.SDError = SDError.SD_ERROR;
                    return response;
                }

                PelnetiaLogger.LogTrace("Generating response");
                // The requested names, not the resolved shares, decide the entries, so each
                // requested path gets its own entry even when its lookup found no footprint.
                response = DiscoveryHelper.GenerateResponse(results, request.FileSystemNames);
                return response;
            }
            catch (Exception ex)
            {
                // Any exception, including the PelnetiaException thrown by GetStorageFootprint,
                // becomes an error response here and is not rethrown.
                response = DiscoveryHelper.GenerateErrorResponse(ex);
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


       
    }
}
