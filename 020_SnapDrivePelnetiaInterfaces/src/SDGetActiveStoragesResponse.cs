/*
 * Returns the storage object graphs found for a host, together with an SDMessage result and
 * storage licence info. The graphs live in a private list exposed only as a read-only sequence, so
 * callers add them through the constructor, AddGraph or AddGraphs. ToString prints each graph's
 * error when it has one, and otherwise each footprint in that graph.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;

    #endregion

    #region Serialization Contracts

    /// <summary>
    /// SnapDrive.Pelnetia.Interfaces.SDGetActiveStoragesResponse (Class to convey the response of SDGetActiveStorages web method)
    /// </summary>
    [Serializable]
    [DataContract]
    public class SDGetActiveStoragesResponse
    {
        [DataMember]
        public SDMessage Result { get; set; }

        /// <summary>
        /// The field itself is the data member, so the list is serialized even though the public
        /// property has no setter.
        /// </summary>
        [DataMember]
        private List<SDStorageObjectGraph> graphs = new List<SDStorageObjectGraph>();

        /// <summary>
        /// Returns the list itself, typed as IEnumerable, so a caller that holds it sees later
        /// additions.
        /// </summary>
        public IEnumerable<SDStorageObjectGraph> StorageObjectGraphs
        {
            get
            {
                return graphs;
            }
        }

        [DataMember]
        public StorageLicenseInfo StorageLicenseInfoResponse { get; set; }

        #region Constructors

        /// <summary>
        /// The only constructor; a null argument leaves the list empty, and Result and
        /// StorageLicenseInfoResponse stay null.
        /// </summary>
        public SDGetActiveStoragesResponse(IEnumerable<SDStorageObjectGraph> storageObjectGraphs)
        {
            if (storageObjectGraphs != null)
            {
                if (this.graphs == null)
                {
                    this.graphs = new List<SDStorageObjectGraph>();
                }
                this.graphs.AddRange(storageObjectGraphs);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method to add StorageObjectGraph into the list of StorageObjectGraph
        /// </summary>
        /// <param name="graph">Added graph</param>
        public void AddGraph(SDStorageObjectGraph graph)
        {
            // Null graphs are dropped, so every stored graph can be dereferenced in ToString.
            if (graph != null)
            {
                this.graphs.Add(graph);
            }
        }

        /// <summary>
        /// Method to add collection of StorageObjectGraph into the list of StorageObjectGraph
        /// </summary>
        public void AddGraphs(IEnumerable<SDStorageObjectGraph> storageObjectGraphs)
        {
            // A null or empty sequence adds nothing; Count() walks the sequence once before
            // AddRange walks it again.
            if (storageObjectGraphs != null && storageObjectGraphs.Count() > 0)
            {
                this.graphs.AddRange(storageObjectGraphs);
            }
        }

        /// <summary>
        /// SnapDrive.Pelnetia.Interfaces.SDGetActiveStoragesResponse.ToString (Returns a formatted string of current SDGetActiveStoragesResponse object)
        /// </summary>
        /// <returns>Formatted string</returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SDGetActiveStoragesResponse : ");
            foreach (SDStorageObjectGraph graph in this.graphs)
            {
                // A graph counts as failed when it has any error text or a nonzero code, and its
                // footprints are then not printed.
                if (!String.IsNullOrEmpty(graph.ErrorMessage) || graph.ErrorCode != 0)
                {
                    sb.AppendFormat("\r\n Error Message : {0}, Error Code : {1}", graph.ErrorMessage, graph.ErrorCode);
                }
                else
                {
                    // Each footprint's own ToString supplies the text, one tab-indented line per
                    // footprint.
                    foreach (SDStorageFootprint graphinfo in graph.Graph)
                    {
                        sb.AppendFormat("\r\n\tStorage footprint : {0}", graphinfo.ToString());
                    }
                }
            }

            return sb.ToString();
        }
        #endregion
    }
    #endregion
}
