using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    public class ResourceGraphInfo
    {
        /// <summary>
        /// Dictionary holding max possible storage objects(Volume, LUN, Qtree) belong to given Resource
        /// </summary>
        #region Dictionary holding max possible storage objects
        public Dictionary<SDStorageResource, SDStorageObjectGraph> ResourceGraph { get; set; }
        #endregion

        public ResourceGraphInfo()
        {
            // Initialize Storage Resource Graph
            ResourceGraph = new Dictionary<SDStorageResource, SDStorageObjectGraph>();
        }

        /// <summary>
        /// The dictionary passed in is kept as is, not copied, so later changes show up on both
        /// sides. A null here is tolerated only by the methods that check for a null graph.
        /// </summary>
        public ResourceGraphInfo(Dictionary<SDStorageResource, SDStorageObjectGraph> graph)
        {
            // Initialize Storage Resource Graph
            ResourceGraph = graph;
        }

        /// <summary>
        /// Adds Resource and its Storage Graph to the Resource Graph
        /// </summary>
        /// <param name="resource">Resource on which operation to be performed</param>
        /// <param name="graph">Storage object graph holds maximum possible storage objects for the resource</param>
        #region Add to Resouce Graph
        public void AddResourceGraph(SDStorageResource resource, SDStorageObjectGraph graph)
        {
            // The indexer replaces any existing graph for the same resource instead of throwing.
            // Key equality depends on how SDStorageResource defines Equals and GetHashCode.
            ResourceGraph[resource] = graph;
        }
        #endregion

        /// <summary>
        /// Obtains Storage volume list for the given Host
        /// </summary>
        /// <returns>IEnumerable of Storage Volume Names as strings</returns>
        #region Get list of Storage Volume Names
        public IEnumerable<string> GetStorageVolumeList()
        {
            try
            {
                // 1. GetStorageVolumes
                PelnetiaLogger.LogBeginFunction();
                // This call logs its own begin and end, so the log shows nested begin/end pairs.
                IEnumerable<SDStorageVolume> listVol = GetStorageVolumes();

                // 2. Ignore Duplicate entries and return list of storage volumes
                IEnumerable<string> listVolNames = (from volume in listVol
                                                    select volume.Name).Distinct();

                // Return
                return listVolNames;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion

        /// <summary>
        /// Obtains Storage volumes for the given Host
        /// </summary>
        /// <returns>IEnumerable of Storage Volumes</returns>
        #region Get list of Storage Volumes
        public IEnumerable<SDStorageVolume> GetStorageVolumes()
        {
            try
            {
                // Log
                PelnetiaLogger.LogBeginFunction();

                // Local variables
                List<SDStorageVolume> volList = new List<SDStorageVolume>();
                // A null ResourceGraph is not guarded here, unlike the other lookups, so the
                // foreach would throw NullReferenceException.
                IEnumerable<SDStorageVolume> volumes;

                // Go thro' all the resources in Resource Graph
                foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> itrGraph in ResourceGraph)
                {
                    // Get list of volumes for the current resource in Resource Graph
                    volumes = itrGraph.Value.GetStorageVolumes();
                    // A null or empty volume list from a graph is skipped. Duplicates across
                    // resources are kept here; GetStorageVolumeList removes them by name.
                    if (volumes != null && volumes.Count() > 0)
                    {
                        // Add obtained volumes to the list
                        volList.AddRange(volumes);
                    }
                }

                // Return
                return volList;
            }
            finally
            {
                // Log
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion

        /// <summary>
        /// Obtains Storage SystemDirectories for the given path
        /// </summary>
        /// <param name="path">Path of the resource for which Storage SystemDirectories to be obtained</param>
        /// <returns>IEnumerable of Storage SystemDirectories</returns>
        #region Get list of Storage SystemDirectories
        public IEnumerable<SDStorageSystemDirectory> GetStorageSystemDirectories(string path)
        {
            try
            {
                // Log
                PelnetiaLogger.LogBeginFunction();

                // Check whether the given path is null or empty
                if (string.IsNullOrEmpty(path))
                {
                    //Log Trace
                    PelnetiaLogger.LogTrace("Path is null", null, null);
                    // Null is returned, not an empty sequence, so callers must check for null.
                    return null;
                }

                // Check whether ResourceGraph is null
                if (ResourceGraph == null || ResourceGraph.Count() <= 0)
                {
                    // Log Trace
                    PelnetiaLogger.LogTrace("Graph is null", null, null);
                    // Returns null for an empty graph, the same as for a missing path.
                    return null;
                }

                // Get SDStorageObjectGraph from ResourceGraph 
                IEnumerable<KeyValuePair<SDStorageResource, SDStorageObjectGraph>> graphItr = from itrGraph in ResourceGraph 
                                                                                              select itrGraph;


                // Get Storage SystemDirectories of the graphs matching the given path
                var query = from itrGraph in graphItr 
                            where itrGraph.Key.ResourceName.ToLower() == path.ToLower() 
                            select itrGraph.Value into graph
                            where graph != null 
                            select graph.GetStorageSystemDirectories();

                // Only the first resource whose name matches (ignoring case) counts, even if it
                // yields null. With no match, FirstOrDefault() returns null, like the other
                // not-found cases. A resource with a
                // null graph is skipped and a later match can be used.
                return query.FirstOrDefault();
            }
            finally
            {
                // Log
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion

        /// <summary>
        /// Obtains Storage volumes for the given Host
        /// </summary>
        /// <returns>IEnumerable of Storage Volumes</returns>
        #region Get list of Storage Volumes
        public IEnumerable<SDStorageVolume> GetStorageVolumes(SDStorageResource resource)
        {
            try
            {
                // Log
                PelnetiaLogger.LogBeginFunction();

                // Check whether resource is null
                if (resource == null)
                {
                    // Log Trace
                    PelnetiaLogger.LogTrace("Resource is null", null, null);
                    // A null resource gives null, but an unknown resource gives
                    // KeyNotFoundException from the indexer below. The result is a new list, so
                    // callers can change it without touching the graph.
                    return null;
                }

                // Local variables
                List<SDStorageVolume> volList = new List<SDStorageVolume>();
                IEnumerable<SDStorageVolume> volumes;

                // Get volume list from the resource given
                volumes = ResourceGraph[resource].GetStorageVolumes();
                // Count() may enumerate the sequence once more before AddRange enumerates it
                // again.
                if (volumes != null && volumes.Count() > 0)
                {
                    // Add obtained volumes to the list
                    volList.AddRange(volumes);
                }

                // Return
                return volList;
            }
            finally
            {
                // Log
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion

        /// <summary>
        /// Obtains State information for the Resource Graph
        /// </summary>
        /// <param name="error">If state is partial, this gives error message</param>
        /// <returns>ResourceLayOutState including OK, Error and Partial</returns>
        #region Get Resource layout state
        public ResourceLayOutState GetResourceLayOutState(out String error)
        {
            //Initialize error
            error = String.Empty;

            // This default is replaced on every path below. It does not stand for "no graphs";
            // that case returns early with its own message.
            ResourceLayOutState layoutState = ResourceLayOutState.error;

            // Check whether there are any Resources in the Graph
            if(ResourceGraph == null || ResourceGraph.Count() <= 0)
            {
                layoutState = ResourceLayOutState.error;
                // An empty or missing graph is reported as error with a fixed resource message,
                // not as ok, so a caller never reads an empty layout as healthy.
                error = SDResources.RESOURCE_ERRORCOULD_425;
                return layoutState;
            }

            // Get Storage Object graph as List from the Resource Graph
            IEnumerable<SDStorageObjectGraph> erroredGraph = from graph in (from graph in ResourceGraph.Values 
                                                                            select graph) 
                                                             where graph.ErrorCode != 0
                                                             select graph;

            // Determine Layout state of the Resource
            if (erroredGraph == null || erroredGraph.Count() <= 0)
            {
                // If there is no errored graph, then set layout state to OK
                layoutState = ResourceLayOutState.ok;
                return layoutState;
            }
            
            // Graph has some errored sub graphs
            if(erroredGraph.Count() == ResourceGraph.Values.Count())
            {
                // All the sub graphs organized for the resource got failed in previous operation, so set the layout state to Error
                layoutState =  ResourceLayOutState.error;
            }
            else
            {
                // Some Sub graphs organized for the given resource got failed in previous operation, so set the layout state to Partial
                layoutState = ResourceLayOutState.partial;
            }

            // Get Error message
            IEnumerable<string> graphMessages = from graph in erroredGraph 
                                                select graph.ErrorMessage into message
                                                where !string.IsNullOrEmpty(message)
                                                select message;

            // Check whether message list is null
            if (graphMessages == null || graphMessages.Count() <= 0)
            {
                // Some graphs failed but none gave a message, so a generic resource message is
                // used and error is never left empty for a failed or partial state.
                error = SDResources.RESOURCE_ERRORCOULD_426;
            }
            else
            {
                // Obtain Error message by appending error message of each sub graph
                error = graphMessages.Aggregate((message, messageAppend) => message + Environment.NewLine + messageAppend);
            }
            
            // Return
            return layoutState;
        }
        #endregion

        /// <summary>
        /// Obtains Relative Physical path for the given resource from Resource Graph
        /// </summary>
        /// <param name="resourceName">Name of the resource</param>
        /// <returns>Relative Physical path for the given resource</returns>
        #region Get Relative Physical Path for the given resource
        public string GetRelativePhysicalPath(string resourceName)
        {
            try
            {
                //Log Begin
                PelnetiaLogger.LogBeginFunction();

                //Check whether resource name is null or empty
                if (string.IsNullOrEmpty(resourceName))
                {
                    // An empty name returns before any trace is logged. The finally block still
                    // logs the end of the function.
                    return null;
                }

                PelnetiaLogger.LogTrace(string.Format("Resource name: {0}", resourceName), null, null);

                //For every SDStorageObjectGraph in the Resource Graph
                
                foreach (KeyValuePair<SDStorageResource, SDStorageObjectGraph> pairResourceGraph in ResourceGraph)
                {
                    PelnetiaLogger.LogTrace(string.Format("Resource name in Graph : {0}", pairResourceGraph.Key.ResourceName), null, null);
                    // The name match ignores case, like the ToLower comparison used for
                    // directories. Several keys may match the same name, and the first one with a
                    // non-empty path wins.
                    if (String.Compare(pairResourceGraph.Key.ResourceName, resourceName, true) == 0)
                    {
                        //Get RelativePhysicalPath
                        PelnetiaLogger.LogTrace(string.Format("SDStorageObjectGraph::GetRelativePhysicalPath({0})", pairResourceGraph.Key.ResourceName), null, null);
                        // A matching resource whose graph gives a null or empty path does not end
                        // the search. The loop goes on to the next matching key, so dictionary
                        // order decides which path is returned when more than one has one.
                        string phyPath = pairResourceGraph.Value.GetRelativePhysicalPath(resourceName);

                        PelnetiaLogger.LogTrace(string.Format("Returned RelativePhysicalPath: {0} - {1}", phyPath, resourceName), null, null);
                        //Check whether the returned physical path is null or empty, if so, continue with next iteration
                        if (phyPath != null && !string.IsNullOrEmpty(phyPath))
                        {
                            //If Relative physical path is not null then return the path
                            return phyPath;
                        }
                    }
                }

                //Log
                PelnetiaLogger.LogTrace(string.Format("RelativePhysicalPath is null for Resource {0}", resourceName), null, null);

                // Null covers three cases: an empty name, no matching resource, and matching
                // resources that all gave empty paths. Callers cannot tell these apart.
                return null;
            }
            finally
            {
                //LogEnd
                PelnetiaLogger.LogEndFunction();
            }
        }
        #endregion
    }
}
