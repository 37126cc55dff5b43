using System.Collections.Generic;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Maps host resources to their storage object graphs; getFlexCloneLevel asks for clone level
    /// in the graph.
    /// </summary>
    internal interface IHostToStorageConverter
    {
        /// <summary>
        /// Initialize convert the given list of host resources to SDStorageObjectGraph in parallel
        /// </summary>
        /// <param name="hostResources">IEnumerable of SDStorageResource (host resource)</param>
        /// <returns>key pair of host resource and SDStorageObjectGraph</returns>
        Dictionary<SDStorageResource, SDStorageObjectGraph> Convert(IEnumerable<SDStorageResource> hostResources, bool getFlexCloneLevel);
    }
}
