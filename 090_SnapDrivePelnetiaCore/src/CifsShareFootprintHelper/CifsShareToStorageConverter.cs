/*
 * Maps CIFS shares to their footprint on a storage system: a directory carrying the owning volume,
 * junction path and logical and physical paths. Convert resolves each host share's CIFS server to
 * a storage system and groups the shares per system in a shared batch request. It then queries
 * share footprints and volumes for each system and fills in the directory attached to each share's
 * object graph. GetResources instead lists every share on the given systems. The graphs are held
 * by reference in both the batch maps and the returned dictionary, so later stages change the
 * results in place, and most failures are logged or recorded on a graph instead of thrown.
 */
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.CifsShareFootprintHelper
{
	/// <summary>
	/// Runs in two phases for each call. First the shares are registered per storage system, then
	/// footprint and volume lookups run once per system rather than once per share.
	/// </summary>
	public class CifsShareToStorageConverter : IHostToStorageConverter
	{
		/// <summary>
		/// Guards the get-or-create of a storage system's inner share map, which parallel Convert
		/// workers can reach at the same time for the same system.
		/// </summary>
		readonly object shareToObjectGraphMapLock = new object();

		/// <summary>
		/// Returns one graph for each distinct input resource, including failed ones. Failed graphs
		/// carry an edge to a null storage resource, a FAILURE or INVALID_INPUT_FILE code and a
		/// message.
		/// </summary>
		public Dictionary<SDStorageResource, SDStorageObjectGraph> Convert(IEnumerable<SDStorageResource> hostResources, bool getFlexCloneLevel)
		{
			PelnetiaLogger.LogBeginFunction();

			CifsShareStorageFootprintBatchRequest batchInputRequest = new CifsShareStorageFootprintBatchRequest();
			// The flag travels in the batch request and is applied later by
			// GatherVolumeInformation when it builds the volume request.
			batchInputRequest.GetFlexCloneLevel = getFlexCloneLevel;

			SDStorageSystemId storageSystemId = null;

			try
			{
				ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph> resourceObjectGraphs = new ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph>();

				// Phase one runs in parallel. Each worker only creates its own graph and registers
				// it in the batch under the storage system lock, so the workers share no other
				// state.
				Parallel.ForEach(hostResources,
					(hostResource) =>
					{
						SDStorageObjectGraph objectGraph = new SDStorageObjectGraph(hostResource);
						// Any exception while resolving the share, such as an empty CIFS server
						// name or an unknown storage system, is turned into a failed graph here
						// instead of ending the whole batch.
						try
						{
							GatherStorageSystemInfoForCifsShares(hostResource, objectGraph, batchInputRequest);
						}
						catch (Exception ex)
						{
							string errorMessage = String.Format(SDResources.CIFSSHAR_FAILEDTOGE_361, hostResource.ResourceName, hostResource.ResourceType);

							PelnetiaLogger.LogError(errorMessage, ex);
							objectGraph.AddEdge(new SDStorageFootprint(hostResource, null));
							objectGraph.ErrorCode = (int)SDMessageCode.FAILURE;
							objectGraph.ErrorMessage = errorMessage;
						}

						// Where an equal resource already has a graph, the later graph is not
						// stored in the result.
						if (!resourceObjectGraphs.ContainsKey(hostResource))
						{
							resourceObjectGraphs[hostResource] = objectGraph;
						}
					}
					);

				// Phase two starts only after every share has been registered. It adds the
				// storage-side directory edge to graphs and fills in their details, including
				// graphs already placed in resourceObjectGraphs.
				BuildCifsSharesToStorageSystemPathsMap(storageSystemId, batchInputRequest);

				// Copies into a plain Dictionary so the caller does not receive the concurrent
				// collection.
				return resourceObjectGraphs.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
			}
			finally
			{
				// Runs after phase two, or after an exception, once the maps are no longer read.
				batchInputRequest.StorageSystemToCifsShareMappings.Release();
				batchInputRequest.ShareToVolumesMappings.Release();
				PelnetiaLogger.LogEndFunction();
			}
		}

		/// <summary>
		/// Handles one storage system. It sends one footprint request for all of that system's
		/// registered shares, matches each share to its result, and records the share's volume for
		/// GatherVolumeInformation.
		/// </summary>
		private void GatherCifsShareDetails(SDStorageSystemId targetStorageSystemId, CifsShareStorageFootprintBatchRequest batchInputRequest)
		{
			PelnetiaLogger.LogBeginFunction();
			try
			{
				// Share names are de-duplicated, so two registered shares with the same name
				// produce one request entry and both match the same result.
				var request = new GetCIFSShareStorageFootPrintRequest(batchInputRequest.StorageSystemToCifsShareMappings[targetStorageSystemId].Keys.Select(id => (id as SDCIFSShare).ShareName).Distinct(), targetStorageSystemId.Identity);
				var response = StorageServiceProviderFactory.CIFSServerMgmtServiceProvider.GetCIFSShareFootPrint(request);

				if (response == null)
				{
					// A null response fails every share of this system at once;
					// BuildCifsSharesToStorageSystemPathsMap catches the exception and logs it.
					throw new PelnetiaException(SDResources.CIFSSHAR_FAILEDTOGE_362);
				}

				foreach (var kvp in batchInputRequest.StorageSystemToCifsShareMappings[targetStorageSystemId])
				{
					SDStorageObjectGraph objectGraph = kvp.Value;
					GetCIFSShareStorageFootPrintResult result = null;

					try
					{
						// The name match ignores case, so a host share "Data" matches a storage
						// result "DATA". First throws when nothing matches, which leaves result
						// null and is logged instead of propagated.
						result = response.StorageFootPrintResults.First(footPrintResult =>
							   (string.Compare(footPrintResult.CIFSShare.ShareName, (kvp.Key as SDCIFSShare).ShareName, true) == 0)
						);
					}
					catch (Exception ex)
					{
						PelnetiaLogger.LogWarning(string.Format("Failed to get volume for cifs share : {0}", kvp.Key.ToString()), ex);
					}

					// Any share that finds no result or gets a non-success SDError is marked
					// FAILURE below, and GatherVolumeInformation later skips graphs that are not
					// SUCCESS.
					if (result != null && result.SDError == (int)SDMessageCode.SUCCESS)
					{
						// The directory starts with only the share's path as its name;
						// GatherVolumeInformation later rewrites it to the logical path and adds
						// the volume details.
						SDStorageSystemDirectory systemDirectory = new SDStorageSystemDirectory();
						systemDirectory.ResourceName = result.CIFSShare.Path;
						// Enriches the registered share object itself. That object may differ from
						// the caller's input resource when Convert had to build an SDCIFSShare
						// from a FILE_SHARE name.
						CopyCifsShareDetails(kvp.Key as SDCIFSShare, result.CIFSShare);

						ConcurrentDictionary<SDStorageResource, string> shareToVolumesMap = null;
						// When TryGetValue fails, the out value is null, so a new inner map is
						// always created and stored for this system on the first successful share.
						if (!batchInputRequest.ShareToVolumesMappings.TryGetValue(targetStorageSystemId, out shareToVolumesMap))
						{
							if (shareToVolumesMap == null)
							{
								shareToVolumesMap = new ConcurrentDictionary<SDStorageResource, string>();
								batchInputRequest.ShareToVolumesMappings[targetStorageSystemId] = shareToVolumesMap;
							}
						}
						// Keyed by the same share object used in StorageSystemToCifsShareMappings,
						// so GatherVolumeInformation can look the volume up with that map's key.
						shareToVolumesMap[kvp.Key] = result.CIFSShare.Volume;
						// This becomes the graph's first edge, which GatherVolumeInformation reads
						// with ElementAt(0) to find the directory.
						objectGraph.AddEdge(new SDStorageFootprint(objectGraph.HostResource, systemDirectory));
					}
					else
					{
						objectGraph.ErrorCode = (int)SDMessageCode.FAILURE;
						objectGraph.ErrorMessage = string.Format(SDResources.CIFSSHAR_FAILEDTOGE_363, kvp.Key.ToString());
					}
				}
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}

		/// <summary>
		/// Discovery variant used by GetResources. A request with no share names returns every
		/// share on the system, and a new graph is created for each successful share.
		/// </summary>
		private static void GatherAllCifsShareDetails(SDStorageSystemId targetStorageSystemId, CifsShareStorageFootprintBatchRequest batchInputRequest)
		{
			PelnetiaLogger.LogBeginFunction();
			try
			{
				var request = new GetCIFSShareStorageFootPrintRequest();
				request.StorageSystemId = targetStorageSystemId.Identity;

				var response = StorageServiceProviderFactory.CIFSServerMgmtServiceProvider.GetCIFSShareFootPrint(request);

				if (response == null || response.StorageFootPrintResults == null)
				{
					throw new PelnetiaException(SDResources.CIFSSHAR_FAILEDTOGE_362);
				}

				foreach (GetCIFSShareStorageFootPrintResult result in response.StorageFootPrintResults)
				{
					if (result.SDError == (int)SDMessageCode.SUCCESS)
					{
						SDStorageSystemDirectory systemDirectory = new SDStorageSystemDirectory();
						systemDirectory.ResourceName = result.CIFSShare.Path;

						ConcurrentDictionary<SDStorageResource, string> shareToVolumesMap = null;
						if (!batchInputRequest.ShareToVolumesMappings.TryGetValue(targetStorageSystemId, out shareToVolumesMap))
						{
							if (shareToVolumesMap == null)
							{
								shareToVolumesMap = new ConcurrentDictionary<SDStorageResource, string>();
								batchInputRequest.ShareToVolumesMappings[targetStorageSystemId] = shareToVolumesMap;
							}
						}
						// Keyed by the share object from the response. When results are equal by
						// key, only the first one's volume and graph are kept.
						if (!shareToVolumesMap.ContainsKey(result.CIFSShare))
						{
							shareToVolumesMap[result.CIFSShare] = result.CIFSShare.Volume;
						}

						ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph> shareToObjMap = null;
						if (!batchInputRequest.StorageSystemToCifsShareMappings.TryGetValue(targetStorageSystemId, out shareToObjMap))
						{
							if (shareToObjMap == null)
							{
								shareToObjMap = new ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph>();
								batchInputRequest.StorageSystemToCifsShareMappings[targetStorageSystemId] = shareToObjMap;
							}
						}
						// The graph's host resource is the share from the response, and its first
						// edge points to the new directory, matching what GatherVolumeInformation
						// expects.
						if (!shareToObjMap.ContainsKey(result.CIFSShare))
						{
							var objectGraph = new SDStorageObjectGraph(result.CIFSShare);
							objectGraph.AddEdge(new SDStorageFootprint(objectGraph.HostResource, systemDirectory));
							shareToObjMap[result.CIFSShare] = objectGraph;
						}
					}
					else
					{
						// Failed shares get no graph and are only traced, so they do not appear in
						// GetResources' output.
						if ((result.CIFSShare != null) && !string.IsNullOrEmpty(result.CIFSShare.Path))
						{
							PelnetiaLogger.LogTrace(string.Format("Failed to get volume for cifs share : {0}", result.CIFSShare.Path));
						}
						else
						{
							PelnetiaLogger.LogTrace("There is an error when getting volume for cifs share");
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
		/// Non-path identity fields (CifsServer, ShareName, Volume, VServer) keep any value already
		/// on the share. The other fields, Path included, are always overwritten from the storage
		/// result. A null on either side makes the call do nothing.
		/// </summary>
		private void CopyCifsShareDetails(SDCIFSShare share, SDCIFSShare copyFromShare)
		{
			if (share == null || copyFromShare == null)
			{
				return;
			}

			share.Acl = copyFromShare.Acl;
			share.AttributeCacheTtl = copyFromShare.AttributeCacheTtl;
			if (String.IsNullOrEmpty(share.CifsServer))
			{
				share.CifsServer = copyFromShare.CifsServer;
			}
			share.Comment = copyFromShare.Comment;
			share.DirUmask = copyFromShare.DirUmask;
			share.FileUmask = copyFromShare.FileUmask;
			share.Path = copyFromShare.Path;
			if (String.IsNullOrEmpty(share.ShareName))
			{
				share.ShareName = copyFromShare.ShareName;
			}
			share.ShareProperties = copyFromShare.ShareProperties;
			share.SymlinkProperties = copyFromShare.SymlinkProperties;
			if (String.IsNullOrEmpty(share.Volume))
			{
				share.Volume = copyFromShare.Volume;
			}
			if (String.IsNullOrEmpty(share.VServer))
			{
				share.VServer = copyFromShare.VServer;
			}
		}

		/// <summary>
		/// Resolves each share's volume on one storage system with a single GetVolumes call. It
		/// then fills the directory on the share's first graph edge with volume, junction, logical
		/// and physical paths.
		/// </summary>
		private static void GatherVolumeInformation(SDStorageSystemId targetStorageSystemId, CifsShareStorageFootprintBatchRequest batchInputRequest)
		{
			PelnetiaLogger.LogBeginFunction();

			ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph> storageToShareMappings = null;

			try
			{
				// The cast to object makes this a reference null check that ignores any ==
				// operator the id type defines.
				if ((object)targetStorageSystemId == null)
				{
					throw new ArgumentNullException(SDResources.CIFSSHAR_TARGETSTOR_364);
				}

				// A system that is missing from the map is skipped quietly, since it has no
				// registered shares.
				if (batchInputRequest.StorageSystemToCifsShareMappings == null || !batchInputRequest.StorageSystemToCifsShareMappings.TryGetValue(targetStorageSystemId, out storageToShareMappings))
				{
					PelnetiaLogger.LogTrace(string.Format("GatherVolumeInformation: skipping storage system {0} since targetStorageSystemId not found in StorageSystemToCifsShareMappings map.", targetStorageSystemId.Identity));
					return;
				}

				if (storageToShareMappings == null)
				{
					throw new ArgumentNullException(SDResources.CIFSSHAR_STORAGETOSHARE);
				}
				PelnetiaLogger.LogTrace(string.Format("storageToShareMappings.Count = {0}", storageToShareMappings.Count));

				// If no share on this system got a volume name, no volume request is sent.
				if (!batchInputRequest.ShareToVolumesMappings.ContainsKey(targetStorageSystemId) || batchInputRequest.ShareToVolumesMappings[targetStorageSystemId].Count == 0)
				{
					PelnetiaLogger.LogTrace(string.Format("GatherVolumeInformation: skipping storage system {0} as there are no Cifs shares to process.", targetStorageSystemId.Identity));
					return;
				}
				PelnetiaLogger.LogTrace(string.Format("batchInputRequest.ShareToVolumesMappings[targetStorageSystemId].Count = {0}", batchInputRequest.ShareToVolumesMappings[targetStorageSystemId].Count));

				// Get all the volume names associated with the cifs shares on the storage system.
				var request = new GetVolumesRequest(targetStorageSystemId.Identity, batchInputRequest.ShareToVolumesMappings[targetStorageSystemId].Values.Select(vol => vol).Distinct());
				// An unset nullable flag is treated as false.
				request.GetFlexCloneLevel = batchInputRequest.GetFlexCloneLevel.HasValue ? (bool)batchInputRequest.GetFlexCloneLevel : false;

				// Aggregate throws on an empty sequence, so the comma-joined trace is built only
				// when there is at least one volume name.
				if (request.Volumes != null && request.Volumes.Count() > 0)
				{
					PelnetiaLogger.LogTrace(string.Format("Volumes: {0}", request.Volumes.Aggregate((vol, volappend) => vol + "," + volappend)));
				}
				GetVolumesResponse volumeResponse = StorageServiceProviderFactory.VolumeManagementServiceProvider.GetVolumes(request);
				if (volumeResponse == null)
				{
					throw new PelnetiaException(SDResources.CIFSSHAR_FAILEDTOGE_365);
				}

				PelnetiaLogger.LogTrace(string.Format("storageToShareMappings.Count = {0}", storageToShareMappings.Count));

				// Process the results of the storage API call to get volume names associated with the cifs shares on the storage system.
				foreach (var kvp in storageToShareMappings)
				{
					// Each share has its own try, so a failure on one share is logged and the loop
					// moves on to the next share.
					try
					{
						SDStorageObjectGraph storageSystemMappings = kvp.Value;
						// Graphs already marked as failed by GatherCifsShareDetails are left
						// unchanged.
						if (storageSystemMappings == null || storageSystemMappings.ErrorCode != (int)SDMessageCode.SUCCESS)
						{
							PelnetiaLogger.LogTrace(string.Format("GatherVolumeInformation: skipping host resource: {0} because it doesn't contain storage system volume information.", kvp.Key.ToString()));
							continue;
						}

						string volumeNameForCifsShare = string.Empty;
						if (!batchInputRequest.ShareToVolumesMappings[targetStorageSystemId].TryGetValue(kvp.Key, out volumeNameForCifsShare))
						{
							PelnetiaLogger.LogTrace(string.Format("GatherVolumeInformation: skipping host resource '{0}' because share not found in ShareToVolumesMappings map.", kvp.Key.ToString()));
							continue;
						}

						if (String.IsNullOrEmpty(volumeNameForCifsShare))
						{
							PelnetiaLogger.LogTrace(string.Format("GatherVolumeInformation: skipping host resource '{0}' because volumeNameForCifsShare is null/empty.", kvp.Key.ToString()));
							continue;
						}

						GetVolumeResult volInfo = null;
						try
						{
							// The name match here is case-sensitive, unlike the share name match.
							// A missing volume makes First throw; this is logged and leaves
							// volInfo null, so the share is marked FAILURE below.
							volInfo = volumeResponse.GetVolumesResult.First(result =>
									0 == (String.Compare(result.Volume.Name, volumeNameForCifsShare))
								);
						}
						catch (Exception ex)
						{
							PelnetiaLogger.LogWarning(string.Format("Failed to get volume details for storage system volume: {0} - {1}.\n", volumeNameForCifsShare, kvp.Key.ToString()), ex);
						}

						string leafVolume = string.Empty;
						if (volInfo != null && volInfo.SDError == (int)SDMessageCode.SUCCESS)
						{
							// do the computation.
							SDStorageFootprint storageSystemToShareFootPrint = storageSystemMappings.Graph.ElementAt(0);
							// The first edge is the share-to-directory footprint added when the
							// share's details were gathered.
							SDStorageSystemDirectory sdStorageSystemDirectory = storageSystemToShareFootPrint.StorageSystemResource as SDStorageSystemDirectory;
							if (sdStorageSystemDirectory == null)
							{
								throw new PelnetiaException(string.Format(SDResources.CIFSSHAR_INVALIDOBJ_366, sdStorageSystemDirectory.GetType(), sdStorageSystemDirectory.ToString()));
							}

							string sdsystemPath = CifsShareUtils.GetDirectoryPath(storageSystemToShareFootPrint.HostResource.ResourceName).ToLower();

							leafVolume = volInfo.Volume.Name;

							// Typically, for the given cifs paths setup for mounting cifs shares, the junction path will be same as the volume name.
							// Volume ['/'] -> Share ['/voluem1', '/volume2']
							//      JunctionPath=/
							//      Share ['/voluem1', '/volume2']

							// However, there could be additional cases.
							// Volume ['/'] -> Qtree directory ['/vol1/qtreeDir'] -> Share ['/tree1','/tree2', '/voluem1', '/volume2' ]
							//      JunctionPath=/
							//      Share ['/vol1/qtreeDir/tree1', '/vol1/qtreeDir/tree2', '/voluem1', '/volume2']

							// Volume ['/volume2'] -> Share ['/SubFolder/volume2']
							//      JunctionPath=/volume2
							//      Share ['/SubFolder/volume2']

							// Volume [''] -> Qtree directory ['/vol/qtreeDir'] -> Share ['/SubFolder/tree1', '/SubFolder/tree2']
							//      JunctionPath='' (empty)  might be some cifsServer setup cases.
							//      Share ['/SubFolder/tree1', '/SubFolder/tree2']

							// This is typical NAS setup of backup destination before disaster recovery (SFSR).
							// Volume ['/vol_dest'] -> FlexClone ['/fc_vol1'] -> Share ['/fc_vol1/db1', '/fc_vol2/db2']
							//      JunctionPath='/vol_dest
							//      Share ['/fc_vol1/db1', '/fc_vol2/db2']

							// During disaster recovery, the FlexClone is split.
							// Volume ['/fc_vol1'] -> Share ['/fc_vol1/db1']
							//      JunctionPath='/fc_vol1'
							//      Share ['/fc_vol1/db1']

							//      Volume ['/fc_vol2'] -> Share ['/fc_vol2/db2']
							//      JunctionPath='/fc_vol2'
							//      Share ['/fc_vol2/db2']

							string nextJunctionPath = null;
							if (!String.IsNullOrEmpty(volInfo.Volume.JunctionPath))
							{
								if (volInfo.Volume.JunctionPath.EndsWith("/"))
								{
									nextJunctionPath = string.Format("{0}*", volInfo.Volume.JunctionPath);
								}
								else
								{
									nextJunctionPath = string.Format("{0}/*", volInfo.Volume.JunctionPath);
								}

								PelnetiaLogger.LogTrace(string.Format("Getting nest junction path under {0}", nextJunctionPath));
							}

							string physicalPath = sdStorageSystemDirectory.ResourceName;
							PelnetiaLogger.LogTrace(string.Format("PhysicalPath: {0}", physicalPath));
							string relativePhysicalPath = string.Empty;
							PelnetiaLogger.LogTrace(string.Format("JunctionPath: {0}", volInfo.Volume.JunctionPath));
							// Works out the share path relative to the junction. With junction
							// "/", "/vol1/db" is kept as is. With junction "/fc_vol1", "/fc_vol1"
							// becomes "/" and "/fc_vol1/db1" becomes "db1", with no leading slash.
							// An empty or null junction plus "/" is just "/", so
							// "/SubFolder/tree1" becomes "SubFolder/tree1". A path outside the
							// junction is kept unchanged.
							if (volInfo.Volume.JunctionPath == "/")
							{
								relativePhysicalPath = physicalPath;
							}
							else if (volInfo.Volume.JunctionPath == physicalPath)
							{
								relativePhysicalPath = "/";
							}
							else if (physicalPath.StartsWith(volInfo.Volume.JunctionPath + "/"))
							{
								relativePhysicalPath = physicalPath.Substring((volInfo.Volume.JunctionPath + "/").Length);
							}
							else
							{
								relativePhysicalPath = physicalPath;
							}

							PelnetiaLogger.LogTrace(string.Format("FullPath: {0}", volInfo.Volume.FullPath));
							// The logical path is the volume's FullPath, with "/" appended only
							// when the share sits exactly at the junction; a share below the
							// junction gets the bare FullPath.
							string logicalPath = volInfo.Volume.FullPath + (relativePhysicalPath == "/" ? relativePhysicalPath : "");

							// The directory object is changed in place, so the graph the caller
							// receives shows these values without being copied.
							sdStorageSystemDirectory.ResourceName = logicalPath;
							sdStorageSystemDirectory.Volume = volInfo.Volume;
							sdStorageSystemDirectory.StorageSystemId = targetStorageSystemId;
							sdStorageSystemDirectory.LogicalPath = logicalPath;
							sdStorageSystemDirectory.RelativePhysicalPath = relativePhysicalPath;
							// Prefixes the share path with the volume's Vserver, for example
							// "svm1" and "/fc_vol1/db1" give "svm1:/fc_vol1/db1".
							sdStorageSystemDirectory.PhysicalPath = volInfo.Volume.Vserver + ":" + physicalPath;
							sdStorageSystemDirectory.JunctionPath = volInfo.Volume.JunctionPath;
							sdStorageSystemDirectory.LeafVolume = leafVolume;

							// Useful for debugging the setup / storage configured.
							PelnetiaLogger.LogInfo(string.Format("IsFlexClone: {0}", volInfo.Volume.IsFlexClone));
							PelnetiaLogger.LogInfo(string.Format("FlexCloneLevel: {0}", volInfo.Volume.FlexCloneLevel));
							PelnetiaLogger.LogInfo(string.Format("isLeaf: {0}", volInfo.Volume.IsLeaf));

							PelnetiaLogger.LogInfo(string.Format("LogicalPath : {0}", logicalPath));
							PelnetiaLogger.LogInfo(string.Format("PhysicalPath: {0}", sdStorageSystemDirectory.PhysicalPath));
							PelnetiaLogger.LogInfo(string.Format("RelativePhysicalPath : {0}", relativePhysicalPath));
							PelnetiaLogger.LogInfo(string.Format("JunctionPath: {0}", sdStorageSystemDirectory.JunctionPath));
							PelnetiaLogger.LogInfo(string.Format("leafVolume: {0}", sdStorageSystemDirectory.LeafVolume));

							// end collecting details of storage system dirrectory

							PelnetiaLogger.LogInfo(string.Format("Cifs Share storage footprint details : {0}", sdStorageSystemDirectory.ToString()));
						}
						else
						{
							// Reached when the volume was not found in the response or its lookup
							// reported an error.
							storageSystemMappings.ErrorCode = (int)SDMessageCode.FAILURE;
							storageSystemMappings.ErrorMessage = string.Format(SDResources.CIFSSHAR_FAILEDTOGE_367, kvp.Key.ToString());
						}
					}
					catch (Exception ex)
					{
						PelnetiaLogger.LogWarning(string.Format("GatherVolumeInformation: caught exception for host resource '{0}'", kvp.Key.ToString()), ex);
					}
				}
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}

		/// <summary>
		/// Phase-two driver for Convert. It runs the share footprint lookup and then the volume
		/// lookup for each registered storage system, in parallel across systems.
		/// </summary>
		private void BuildCifsSharesToStorageSystemPathsMap(SDStorageSystemId targetStorageSystemId, CifsShareStorageFootprintBatchRequest batchInputRequest)
		{
			PelnetiaLogger.LogBeginFunction();
			try
			{
				// An empty map means no input resource resolved to a storage system, so every
				// graph already holds its phase-one outcome.
				if (batchInputRequest!= null &&
					batchInputRequest.StorageSystemToCifsShareMappings.Count > 0)
				{
					Parallel.ForEach(batchInputRequest.StorageSystemToCifsShareMappings,
						(mappings) =>
						{
							try
							{
								PelnetiaLogger.LogTrace(String.Format("Processing Cifs shares from storage system : {0}", mappings.Key.Identity));

								// Volume lookup depends on the share-to-volume map that this call
								// fills, so the two steps must stay in this order.
								GatherCifsShareDetails(mappings.Key, batchInputRequest);
								ConcurrentDictionary<SDStorageResource, string> ShareToVolumesMapping = null;

								// The map exists only when at least one share on this system
								// succeeded.
								if (batchInputRequest.ShareToVolumesMappings.TryGetValue(mappings.Key, out ShareToVolumesMapping) && ShareToVolumesMapping != null)
								{
									PelnetiaLogger.LogTrace(string.Format("Getting volume information for Cifs shares from storage system : {0}", mappings.Key.Identity));
									GatherVolumeInformation(mappings.Key, batchInputRequest);
									// Called after GatherVolumeInformation, which is the last
									// reader of this system's volume map.
									ShareToVolumesMapping.Release();
								}
								else
								{
									PelnetiaLogger.LogError(string.Format("No qualifying cifs share from storage system {0} was found. Skipped detailed volume information gathering.", mappings.Key.Identity));
								}

							}
							catch (Exception ex)
							{
								// An error for one system is logged so that the other systems
								// still finish. Its graphs keep whatever state they had reached.
								PelnetiaLogger.LogWarning(string.Format("BuildCifsSharesToStorageSystemPathsMap: caught exception for vserver '{0}'", mappings.Key.Identity), ex);
							}
							// Runs whether or not this system failed; Convert reads its results
							// from its own dictionary, not from this map.
							mappings.Value.Release();
						});
				}
				else
				{
					PelnetiaLogger.LogError("Empty batch input for BuildCifsSharesToStorageSystemPathsMap");
				}
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}

		/// <summary>
		/// Discovery driver for GetResources. It visits the systems one after another and leaves
		/// each system's share map in place, because GetResources reads that map afterwards.
		/// </summary>
		private static void BuildCifsSharesToStorageSystemPathsMap(IEnumerable<SDStorageSystemId> StorageSystemIds, CifsShareStorageFootprintBatchRequest batchInputRequest, bool excludeStorageFootprint = false)
		{
			PelnetiaLogger.LogBeginFunction();
			try
			{
				// Count() enumerates the sequence once, and the loop below enumerates it again.
				if (StorageSystemIds != null && StorageSystemIds.Count() != 0)
				{
					foreach (SDStorageSystemId storageSystemId in StorageSystemIds)
					{
						try
						{
							PelnetiaLogger.LogTrace(String.Format("Processing Cifs shares from storage system : {0}", storageSystemId.Identity));
							GatherAllCifsShareDetails(storageSystemId, batchInputRequest);
							ConcurrentDictionary<SDStorageResource, string> ShareToVolumesMapping = null;
							if (batchInputRequest != null && batchInputRequest.ShareToVolumesMappings.TryGetValue(storageSystemId, out ShareToVolumesMapping) && ShareToVolumesMapping != null)
							{
								PelnetiaLogger.LogTrace(string.Format("Getting volume information for Cifs shares from storage system : {0}", storageSystemId.Identity));
								// With excludeStorageFootprint set, graphs keep only the directory
								// named by the share path, without volume details.
								if (!excludeStorageFootprint)
								{
									GatherVolumeInformation(storageSystemId, batchInputRequest);
								}
								else
								{
									PelnetiaLogger.LogTrace("Excluding storage footprint is specified.");
								}
								ShareToVolumesMapping.Release();
							}
							else
							{
								PelnetiaLogger.LogError(string.Format("No qualifying cifs share from storage system {0} was found. Skipped detailed volume information gathering.", storageSystemId.Identity));
							}
						}
						catch (Exception ex)
						{
							PelnetiaLogger.LogWarning(string.Format("BuildCifsSharesToStorageSystemPathsMap: caught exception for vserver '{0}'", storageSystemId.Identity), ex);
						}
					}
				}
				else
				{
					PelnetiaLogger.LogError("Empty batch input for BuildCifsSharesToStorageSystemPathsMap");
				}
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}

		/// <summary>
		/// Returns every successfully listed share on the given storage systems, keyed by the share
		/// object from the storage response.
		/// </summary>
		public static Dictionary<SDStorageResource, SDStorageObjectGraph> GetResources(IEnumerable<SDStorageSystemId> storageSystems, bool excludeStorageFootprint = false, bool getFlexCloneLevel = false)
		{
			PelnetiaLogger.LogBeginFunction();
			
			var batchInputRequest = new CifsShareStorageFootprintBatchRequest();

			try
			{
				batchInputRequest.GetFlexCloneLevel = getFlexCloneLevel;
				// Runs to completion before the maps are read; errors for each system are logged
				// inside and do not reach this call.
				BuildCifsSharesToStorageSystemPathsMap(storageSystems, batchInputRequest, excludeStorageFootprint);

				var resourceObjectGraphs = new Dictionary<SDStorageResource, SDStorageObjectGraph>();
				foreach (var storageSystemId in storageSystems)
				{
					ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph> concurrentResources = null;
					// A system whose listing failed has no entry and adds nothing to the result.
					if (!batchInputRequest.StorageSystemToCifsShareMappings.TryGetValue(storageSystemId, out concurrentResources) || concurrentResources == null)
					{
						PelnetiaLogger.LogTrace(string.Format("Convert: skipping storage system {0} since it is not found in StorageSystemToCifsShareMappings map.", storageSystemId.Identity));
						continue;
					}

					foreach (var kvp in concurrentResources)
					{
						// A share already added from an earlier system is kept, and the later
						// graph is dropped.
						if (!resourceObjectGraphs.ContainsKey(kvp.Key))
						{
							resourceObjectGraphs.Add(kvp.Key, kvp.Value);
						}
					}
					// Released once this system's graphs have been copied into the result.
					concurrentResources.Release();
				}
				return resourceObjectGraphs;
			}
			finally
			{
				batchInputRequest.StorageSystemToCifsShareMappings.Release();
				batchInputRequest.ShareToVolumesMappings.Release();
				PelnetiaLogger.LogEndFunction();
			}
		}

		/// <summary>
		/// Resolves one host resource to its storage system and registers its graph under that
		/// system in the batch. Exceptions from this method are turned into a failed graph by
		/// Convert.
		/// </summary>
		private void GatherStorageSystemInfoForCifsShares(SDStorageResource inputHostResource, SDStorageObjectGraph objectGraph, CifsShareStorageFootprintBatchRequest batchInputRequest)
		{
			PelnetiaLogger.LogBeginFunction();
			try
			{
				// On case insensitive machines e.g."windows", while insertions &
				// lookup, equality checks etc. are yielding same results, the
				// keys may need not be identical because of casing difference

				SDStorageResource hostResource = inputHostResource;
				// A generic FILE_SHARE is rebuilt from its name as an SDCIFSShare; resources that
				// are already SDCIFSShare are used as they are.
				if (inputHostResource.ResourceType == ResourceType.FILE_SHARE && !(inputHostResource is SDCIFSShare))
				{
					hostResource = CifsShareUtils.GetCifsShare(hostResource.ResourceName);
				}

				if (hostResource != null && hostResource is SDCIFSShare)
				{
					PelnetiaLogger.LogTrace("hostResource is type of SDCIFSShare.");
					SDCIFSShare cifsShare = hostResource as SDCIFSShare;
					string cifsServerName = cifsShare.CifsServer;
					// Without a CIFS server name there is no way to find the storage system, so
					// the share fails.
					if (String.IsNullOrEmpty(cifsServerName))
					{
						throw new PelnetiaException(string.Format(SDResources.CIFSSHAR_CIFSSERVER_368, cifsShare.ShareName));
					}
					// The server name is resolved through NetworkResourceIdCache, and the storage
					// system is then looked up from the server id in CifsServerCache.
					var cifsServerNetworkResource = NetworkResourceIdCache.Resolve(cifsServerName);
					var cifsServerId = new SDCifsServerId(cifsServerNetworkResource);
					var storageSystemId = CifsServerCache.GetStorageSystem(cifsServerId);

					if (null == storageSystemId)
					{
						throw new PelnetiaException(string.Format(SDResources.CIFSSHAR_FAILEDTOGE_369, cifsServerId.ToString()));
					}

					// The lock makes the check and creation of the inner map atomic. Without it,
					// two workers could each create a map for the same system, and the shares
					// registered in one of them would be lost.
					lock (shareToObjectGraphMapLock)
					{
						ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph> concurrentResources = null;
						if (!batchInputRequest.StorageSystemToCifsShareMappings.TryGetValue(storageSystemId, out concurrentResources))
						{
							if (concurrentResources == null)
							{
								concurrentResources = new ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph>();
								batchInputRequest.StorageSystemToCifsShareMappings[storageSystemId] = concurrentResources;
							}
						}
						// Stores the graph under the share object in its SDCIFSShare form.
						// GatherCifsShareDetails will enrich that key and add the graph's
						// directory edge.
						concurrentResources[cifsShare] = objectGraph;
					}
				}
				else
				{
					// Resources that are not CIFS shares are not registered, so phase two never
					// sees them.
					string errorMessge = string.Format(SDResources.CIFSSHAR_IGNORINGRE_370, hostResource.ResourceName, hostResource.ResourceType);
					PelnetiaLogger.LogWarning(errorMessge);
					objectGraph.AddEdge(new SDStorageFootprint(hostResource, null));
					// Gets INVALID_INPUT_FILE rather than FAILURE, which sets ignored input apart
					// from shares that failed to resolve.
					objectGraph.ErrorCode = (int)SDMessageCode.INVALID_INPUT_FILE; //(Identified error code)
					objectGraph.ErrorMessage = errorMessge;
				}
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}
	}
}
