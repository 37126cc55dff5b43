using SnapDrive.Pelnetia.Interfaces.Cifs;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Created data.structure and api to manage CIFS server from pelneTia
    /// </summary>
    public interface SDCIFSServerManagement
    {
        /// <summary>
        /// getcifsServer
        /// </summary>
        /// <param name="request">SDGetCifsServerRequest</param>
        /// <returns>SnapDrive.Pelnetia.Interfaces.Cifs.SDGetCifsServerResponse</returns>
        SDGetCifsServerResponse GetCifsServer(SDGetCifsServerRequest request);

        /// <summary>
        /// provision CIFS Share
        /// </summary>
        /// <param name="request">request for creating share</param>
        /// <returns>response of operation</returns>
        ProvisionCIFSShareResponse ProvisionCIFSShare(ProvisionCIFSShareRequest request);

        /// <summary>
        /// Get ACL of Cifs Share
        /// </summary>
        /// <param name="request">CIFS request</param>
        /// <returns>GetSdCifsShareACLResponse</returns>
        GetSdCifsShareACLResponse GetCifsShareAcl(GetSdCifsShareACLRequest request);

        /// <summary>
        /// delete CifsShare
        /// </summary>
        /// <param name="request">CIFS request</param>
        /// <returns>RemoveCIFSShareResponse</returns>
        RemoveCIFSShareResponse RemoveCIFSShare(RemoveCIFSShareRequest request);

        /// <summary>
        /// Set ACL of Cifs Share
        /// </summary>
        /// <param name="request">CIFS request</param>
        /// <returns>SetSdCifsShareACLResponse</returns>
        SetSdCifsShareACLResponse SetCifsShareAcl(SetSdCifsShareACLRequest request);

        /// <summary>
        /// Get storage footprint of Cifs Share
        /// </summary>
        /// <param name="request">request for storage footprint</param>
        /// <returns>response of operation</returns>
        GetCIFSShareStorageFootPrintResponse GetCIFSShareFootPrint(GetCIFSShareStorageFootPrintRequest request);
    }
}
