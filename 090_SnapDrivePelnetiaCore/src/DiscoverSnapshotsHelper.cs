using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;
using MsgString = SnapDrive.Resources.SDResources;
using SnapDrive.Pelnetia.Common.Logging;
using System.Management.Automation.Runspaces;
using System.Management.Automation;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Static helper that turns a discover-snapshots request into one task input per storage
    /// system. Failures are written to the response message rather than thrown, so callers must
    /// check response.Message.SDError as well as the returned map.
    /// </summary>
    public static class DiscoverSnapshotsHelper
    {
        #region static methods

        #region create task map

        /// <summary>
        /// Creates task input map.
        /// </summary>
        /// <param name="request">Request object.</param>
        /// <param name="response">response object.</param>
        /// <returns>task input map.</returns>
        public static Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> CreateDiscoverSnapshotsTaskMap(SDDiscoverSnapshotsRequest request, SDDiscoverSnapshotsResponse response)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                Dictionary<string, SDStorageSystemId> storageSystemIdMap = new Dictionary<string, SDStorageSystemId>();
                //Create the map
                Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> primaryTaskMap = CreatePrimaryDiscoverSnapshotsTaskMap(request, response, storageSystemIdMap);

                //See if we need secondary storage information
                if (IsDiscoverSecondarySnapshots(request))
                {
                    //These will be the snapshots on mirrors
                    Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> secondaryTaskMap = null;

                    // The secondary map is built from the volumes already present in the primary
                    // map, so the primary map must be complete before this call. Mirror errors are
                    // reported, but the returned secondary map is still used.
                    SDMessage secondaryResponse = CreateSecondarySnapshotsTaskMap(primaryTaskMap, storageSystemIdMap, out secondaryTaskMap, request.SecondarySnapshotFilter);

                    // An error is copied only when it has both a non-zero code and a message. A
                    // non-zero code with an empty message is dropped here, so the response keeps
                    // its earlier code.
                    if (null != secondaryResponse && 0 != secondaryResponse.SDError && !string.IsNullOrEmpty(secondaryResponse.Message))
                    {
                        // A later error code overwrites an earlier one, while messages accumulate
                        // on separate lines.
                        response.Message.SDError = secondaryResponse.SDError;

                        if (!string.IsNullOrEmpty(response.Message.Message))
                        {
                            response.Message.Message += Environment.NewLine;
                        }

                        response.Message.Message += secondaryResponse.Message;
                    }

                    //See if we are only looking for secondary
                    if (IsDiscoverAllSnapshots(request))
                    {
                        //Fill primary task map with secondary secondary items where necessary.
                        MergeDiscoverSnapshotsTaskMap(primaryTaskMap, secondaryTaskMap);
                    }
                    else
                    {
                        //Use the secondary map as the primary one
                        primaryTaskMap.Clear();
                        // With IsGetAllSnapshots explicitly false, only mirror destinations are
                        // searched. If no mirror relationship qualifies, the result is an empty
                        // map, not the primary map.
                        primaryTaskMap = secondaryTaskMap;
                    }
                }

                return primaryTaskMap;
            }
            catch (Exception ex)
            {
                // Any unexpected failure returns null instead of a map, so callers must handle a
                // null result alongside the error code.
                response.Message.SDError = PelnetiaConstants.SDAPI_UNKNOWN_ERROR;
                if (!String.IsNullOrEmpty(response.Message.Message))
                {
                    response.Message.Message += Environment.NewLine;
                }
                response.Message.Message += string.Format("{0}{1}{2}", MsgString.SNAPSHOT_INVALIDSNA_444, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));

                return null;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Creates map of storage system to object.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="response">Response.</param>
        /// <param name="storageSystemIdMap">Storage system id map.</param>
        /// <returns>Task input map.</returns>
        private static Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> CreatePrimaryDiscoverSnapshotsTaskMap(SDDiscoverSnapshotsRequest request, SDDiscoverSnapshotsResponse response, Dictionary<string, SDStorageSystemId> storageSystemIdMap)
        {
            PelnetiaLogger.LogBeginFunction();
            // Keyed by storage system id. Each value collects the volumes, snapshot names, version
            // uuids and access points for that system, so one task runs per system.
            Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> primaryTaskMap = new Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput>();

            StorageSystemResourceGraphInfo indexedGraphInfo = null;

            IEnumerable<SDStorageResource> requestAccessPoints;
            try
            {
                // This is a deferred query over request.Snapshots. Count() and the graph lookup
                // each enumerate it again, and a null Snapshots list throws here and is reported
                // through the catch.
                requestAccessPoints = request.Snapshots.Where(snapshot => snapshot.AccessPoint != null).Select(snapshot => snapshot.AccessPoint);
                if (null != requestAccessPoints && requestAccessPoints.Count() > 0)
                {
                    // One graph is built for all access points together, so the resource graph is
                    // queried once rather than once per snapshot.
                    indexedGraphInfo = StorageGraphFromAccesspoints(requestAccessPoints);
                }
            }
            catch (Exception ex)
            {
                // A graph failure is recorded but not rethrown. indexedGraphInfo stays null, and
                // every snapshot with an access point is then skipped in the loop below.
                response.Message.SDError = PelnetiaConstants.SDAPI_UNKNOWN_ERROR;
                if (!String.IsNullOrEmpty(response.Message.Message))
                {
                    response.Message.Message += Environment.NewLine;
                }
                response.Message.Message += string.Format("{0}{1}{2}", MsgString.SNAPSHOT_INVALIDSNA_444, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));
            }

            // Each snapshot is processed in its own try block, so one bad entry adds an error line
            // and the remaining snapshots are still mapped.
            foreach (SnapshotLocator snapshotInfo in request.Snapshots)
            {
                try
                {
                    string storageSystemName;
                    List<string> volumeNames;
                    SDStorageSystemId StorageSystemIdKey;
                    string volumeName;
                    PelnetiaException pelnetiaEx;

                    // Creates the object representation of the storage graph for the access path of
                    // the snapshot
                    if (snapshotInfo.AccessPoint != null)
                    {
                        if (null == indexedGraphInfo)
                        {
                            // The graph failure was already reported above, so the snapshot is
                            // skipped silently instead of adding a second error for each entry.
                            continue;
                        }
                        StorageNameVolumeFromGraph(indexedGraphInfo, snapshotInfo.AccessPoint, out storageSystemName, out volumeNames);

                        StorageSystemIdKey = StorageSystemIdFromName(storageSystemName, storageSystemIdMap); 
                        // Only the first volume found for the access point is recorded, even when
                        // the access point spans several volumes.
                        volumeName = volumeNames.FirstOrDefault();                           

                        // Updates the task input per storage system
                        UpdateDiscoverSnapshotsTaskMap(primaryTaskMap, StorageSystemIdKey, storageSystemName, volumeName, snapshotInfo.AccessPoint, snapshotInfo.SnapshotName, snapshotInfo.VersionUuid);
                    }
                    // snapshots were imported and hence there is no lun to create the hierarchy. 
                    // So only the snapshot and storage volume informations are considered here.
                    else
                    {
                        // Imported snapshots need both names. If either is null or empty, the
                        // snapshot cannot be placed and is reported as an error.
                        if ((false == string.IsNullOrEmpty(snapshotInfo.StorageSystemName)) && (false == string.IsNullOrEmpty(snapshotInfo.StorageVolumeName)))
                        {
                            StorageSystemIdKey = StorageSystemIdFromName(snapshotInfo.StorageSystemName, storageSystemIdMap);
                            // Updates the task input per storage system
                            UpdateDiscoverSnapshotsTaskMap(primaryTaskMap, StorageSystemIdKey, snapshotInfo.StorageSystemName, snapshotInfo.StorageVolumeName, snapshotInfo.AccessPoint, snapshotInfo.SnapshotName, snapshotInfo.VersionUuid);
                        }
                        else
                        {
                            // Both AccessPoint and Name is NULL
                            pelnetiaEx = new PelnetiaException(MsgString.SNAPSHOT_ERRORTHESN_272);
                            PelnetiaLogger.LogError(pelnetiaEx);
                            throw pelnetiaEx;
                        }
                    }

                }
                catch (Exception ex)
                {
                    response.Message.SDError = PelnetiaConstants.SDAPI_UNKNOWN_ERROR;
                    if (!String.IsNullOrEmpty(response.Message.Message))
                    {
                        response.Message.Message += Environment.NewLine;
                    }
                    response.Message.Message += string.Format("{0}{1}{2}", MsgString.SNAPSHOT_INVALIDSNA_444, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));
                }
                finally
                {
                    // This runs once for every snapshot, so end-of-function is logged repeatedly
                    // for a single begin.
                    PelnetiaLogger.LogEndFunction();
                }
            }

            return primaryTaskMap;
        }

        /// <summary>
        /// Creates Secondary snapshot map.
        /// </summary>
        /// <param name="primaryTaskMap">Primary task map.</param>
        /// <param name="storageSystemIdMap">Storage system id map to storage object.</param>
        /// <param name="secondaryTaskMap">Secondary task map.</param>
        /// <param name="Filter">Filter, null is no filter.</param>
        /// <returns>Response message.</returns>
        private static SDMessage CreateSecondarySnapshotsTaskMap(Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> primaryTaskMap, Dictionary<string, SDStorageSystemId> storageSystemIdMap, out Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> secondaryTaskMap, string Filter)
        {
            PelnetiaLogger.LogBeginFunction();

            //Prepare secondary task map
            secondaryTaskMap = new Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput>();

            // Starts as success with an empty text, so callers can test for non-zero SDError and a
            // non-empty Message to detect failure.
            SDMessage message = new SDMessage();
            message.SDError = PelnetiaConstants.SDAPI_SUCCESS;
            message.Message = string.Empty;

            try
            {
                SDSnapmirrorGetStatusRequest request;
                List<StorageVolume> storageVolumeResources;
                SDSnapmirrorGetStatusResponse response;
                SDMessage lastMessage;
                string errorMessage;
                try
                {
                    request = new SDSnapmirrorGetStatusRequest();

                    storageVolumeResources = CreateStorageVolumeResourcesFromMap(primaryTaskMap);
                    // An empty primary map, for example when every snapshot failed, means there is
                    // nothing to ask mirror status for. Success is returned with an empty
                    // secondary map.
                    if (null == storageVolumeResources || storageVolumeResources.Count() <= 0)
                    {
                        PelnetiaLogger.LogTrace("No storage-volume list, cannot look for secondary storage!");
                        PelnetiaLogger.LogEndFunction();
                        // LogEndFunction is also called by the outer finally, so this path logs
                        // the end twice.
                        return message;
                    }

                    request.StorageVolumes = storageVolumeResources.ToArray();
                    request.Filter = Filter;

                    //Get the mirror status, if it is available
                    response = ReplicationManager.SDSnapmirrorGetStatus(request);
                    if (response.Message.SDError == PelnetiaConstants.SDAPI_SUCCESS && null != response.StorageVolumeSnapMirrorStatus)
                    {
                        foreach (StorageSystemVolumeSnapMirrorStatus volumeStatus in response.StorageVolumeSnapMirrorStatus)
                        {
                            if (null != volumeStatus && null != volumeStatus.SnapMirrorRelationshipStatus)
                            {
                                foreach (SnapMirrorRelationshipStatus relationshipStatus in volumeStatus.SnapMirrorRelationshipStatus)
                                {
                                    // Relationships that fail IsValid are skipped before their
                                    // source and destination locations are read below.
                                    if (false == relationshipStatus.IsValid())
                                    {
                                        PelnetiaLogger.LogTrace("Invalid mirror status!");
                                        continue;
                                    }

                                    // Each relationship adds at most one destination volume to
                                    // secondaryTaskMap. A failure in one relationship is captured
                                    // in lastMessage and the loop carries on.
                                    lastMessage = ProcessSnapMirrorRelationship(primaryTaskMap, secondaryTaskMap, storageSystemIdMap, relationshipStatus);                                    

                                    if (null != lastMessage && 0 != lastMessage.SDError && !String.IsNullOrEmpty(lastMessage.Message))
                                    {
                                        message.SDError = lastMessage.SDError;
                                        // The whole SDMessage object is appended here, so the text
                                        // comes from its string conversion, not from
                                        // lastMessage.Message.
                                        message.Message += lastMessage;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A failed status call sets only the error code and leaves Message empty.
                        // The caller then ignores it, because it requires a non-empty message.
                        message.SDError = response.Message.SDError;
                    }

                    request.StorageVolumes = null;
                    storageVolumeResources.Clear();

                }
                catch (Exception ex)
                {
                    message.SDError = PelnetiaConstants.SDAPI_UNKNOWN_ERROR;
                    errorMessage = string.Format("{0}{1}{2}", MsgString.ENUMERATION_SNAPMIRROR_RELATIONSHIP_FAILED, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));
                    message.Message += errorMessage;
                    PelnetiaLogger.LogError(message.Message);

                }

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return message;
        }

        /// <summary>
        /// Process snapmirror relationship.
        /// </summary>
        /// <param name="primaryTaskMap">Primary task map.</param>
        /// <param name="secondaryTaskMap">Secondary task map.</param>
        /// <param name="storageSystemIdMap">Storage system id map.</param>
        /// <param name="mirror">Snapmirror relationship object.</param>
        /// <returns>Response message.</returns>
        private static SDMessage ProcessSnapMirrorRelationship(
            Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> primaryTaskMap, 
            Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> secondaryTaskMap, 
            Dictionary<string, SDStorageSystemId> storageSystemIdMap,
            SnapMirrorRelationshipStatus mirror)
        {
            PelnetiaLogger.LogBeginFunction();
            SDMessage lastMessage = new SDMessage();
            lastMessage.SDError = PelnetiaConstants.SDAPI_SUCCESS;
            lastMessage.Message = string.Empty;

            try
            {
                SDStorageResource volResource;
                List<string> snapshotNames;
                List<string> snapshotVersionUuids;
                bool isFoundSourceLocation;

                // The destination system id is resolved and cached in storageSystemIdMap. An
                // unknown name throws and is reported as a relationship failure.
                SDStorageSystemId StorageSystemIdKey = StorageSystemIdFromName(mirror.SnapMirrorRelationship.DestinationStorageLocation.StorageSystemName, storageSystemIdMap);                               

                //Check to see if these volumes are already in our remote discovery result, if so, do not store them again.
                //  This also happens when a disk is present in source storage system and its updated copy exist as a closed snapshot
                //  on destination storage system, then the closed snapshot will not be shown again as this information is already
                //  present as source storage system will have filespec and/or Private information.
                if (IsExcludeSecondaryStorageSystem(primaryTaskMap, StorageSystemIdKey, mirror.SnapMirrorRelationship.DestinationStorageLocation.StorageVolumeName))
                {
                    PelnetiaLogger.LogTrace(string.Format("Excluding dest storage system {0} Volume {1} since it is in primary task map!",
                        mirror.SnapMirrorRelationship.DestinationStorageLocation.StorageSystemName,
                        mirror.SnapMirrorRelationship.DestinationStorageLocation.StorageVolumeName));
                    return lastMessage;
                }

                volResource = null;
                snapshotNames = null;
                snapshotVersionUuids = null;
                // When the source is not in the primary map, the outputs stay null and the
                // destination is still added. It then carries no snapshot names and no access
                // point.
                isFoundSourceLocation = GetSourceStorageSystemSearchInfo(primaryTaskMap, storageSystemIdMap, mirror.SnapMirrorRelationship.SourceStorageLocation.StorageSystemName, mirror.SnapMirrorRelationship.SourceStorageLocation.StorageVolumeName, out volResource, out snapshotNames, out snapshotVersionUuids);
                if (isFoundSourceLocation)
                {
                    PelnetiaLogger.LogTrace(string.Format("Found source storage system {0} snapshot search info!", mirror.SnapMirrorRelationship.SourceStorageLocation.StorageSystemName));
                }
                else
                {
                    PelnetiaLogger.LogTrace(string.Format("Could not find source storage system {0} snapshot search info!", mirror.SnapMirrorRelationship.SourceStorageLocation.StorageSystemName));
                }

                // The access point found on the source volume is recorded as the secondary access
                // point of the destination volume. This links each mirror copy back to the primary
                // path it reflects.
                UpdateDiscoverSnapshotsSecondaryTaskMap(secondaryTaskMap, StorageSystemIdKey, mirror.SnapMirrorRelationship.DestinationStorageLocation.StorageSystemName, mirror.SnapMirrorRelationship.DestinationStorageLocation.StorageVolumeName, volResource, snapshotNames, snapshotVersionUuids);
            }
            catch (Exception ex)
            {
                lastMessage.SDError = PelnetiaConstants.SDAPI_UNKNOWN_ERROR;
                lastMessage.Message = string.Format("{0}{1}{2}", MsgString.ENUMERATION_SNAPMIRROR_RELATIONSHIP_FAILED, Environment.NewLine, PelnetiaException.GetErrorDescription(ex));
                PelnetiaLogger.LogError(lastMessage.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return lastMessage;
        }
        /// <summary>
        /// Determines if we should exclude the secondary storage volume since it is also included in our primary storage volumes
        /// </summary>
        /// <param name="map">Primary task map.</param>
        /// <param name="StorageSystemIdKey">Storage system key.</param>
        /// <param name="volumeName">Volume name being checked.</param>
        /// <returns>True - exclude volume, False - Do not exclude volume.</returns>
        private static bool IsExcludeSecondaryStorageSystem(Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> map, SDStorageSystemId StorageSystemIdKey, string volumeName)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
	            //See if our key is in the map, if not there is nothing to search.
                if (map.ContainsKey(StorageSystemIdKey))
                {
                    DiscoverSnapshotsTaskInput input = map[StorageSystemIdKey];
                    if (null == input)
                    {
                        return false;
                    }

                    if (input.VolumeNames.Contains(volumeName))
                    {
                        return true;
                    }
                }

                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets search info for source storage system (primary task map).
        /// </summary>
        /// <param name="map">Primary task map.</param>
        /// <param name="storageSystemIdMap">Source storage system map.</param>
        /// <param name="storageSystemName">storage system name.</param>
        /// <param name="volume">Volume name.</param>
        /// <param name="accessPoint">AccessPoint for secondary storage system.</param>
        /// <param name="snapshotNames">Snapshot names on primary system.</param>
        /// <param name="snapshotVersions">Snapshot uuids names on primary system.</param>
        /// <returns>True - Search info in primary task map, False - search info not in primary task map.</returns>
        private static bool GetSourceStorageSystemSearchInfo(Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> map, Dictionary<string, SDStorageSystemId> storageSystemIdMap, string storageSystemName, string volume, out SDStorageResource accessPoint, out List<string> snapshotNames, out List<string> snapshotVersions)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                accessPoint = null;
                snapshotNames = null;
                snapshotVersions = null;

                if ((null == map) || string.IsNullOrEmpty(storageSystemName) || string.IsNullOrEmpty(volume))
                {
                    return false;
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");
                // StorageSystemIdFromName throws on an unresolvable name instead of returning
                // null, so the null/IsValid branch below handles only odd results from the cached
                // map.
                SDStorageSystemId StorageSystemIdKey = StorageSystemIdFromName(storageSystemName, storageSystemIdMap);                                               
                //See if our key is in the map, if not there is nothing to search.
                if ((null == StorageSystemIdKey) || !StorageSystemIdKey.IsValid)
                {
                    string message = string.Format(MsgString.CIFSSERV_ERRORTHECR_227, storageSystemName);
                    PelnetiaLogger.LogError(message);
                    return false;
                }
                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", StorageSystemIdKey.Identity));

                //See if our key is in the map, if not there is nothing to search.
                if (map.ContainsKey(StorageSystemIdKey))
                {
                    DiscoverSnapshotsTaskInput input = map[StorageSystemIdKey];
                    if (null == input)
                    {
                        return false;
                    }

                    //Set the snapshot search names
                    snapshotNames = input.SnapshotNames;
                    snapshotVersions = input.SnapshotVersionUuids;

                    //Look for the accesspoint that has the volume name we we are interested in
                    if (null != input.AccessPointMap && input.AccessPointMap.Count() > 0)
                    {
                        foreach (KeyValuePair<SDStorageResource, string> pair in input.AccessPointMap)
                        {
                            // Volume names are compared with ordinal, case-sensitive string
                            // equality. The first access point whose volume matches wins.
                            if (volume == pair.Value)
                            {
                                accessPoint = pair.Key;
                                break;
                            }
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets index graph info from list of access points.
        /// </summary>
        /// <param name="accessPoints">Access points to use to determine the graphs.</param>
        /// <returns>Indexed graph info.</returns>
        private static StorageSystemResourceGraphInfo StorageGraphFromAccesspoints(IEnumerable<SDStorageResource> accessPoints)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                StorageSystemResourceGraphInfo indexGraphInfo = null;

                // Gets the storage graph for all the storage systems
                if (null == accessPoints || accessPoints.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("Cannot get storage graph, no accesspoints!");
                    return indexGraphInfo;
                }

                // Duplicate access points, when several snapshots share a path, are removed before
                // the graph lookup. Distinct uses the resource's own equality.
                IEnumerable<SDStorageResource> accessPointList = accessPoints.Distinct();

                indexGraphInfo = ResourceGraphHelper.GetStorageSystemIndexedGraph(accessPointList);
                if (null == indexGraphInfo || null == indexGraphInfo.StorageSystemResourceGraph || indexGraphInfo.StorageSystemResourceGraph.Count <= 0)
                {
                    PelnetiaException ex = new PelnetiaException(MsgString.RESOURCE_FAILEDTODE_424);
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }

                return indexGraphInfo;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets storage name and volumes from indexed information.
        /// </summary>
        /// <param name="indexedGraphInfo">indexed information.</param>
        /// <param name="accessPoint">Access point to use to determine storage name and volumes.</param>
        /// <param name="storageSystemName">Storage system name.</param>
        /// <param name="volumeNames">List of volume names.</param>
        private static void StorageNameVolumeFromGraph(StorageSystemResourceGraphInfo indexedGraphInfo, SDStorageResource accessPoint, out string storageSystemName, out List<string> volumeNames)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                storageSystemName = String.Empty;
                volumeNames = new List<string>();

                if (null == accessPoint)
                {
                    string entity = "?";
                    PelnetiaException pelnetiaEx = new PelnetiaException(string.Format(MsgString.SNAPSHOT_STORAGELAY_447, entity));
                    PelnetiaLogger.LogError(pelnetiaEx);
                    throw pelnetiaEx;
                }

                if (null == indexedGraphInfo || null == indexedGraphInfo.StorageSystemResourceGraph)
                {
                    PelnetiaException ex = new PelnetiaException(MsgString.RESOURCE_FAILEDTODE_424);
                    PelnetiaLogger.LogError(ex);
                    throw ex;
                }
                IEnumerable<KeyValuePair<SDStorageResource, SDStorageObjectGraph>> objectmap;
                IEnumerable<SDStorageObjectGraph> objects;

                // Retrieves the storage-system and volume names for the specified storage
                // directory path
                foreach (KeyValuePair<string, ResourceGraphInfo> resourceGraphPair in indexedGraphInfo.StorageSystemResourceGraph)
                {
                    string name = resourceGraphPair.Key;
                    ResourceGraphInfo graphInfo = resourceGraphPair.Value;
                    // Get the storage object graph corresponding to this access point
                    if (null != graphInfo && null != graphInfo.ResourceGraph && null != graphInfo.ResourceGraph.Keys)
                    {
                        objectmap = from info in graphInfo.ResourceGraph
                                    select info;
                        objects = from info in objectmap
                                  where info.Key.ResourceName.ToLower() == accessPoint.ResourceName.ToLower()
                                  select info.Value;

                        // Gets the storage system and volume names                        
                        if (null != objects && objects.Count() > 0)
                        {
                            // Only the first matching object graph is used. If it has no volumes,
                            // the search moves on to the next storage system.
                            IEnumerable<SDStorageVolume> volumes = objects.FirstOrDefault().GetStorageVolumes();
                            if (null != volumes)
                            {
                                IEnumerable<string> stringVolumes = from item in volumes
                                                                    select item.Name;
                                volumeNames = stringVolumes.ToList();
                                storageSystemName = name;
                                break;
                            }
                        }
                    }
                }

                // Throws an exception when no storage-system or no volume names were found
                // in the storage graph of the snapshot accesspath
                if (string.IsNullOrEmpty(storageSystemName) || null == volumeNames || volumeNames.Count() <= 0)
                {
                    PelnetiaException pelnetiaEx = new PelnetiaException(string.Format(MsgString.SNAPSHOT_NOSTORAGEV_448, accessPoint.ToString()));
                    PelnetiaLogger.LogError(pelnetiaEx);
                    throw pelnetiaEx;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Gets storage name and volumes from access point.
        /// </summary>
        /// <param name="accessPoint">Access point to use to determine storage name and volumes.</param>
        /// <param name="storageSystemName">Storage system name.</param>
        /// <param name="volumeNames">List of volume names.</param>
        private static void StorageNameVolumeFromAccesspoint(SDStorageResource accessPoint, out string storageSystemName, out List<string> volumeNames)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                storageSystemName = String.Empty;
                volumeNames = new List<string>();

                if (null == accessPoint)
                {
                    string entity = "?";
                    PelnetiaException pelnetiaEx = new PelnetiaException(string.Format(MsgString.SNAPSHOT_STORAGELAY_447, entity));
                    PelnetiaLogger.LogError(pelnetiaEx);
                    throw pelnetiaEx;
                }

                StorageSystemResourceGraphInfo indexedGraphInfo = null;

                //Map the accesspoint into resource graph
                indexedGraphInfo = ResourceGraphHelper.GetStorageSystemIndexedGraph(new List<SDStorageResource>() { accessPoint });

                if (null == indexedGraphInfo || null == indexedGraphInfo.StorageSystemResourceGraph || indexedGraphInfo.StorageSystemResourceGraph.Count <= 0)
                {
                    PelnetiaException pelnetiaEx = new PelnetiaException(string.Format(MsgString.SNAPSHOT_STORAGELAY_447, accessPoint.ToString()));
                    PelnetiaLogger.LogError(pelnetiaEx);
                    throw pelnetiaEx;
                }

                // Retrieves the storage-system and volume names for the specified access path.
                // accessPoint is if the snapshot refers to a filespec or a lun that exists in 
                // the active file system. Since accessPoint can never span multiple storage 
                // systems there exists only one key in StorageSystemGraphData.StorageSystemResourceGraph
                storageSystemName = indexedGraphInfo.StorageSystemResourceGraph.Keys.ElementAt<string>(0);
                PelnetiaLogger.LogTrace(string.Format("Storagesystem: {0}", storageSystemName));

                IEnumerable<string> volumes = indexedGraphInfo.StorageSystemResourceGraph.Values.ElementAt<ResourceGraphInfo>(0).GetStorageVolumeList();

                //Throw an error if no volumes are found.
                if (null == volumes || volumes.Count() <= 0)
                {
                    PelnetiaException pelnetiaEx = new PelnetiaException(string.Format(MsgString.SNAPSHOT_NOSTORAGEV_448, accessPoint.ToString()));
                    PelnetiaLogger.LogError(pelnetiaEx);
                    throw pelnetiaEx;
                }

                volumeNames = volumes.ToList();
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Converts storage system name to storage-system id.
        /// </summary>
        /// <param name="storageSystemName">Storage system name.</param>
        /// <returns>Corresponding storage-system id.</returns>
        private static SDStorageSystemId StorageSystemIdFromName(string storageSystemName, Dictionary<string, SDStorageSystemId> storageSystemIdMap)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                // Throws instead of returning null, so every caller gets either a valid id or an
                // exception.
                if (string.IsNullOrEmpty(storageSystemName))
                {
                    string entity = "?";
                    PelnetiaException pelnetiaEx = new PelnetiaException(string.Format(MsgString.CIFSSERV_ERRORTHECR_227, entity));
                    PelnetiaLogger.LogError(pelnetiaEx);
                    throw pelnetiaEx;
                }

                PelnetiaLogger.LogTrace("Looking up StoragesystemId");

                //Get the storage system id
                if (storageSystemIdMap.ContainsKey(storageSystemName))
                {
                    var storageSystemID = storageSystemIdMap[storageSystemName];
                    return storageSystemID;
                }
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(storageSystemName.ToLower());

                //Check for valid storagesystemId
                if ((null == storageSystemId) || !storageSystemId.IsValid)
                {
                    PelnetiaException pelnetiaEx = new PelnetiaException(string.Format(MsgString.CIFSSERV_ERRORTHECR_227, storageSystemName));
                    PelnetiaLogger.LogError(pelnetiaEx);
                    throw pelnetiaEx;
                }
                // Only valid ids are cached, so a failed name is looked up again on its next use.
                storageSystemIdMap[storageSystemName] = storageSystemId;

                PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystemId.Identity));

                return storageSystemId;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Updates secondary task map with volume name and secondary access path.
        /// </summary>
        /// <param name="map">Secondary task map.</param>
        /// <param name="key">Map key.</param>
        /// <param name="storageSystemName">Storage system name.</param>
        /// <param name="volumeName">Volume name.</param>
        /// <param name="secondaryAccessPoint">Directory path on secondary system.</param>
        /// <param name="snapshotName">Snapshot name on primary system.</param>
        /// <param name="snapshotVersionUuid">Snapshot version name on primary system.</param>
        private static void UpdateDiscoverSnapshotsSecondaryTaskMap(Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> map, SDStorageSystemId key, string storageSystemName, string volumeName, SDStorageResource secondaryAccessPoint, List<string> snapshotNames, List<string> snapshotVersionUuids)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                if (key == null)
                {
                    PelnetiaLogger.LogTrace("ERROR: UpdateDiscoverSnapshotsSecondaryTaskMap - invalid key.");
                    return;
                }

                //Check to see if map contains existing storage system id
                if (map.ContainsKey(key))
                {
                    DiscoverSnapshotsTaskInput input = map[key];
                    if (null != input)
                    {
                        input.AddVolume(volumeName);
                        // secondaryAccessPoint may be null when the source volume had no matching
                        // access point, and it is passed on as is.
                        input.AddSecondaryAccessPoint(secondaryAccessPoint, volumeName);
                    }
                }
                else //Add new storage system id
                {
                    DiscoverSnapshotsTaskInput input = new DiscoverSnapshotsTaskInput(storageSystemName, snapshotNames, snapshotVersionUuids);
                    input.AddVolume(volumeName);
                    input.AddSecondaryAccessPoint(secondaryAccessPoint, volumeName);
                    map[key] = input;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Updates task map with volume name and access path.
        /// </summary>
        /// <param name="map">Task map.</param>
        /// <param name="key">Map key.</param>
        /// <param name="storageSystemName">Storage system name.</param>
        /// <param name="volumeName">Volume name.</param>
        /// <param name="accessPoint">Access point.</param>
        private static void UpdateDiscoverSnapshotsTaskMap(Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> map, SDStorageSystemId key, string storageSystemName, string volumeName, SDStorageResource accessPoint, string snapshotName, string snapshotVersionUuid)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                if (key == null)
                {
                    PelnetiaLogger.LogTrace("ERROR: UpdateDiscoverSnapshotsTaskMap - invalid key.");
                    return;
                }

                //Check to see if map contains existing storage system id
                if (map.ContainsKey(key))
                {
                    DiscoverSnapshotsTaskInput input = map[key];
                    if (null != input)
                    {
                        input.AddVolume(volumeName);
                        input.AddSnapShotName(snapshotName);
                        input.AddSnapshotVersion(snapshotVersionUuid);

                        // Imported snapshots have no access point, so only the volume and snapshot
                        // identity are recorded for them.
                        if (accessPoint != null)
                        {
                            input.AddAccessPoint(accessPoint, volumeName);
                        }
                    }
                }
                else //Add new storage system id
                {
                    DiscoverSnapshotsTaskInput input = new DiscoverSnapshotsTaskInput(storageSystemName, snapshotName, snapshotVersionUuid);
                    input.AddVolume(volumeName);
                    if (accessPoint != null)
                    {
                        input.AddAccessPoint(accessPoint, volumeName);
                    }
                    map[key] = input;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Returns true if we are asking for secondary snapshots.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>True/False.</returns>
        private static bool IsDiscoverSecondarySnapshots(SDDiscoverSnapshotsRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (null == request)
                {
                    return false;
                }

                // A missing (null) flag counts as false, so secondary search is opt-in.
                return ((request.IsGetSecondarySnapshots.HasValue) && (true == request.IsGetSecondarySnapshots.Value));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Returns true if we are asking for both primary and secondary snapshots.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>True/False.</returns>
        private static bool IsDiscoverAllSnapshots(SDDiscoverSnapshotsRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (null == request)
                {
                    return false;
                }

                if (IsDiscoverSecondarySnapshots(request) && request.IsGetAllSnapshots.HasValue && (false == request.IsGetAllSnapshots.Value))
                {
                    return false;
                }

                return true;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Merges secondary task map into primary task map.
        /// </summary>
        /// <param name="primaryTaskMap">Primary task map.</param>
        /// <param name="secondaryTaskMap">Secondary task map.</param>
        private static void MergeDiscoverSnapshotsTaskMap(Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> primaryTaskMap, Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> secondaryTaskMap)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (null == primaryTaskMap || null == secondaryTaskMap || secondaryTaskMap.Count() <= 0)
                {
                    return;
                }

                DiscoverSnapshotsTaskInput primaryInput;
                foreach (KeyValuePair<SDStorageSystemId, DiscoverSnapshotsTaskInput> pair in secondaryTaskMap)
                {
                    //If we find the storage system id in the primary map, we need to add the secondary volumes and seconday access point maps
                    if (primaryTaskMap.ContainsKey(pair.Key))
                    {
                        primaryInput = primaryTaskMap[pair.Key];
                        if (null != primaryInput && null != pair.Value)
                        {
                            //Add volumes
                            primaryInput.AddVolumes(pair.Value.VolumeNames);
                            //Add secondary access points
                            primaryInput.SetSecondaryAccessPoint(pair.Value.SecondaryAccessPointMap);
                        }

                    }
                    else //Simple add, we did not find the storage system id
                    {
                        // Inputs only in the secondary map are added by reference, so the merged
                        // map shares those objects with secondaryTaskMap.
                        primaryTaskMap.Add(pair.Key, pair.Value);
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Creates request list of storage volume resources to search to see if snapmirror processing is required.
        /// </summary>
        /// <param name="map">Task input map.</param>
        /// <returns></returns>
        private static List<StorageVolume> CreateStorageVolumeResourcesFromMap(Dictionary<SDStorageSystemId, DiscoverSnapshotsTaskInput> map)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                List<StorageVolume> storageVolumes = new List<StorageVolume>();
                DiscoverSnapshotsTaskInput input;
                StorageVolume storageVolume;
                foreach (KeyValuePair<SDStorageSystemId, DiscoverSnapshotsTaskInput> pair in map)
                {
                    input = pair.Value;

                    if (null == input || string.IsNullOrEmpty(input.StorageSystem) || null == input.VolumeNames || input.VolumeNames.Count() <= 0)
                    {
                        PelnetiaLogger.LogError("ERROR: Invalid DiscoverSnapshotTaskInput, skipping search for secondary mirror storage system.");
                        continue;
                    }
                    //Go through each discretized volume name on the inputTask Map under each storage system created above.
                    foreach (string name in input.VolumeNames)
                    {
                        storageVolume = new StorageVolume();
                        storageVolume.StorageSystemName = input.StorageSystem; ;
                        storageVolume.StorageVolumeName = name;

                        storageVolumes.Add(storageVolume);
                    }
                }

                return storageVolumes;
 
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion
        #endregion
    }
}
