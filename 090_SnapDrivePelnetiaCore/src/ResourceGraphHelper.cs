using System;
using System.Collections.Generic;
using System.Linq;

using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Core.Storage;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// A clearing house for all the operations pertaining to host to storage operations.
    /// </summary>
    public static class ResourceGraphHelper
    {
        /// <summary>
        /// Retrieve the storage footprint for user specified list of host resources.
        /// </summary>
        public static ResourceGraphInfo GetResourceGraphInfo(IEnumerable<SDStorageResource> resourceList, bool getFlexCloneLevel = false)
        {
        
            // Any failure, including a PelnetiaException, is wrapped in a new PelnetiaException carrying the
            // resource error text.
            try
            {
                PelnetiaLogger.LogBeginFunction();
                ResourceGraphInfo resultInfo;
                Dictionary<SDStorageResource, SDStorageObjectGraph> graphDict = 
                    HostToStorageConverter.GetStorageFootprint(resourceList, getFlexCloneLevel);
                resultInfo = new ResourceGraphInfo(graphDict);
                return resultInfo;
            }
            catch (Exception exception)
            {
                var exp = new PelnetiaException(SDResources.RESOURCE_ERRORFAILE_423, exception);
                PelnetiaLogger.LogError(exp.ToString());
                throw exp;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Returns collection of storage system-wise resource grap info. This storage level graph give
        /// flat input to storage disector rather than the hell input from SD.
        /// Works with assumptions from GetResourceGraphInfo()
        /// </summary>
        public static StorageSystemResourceGraphInfo 
            GetResourceGraphInfoPerStorageSystem(ResourceGraphInfo graphInfo)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                StorageSystemResourceGraphInfo retGraphForStorageSystem = new StorageSystemResourceGraphInfo();

                /// Query graph for sdstorageresource
                foreach (var kvp in graphInfo.ResourceGraph)
                {
                    // Resources are grouped by the storage system that their graph reports.
                    string storageSystem = kvp.Value.GetStorageSystem();
                    retGraphForStorageSystem.AddGraph(storageSystem, kvp.Key, kvp.Value);
                }

                return retGraphForStorageSystem;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


        /// <summary>
        /// Returns collection of storage system-wise resource grap info. This storage level graph give
        /// flat input to storage disector rather than the hell input from SD.
        /// Works with assumptions from GetResourceGraphInfo()
        /// </summary>
        public static StorageSystemResourceGraphInfo
            GetResourceGraphInfoPerStorageSystem(IEnumerable<SDStorageResource> resourceList)
        {
            // Kept outside the try block so the finally can release it even when building the
            // graph fails.
            ResourceGraphInfo resourceGraph = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                /// Get graph of what host tab has to offer.
                resourceGraph = GetResourceGraphInfo(resourceList);

                // The per-system view is built before the release below, so the returned object
                // must not depend on resourceGraph after that point.
                StorageSystemResourceGraphInfo retGraphForStorageSystem = GetResourceGraphInfoPerStorageSystem(resourceGraph);
                return retGraphForStorageSystem;
            }
            finally
            {
                /// Release resourgGraph. This is important because lot of object is
                /// constructed in WMI bridge
                resourceGraph = CoreExtension.Release(resourceGraph);
                PelnetiaLogger.LogEndFunction();
            }
        }

        public static StorageSystemResourceGraphInfo
            GetStorageSystemIndexedGraph(IEnumerable<SDStorageResource> resourceList)
        {
            ResourceGraphInfo resourceGraph = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                /// Get graph of what host layout has to offer.
                resourceGraph = GetResourceGraphInfo(resourceList);

                /// Validate the graph. We will have left, right distinction only if there is any error.
                string currentError = string.Empty;
                // The layout is checked before grouping, so an inconsistent host layout fails here
                // and never reaches the storage calls.
                ResourceLayOutState layoutstate = resourceGraph.GetResourceLayOutState(out currentError);


                if (layoutstate == ResourceLayOutState.error)
                {
                    PelnetiaException exception = new PelnetiaException(
                          SDResources.RESOURCE_FAILEDTODE_424 + Environment.NewLine + currentError,
                          SDResources.BACKUPMA_PLEASEMAKE_349);
                    PelnetiaLogger.LogError(exception.Message);
                    throw exception;
                }


                /// This dictionary will group graph of storage system with hierarchy of host devices
                /// treed over that storage systems.
                StorageSystemResourceGraphInfo retGraphForStorageSystem = GetResourceGraphInfoPerStorageSystem(resourceGraph);
                return retGraphForStorageSystem;
            }
            finally
            {
                /// Release resourgGraph. This is important because lot of object is
                /// constructed in WMI bridge 
                resourceGraph = CoreExtension.Release(resourceGraph);

                PelnetiaLogger.LogEndFunction();
            }
        }

    }
}
