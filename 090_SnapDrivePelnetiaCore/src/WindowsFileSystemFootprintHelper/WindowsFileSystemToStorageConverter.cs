/*
 * Maps Windows host storage to storage-system object graphs in two ways. Convert resolves each
 * host resource's name to a CIFS share and passes the distinct shares to
 * CifsShareToStorageConverter. It then keys the returned graphs back to the original host
 * resources, adding a host-to-share edge in front of each. GetResources asks the host disk
 * management service for the host's disks and may filter them by clustered-mode storage system ids
 * or 7-mode storage system names. It builds a one-edge filesystem-to-LUN graph for each disk it
 * keeps. Both methods pair begin and end log calls through a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.CifsShareFootprintHelper;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SDAdaptor;

using SDResources = SnapDrive.Resources.SDResources;

namespace SnapDrive.Pelnetia.Core.WindowsFileSystemFootprintHelper
{
    public class WindowsFileSystemToStorageConverter : IHostToStorageConverter
    {
        /// <summary>
        /// Convert the Windows volume and directory to storage object graph.
        /// </summary>
        public Dictionary<SDStorageResource, SDStorageObjectGraph> Convert(IEnumerable<SDStorageResource> hostResources, bool getFlexCloneLevel)
        {
            PelnetiaLogger.LogBeginFunction();

            try
            {
                // A null input returns null rather than an empty dictionary, so callers must check
                // for null.
                if (hostResources == null)
                {
                    return null;
                }

                // cifsShareResources holds each share once, while hostResourcesToShareList records
                // which share every host resource maps to, so several drives on one share are
                // converted once and fanned back out afterwards.
                List<SDStorageResource> cifsShareResources = new List<SDStorageResource>();
                Dictionary<SDStorageResource, string> hostResourcesToShareList = new Dictionary<SDStorageResource, string>();

                foreach (SDStorageResource resource in hostResources)
                {
                    string sharePath = null;
                    bool hasShare = PathUtils.GetShareFromHostVolumePath(resource.ResourceName, out sharePath);
                    if (!hasShare)
                    {
                        // A single resource without a share aborts the whole conversion; no
                        // partial result is returned.
                        throw new PelnetiaException(string.Format(SDResources.INVALID_HOST_VOLUME, resource.ResourceName));
                    }
                    SDCIFSShare sdCifsShare = CifsShareUtils.GetCifsShare(sharePath);
                    // The share object is marked as mounted under this resource's name. When a
                    // later resource maps to a share already in the list, its new share object is
                    // not added, so the listed share keeps the first drive's name.
                    sdCifsShare.IsMountedToDrive = true;
                    sdCifsShare.MountedDrive = resource.ResourceName;
                    // Names are compared after ToLower on both sides, so shares differing only in
                    // letter case count as one.
                    SDStorageResource existingResource = cifsShareResources.Find(res => res.ResourceName.ToLower() == sharePath.ToLower());

                    if (existingResource == null)
                    {
                        cifsShareResources.Add(sdCifsShare);
                    }
                   
                    // The indexer is used rather than Add, so a repeated host resource overwrites
                    // its entry instead of throwing. The stored path is lowercased for the match
                    // against graph keys below.
                    hostResourcesToShareList[resource] = sharePath.ToLower();
                }

                IHostToStorageConverter converter = new CifsShareToStorageConverter();
                // The returned graphs are keyed by the share resources, not by the host resources
                // the caller passed in.
                Dictionary<SDStorageResource, SDStorageObjectGraph> graph = converter.Convert(cifsShareResources, getFlexCloneLevel);

                Dictionary<SDStorageResource, SDStorageObjectGraph> resourceFootprints = new Dictionary<SDStorageResource, SDStorageObjectGraph>();
                foreach (KeyValuePair<SDStorageResource, string> item in hostResourcesToShareList)
                {
                    // This is a linear search per host resource. When nothing matches,
                    // FirstOrDefault yields a default pair whose Key is null, which the next check
                    // relies on.
                    KeyValuePair<SDStorageResource, SDStorageObjectGraph> p =
                        graph.Where(p1 => p1.Key.ResourceName.ToLower() == item.Value.ToLower()).FirstOrDefault();
                    // Host resources whose share produced no graph are left out of the result
                    // without any error.
                    if (p.Key != null)
                    {
                        // Each result graph is rooted at the host resource: first a host-to-share
                        // edge, then the share's own edges when the CIFS converter supplied them.
                        SDStorageObjectGraph footprint = new SDStorageObjectGraph(item.Key);
                        footprint.AddEdge(new SDStorageFootprint(item.Key, p.Key));
                        if (p.Value != null && p.Value.Graph != null)
                        {
                            footprint.AddEdge(p.Value.Graph);
                        }
                        resourceFootprints.Add(item.Key, footprint);
                    }
                }

                return resourceFootprints;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Get the WindowsFileSystem information from specified host
        /// </summary>
        /// <param name="hostName">Host Name/IP or Id to query</param>
        public static Dictionary<SDStorageResource, SDStorageObjectGraph> GetResources(
            string hostName, IEnumerable<SDStorageSystemId> storageSystemsCMode, IEnumerable<string> storageSystems7Mode, bool getFlexCloneLevel)
        {
            PelnetiaLogger.LogBeginFunction();
            // Created before the try so that a caught PelnetiaException still returns whatever disks
            // were gathered up to that point.
            Dictionary<SDStorageResource, SDStorageObjectGraph> resources = new Dictionary<SDStorageResource, SDStorageObjectGraph>();

            try
            {
                // VMDK discovery follows the configuration setting, and the FlexClone level flag
                // is passed through unchanged.
                GetDisksRequest request = new GetDisksRequest();
                request.Host = hostName;
                request.GetDiskOnVmdks = SiConfigSettings.ShouldDiscoverVMDKs;
                request.GetFlexCloneLevel = getFlexCloneLevel;

                PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: BEFORE calling GetDisks()"));
                HostDiskManagementServiceProvider hostDiskMgmtService = new HostDiskManagementServiceProvider();
                GetDisksResponse getDisksResponse = hostDiskMgmtService.GetDisks(request);
                PelnetiaLogger.LogTrace(string.Format("ApplyStorageAttributes: AFTER calling GetDisks()"));

                // A null response or disk list raises PelnetiaException, which the catch below
                // turns into an empty dictionary for the caller.
                if (null == getDisksResponse || null == getDisksResponse.Disks)
                {
                    throw new PelnetiaException(SDResources.ENUM_DISKS_FAILED);
                }

                if (getDisksResponse.Disks.Count == 0)
                {
                    PelnetiaLogger.LogTrace("getDisksResponse.Disks.Count = 0.");
                    return resources;
                }
                else
                {
                    PelnetiaLogger.LogTrace(string.Format("getDisksResponse.Disks = {0}", getDisksResponse.Disks.Count()));
                }

                // A null or empty list turns that filter off. The disk loop keeps every disk only
                // when both filters are off.
                bool bCheckCModeList = true;
                if (storageSystemsCMode == null || storageSystemsCMode.Count() <= 0)
                {
                    bCheckCModeList = false; //Not filtering clustered mode storage systems in this run.
                    PelnetiaLogger.LogTrace("bCheckCModeList = false");
                }
                else
                {
                    // The ids are joined with newlines just for the trace. Aggregate needs a
                    // non-empty sequence, which the count check above guarantees.
                    PelnetiaLogger.LogTrace(string.Format("Specified C-Mode Storage System Identity: {0}", storageSystemsCMode.Select(
                        storagesystem => storagesystem.Identity).Aggregate(
                        (identity, identityAppend) => identity + System.Environment.NewLine + identityAppend)));
                }

                bool bCheck7ModeList = true;
                if (storageSystems7Mode == null || storageSystems7Mode.Count() <= 0)
                {
                    bCheck7ModeList = false; //Not filtering 7-mode storage systems in this run.
                    PelnetiaLogger.LogTrace("bCheck7ModeList = false");
                }
                else
                {
                    PelnetiaLogger.LogTrace(string.Format("Specified 7-Mode Storage System Identity: {0}", storageSystems7Mode.Aggregate(
                        (identity, identityAppend) => identity + System.Environment.NewLine + identityAppend)));
                }

                foreach (VDInfo vdInfo in getDisksResponse.Disks)
                {
                    //Filter C-Mode Storage Systems
                    bool bNecessity = false;
                    // filerId stays null when the filer name is empty or the lookup throws. Lookup
                    // errors are logged and swallowed, so such a disk can still pass through the
                    // 7-mode name check.
                    SDStorageSystemId filerId = null;
                    if (!string.IsNullOrEmpty(vdInfo.szFilerName))
                    {
                        PelnetiaLogger.LogTrace(string.Format("vdInfo.szFilerName: {0}", vdInfo.szFilerName));
                        try
                        {
                            filerId = StorageSystemManager.GetStorageSystemId(vdInfo.szFilerName);
                        }
                        catch (Exception e)
                        {
                            PelnetiaLogger.LogTrace(string.Format("Failed to get StorageSystemId for {0}. Error: {1}", vdInfo.szFilerName, e.Message));
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace("vdInfo.szFilerName is null or empty");
                    }

                    // With at least one filter active, a disk is kept if its filer id equals an
                    // entry of the C-mode list under ==, or else if its filer name matches an
                    // entry of the 7-mode list.
                    if (!bCheckCModeList && !bCheck7ModeList)
                    {
                        bNecessity = true; //No filtering has been performed. Everything is acceptable.
                    }
                    else //filtering is requested. Which level of filtering?
                    {
                        if (bCheckCModeList && filerId != null && filerId.IsValid)
                        {
                            //Check for the C-Mode Filer List
                            if (storageSystemsCMode
                                .Select(storageSystemId => storageSystemId)
                                .Where(storageSystemId => storageSystemId == filerId).Count() > 0)
                            {
                                bNecessity = true;
                                PelnetiaLogger.LogTrace("Found this in C-mode filer list");
                            }
                        }

                        if (!bNecessity) //Not found in the C-Mode filers...
                        {
                            // The 7-mode match ignores case: with the list {"filerA"} and
                            // szFilerName "FILERA", string.Compare with ignoreCase true returns 0
                            // and the disk is kept.
                            if (bCheck7ModeList)
                            {
                                //Check for the 7-Mode Filer List
                                if (storageSystems7Mode.Select(storageSystem => storageSystem).Where(
                                        storageSystem => (string.Compare(storageSystem, vdInfo.szFilerName, true) == 0)).Count() > 0)
                                {
                                    bNecessity = true;
                                    PelnetiaLogger.LogTrace("Found this in 7-mode filer list");
                                }
                            }
                        }
                    }

                    // Disks rejected by the filters are logged by filer name and skipped.
                    if (!bNecessity)
                    {
                        PelnetiaLogger.LogTrace(string.Format("skip this filer - {0}", vdInfo.szFilerName));
                        continue;
                    }

                    // The host-side filesystem and the storage-side LUN are filled from the same
                    // VDInfo. The LUN also gets the mode looked up by filer name and the possibly
                    // null filerId.
                    SDFilesystem windowsFileSystemResource = new SDFilesystem();
                    SANLegacySupportUtils.SetSanStorageFootprintHostResource(windowsFileSystemResource, vdInfo);
                 
                    SDStorageSystemLUN storageSystemLunResource = new SDStorageSystemLUN();
                    string storageSystemMode = StorageSystemManager.GetStorageSystemMode(vdInfo.szFilerName);

                    SANLegacySupportUtils.SetSanStorageFootprintStorageSystemResource(storageSystemLunResource,
                                                                                      vdInfo,
                                                                                      storageSystemMode,
                                                                                      filerId);

                    SDStorageFootprint footprint = new SDStorageFootprint(windowsFileSystemResource, storageSystemLunResource);

                    // Each kept disk gets its own graph rooted at its filesystem resource, with
                    // one edge to its LUN.
                    SDStorageObjectGraph resourceFootprints = new SDStorageObjectGraph(windowsFileSystemResource);
                    resourceFootprints.AddEdge(footprint);

                    // If an equal key were already present, Add would throw ArgumentException.
                    // That is not a PelnetiaException, so it would reach the caller.
                    resources.Add(windowsFileSystemResource, resourceFootprints);
                }

                // An empty result after filtering is only traced, not treated as an error.
                if (resources.Count() == 0)
                {
                    if ((storageSystemsCMode != null && storageSystemsCMode.Count() > 0) ||
                        (storageSystems7Mode != null && storageSystems7Mode.Count() > 0))
                    {
                        PelnetiaLogger.LogTrace("There is no LUN on the specified storage systems.");
                    }
                }
            }
            catch (PelnetiaException exception)
            {
                // Only PelnetiaException is caught here, so a partial result is returned. Any other
                // exception propagates to the caller.
                PelnetiaLogger.LogError(string.Format("Catch an exception. Error code: {0}. Details: {1} ", exception.ErrorCode, exception.Message));
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            // The dictionary is returned after a caught PelnetiaException too, holding whatever
            // disks were added before the failure.
            return resources;
        }
    }
}
