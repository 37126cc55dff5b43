/*
 * Holds the storage layout found for one host resource as a list of footprint edges, plus an error
 * code and message from discovery. Edges come in through the constructors or AddEdge. Each query
 * walks the list and casts each edge's storage-system end to a directory or to
 * ISDStorageSystemResource. From that it gets directories, volumes, volume names, the first
 * volume's Vserver, a relative path or the last edge's resource. IsValid turns a nonzero error
 * code into a composed message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [DataContract]
    public class SDStorageObjectGraph
    {
        /// <summary>
        /// Returns the graph's root resource, held in storageResource, not the host end of any
        /// edge.
        /// </summary>
        public SDStorageResource HostResource
        {
            get { return this.storageResource; }
        }
        public IEnumerable<SDStorageFootprint> Graph
        {
            get { return this.graph; }
        }
        /// <summary>
        /// The initializers run before any constructor, which then overwrites storageResource with
        /// its argument, even when that argument is null.
        /// </summary>
        [DataMember]
        private SDStorageResource storageResource = new SDStorageResource();
        [DataMember]
        private List<SDStorageFootprint> graph = new List<SDStorageFootprint>();

        /// <summary>
        /// ErrorMessage and ErrorCode are not DataMember, so data-contract serialization does not
        /// carry them and a deserialized graph has code 0.
        /// </summary>
        public string ErrorMessage { get; set; }
        public int ErrorCode { get; set; }

        /// <summary>
        /// A null graphEdges leaves the list empty. Null entries inside graphEdges are added as
        /// they are, unlike AddEdge, which rejects them.
        /// </summary>
        public SDStorageObjectGraph(SDStorageResource resource, IEnumerable<SDStorageFootprint> graphEdges)
        {
            this.storageResource = resource;
            if (graphEdges != null)
            {
                this.graph.AddRange(graphEdges);
            }
        }

        public SDStorageObjectGraph(SDStorageResource resource)
        {
            this.storageResource = resource;
        }

        public void AddEdge(SDStorageFootprint edge)
        {
            if (null != edge)
            {
                this.graph.Add(edge);
            }
            else
            {
                throw new ArgumentNullException("edge is null");
            }
        }

        /// <summary>
        /// Edges go in one at a time through AddEdge. A null element throws only after the earlier
        /// elements have already been added.
        /// </summary>
        public void AddEdge(IEnumerable<SDStorageFootprint> edges)
        {
            if (null != edges)
            {
                foreach (var edge in edges)
                {
                    this.AddEdge(edge);
                }
            }
            else
            {
                throw new ArgumentNullException("edges enumerable is null");
            }
        }

        /// <summary>
        /// Returns null, not an empty sequence, when there are no edges. Otherwise it returns a
        /// lazy query over the live list, so edges added later show up when it is enumerated. Edges
        /// whose storage end is not a directory are filtered out.
        /// </summary>
        public IEnumerable<SDStorageSystemDirectory> GetStorageSystemDirectories()
        {
            if (null == this.graph || this.graph.Count <= 0)
            {
                return null;
            }

            var directories = from footprint in this.graph
                              select footprint.StorageSystemResource as SDStorageSystemDirectory into resource
                              where null != resource
                              select resource;

            return directories;
        }

        public IEnumerable<SDStorageVolume> GetStorageVolumes()
        {
            if (null == this.graph || this.graph.Count <= 0)
            {
                return null;
            }

            // Example: edge A has a directory with volume V, and edge B has a LUN whose Volume is
            // null. The query yields only V. An edge whose storage end does not implement
            // ISDStorageSystemResource is dropped before Volume is read.
            var volumes = from footprint in this.graph
                          select footprint.StorageSystemResource as ISDStorageSystemResource into resource
                          where null != resource
                          select resource
                              into storageResource
                              select storageResource.Volume
                                  into volume
                                  where null != volume
                                  select volume;
            return volumes;
        }

        public IEnumerable<string> GetStorageVolumeList()
        {
            var volumes = this.GetStorageVolumes();
            // Count() runs the lazy query once here, and the name query runs it again. The result
            // is null when no edge has a volume, even if edges exist.
            if (null == volumes || volumes.Count() <= 0)
            {
                return null;
            }

            var volumeNames = from volume in volumes
                              select volume.Name;
            return volumeNames;
        }

        /// <summary>
        /// Returns an empty string, not null, when there are no volumes. Otherwise it returns the
        /// Vserver of the first volume in edge order, which is null if that volume has none.
        /// </summary>
        public string GetStorageSystem()
        {
            var volumes = this.GetStorageVolumes();
            if (null == volumes || volumes.Count() <= 0)
            {
                return string.Empty;
            }

            var storageSystems = from volumeName in volumes
                                 select volumeName.Vserver;
            return storageSystems.ElementAt(0);
        }
        /// <summary>
        /// Returns true only when ErrorCode is 0, even if the graph is empty. Example: code 5,
        /// ErrorMessage "timeout", edges present, host printing as "H" gives "Failed to determine
        /// storage layout for [H]. timeout".
        /// </summary>
        public bool IsValid(out string error)
        {
            var valid = true;

            error = string.Empty;
            if (0 == this.ErrorCode)
            {
                return valid;
            }

            valid = false;
            string nameOfHost = string.Empty;
            if (null != this.HostResource)
            {
                nameOfHost = this.HostResource.ToString();
            }

            if (this.ErrorCode != 0)
            {
                error = !string.IsNullOrEmpty(this.ErrorMessage) ? this.ErrorMessage
                    : "The storage layout could not determined due to an unknown error";
            }

            // The empty-graph text is appended directly after the error text, so both appear when
            // the code is nonzero and there are no edges.
            if (null == this.Graph || this.Graph.Count() <= 0)
            {
                error += "The storage layout is empty/unknown";
            }

            error = string.Format("Failed to determine storage layout for [{0}]. {1}",
                nameOfHost, error);

            return valid;
        }

        /// <summary>
        /// Matches the edge's host-end name against resourceName without regard to case, using
        /// current-culture string.Compare, and returns the first match's RelativePhysicalPath.
        /// Edges whose storage end is not a directory, or whose directory name is null, are
        /// skipped.
        /// </summary>
        public string GetRelativePhysicalPath(string resourceName)
        {
            try
            {
                if (this.graph == null || this.graph.Count <= 0 || resourceName == null)
                {
                    return null;
                }

                foreach (var footprint in this.graph)
                {
                    var sysDir = footprint.StorageSystemResource as SDStorageSystemDirectory;
                    if (sysDir != null && sysDir.ResourceName != null && string.Compare(footprint.HostResource.ResourceName, resourceName, true) == 0)
                    {
                        return sysDir.RelativePhysicalPath;
                    }
                }

                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
        /// <summary>
        /// The loop overwrites sdResource on every edge, so the result is the last edge's storage
        /// end. It is null when that last end does not implement the interface, even if earlier
        /// ones do.
        /// </summary>
        public ISDStorageSystemResource GetStorageSystemResource()
        {
            if (this.graph == null || this.graph.Count <= 0)
            {
                return null;
            }
            ISDStorageSystemResource sdResource = null;
            foreach (var footprint in this.graph)
            {
                sdResource = footprint.StorageSystemResource as ISDStorageSystemResource;
            }
            return sdResource;
        }
    }
}
