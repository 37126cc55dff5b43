/*
 * Defines a WCF contract of four request/response operations that provision or remove volumes and
 * CIFS shares.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.ServiceModel;

    [ServiceContractAttribute()]
    public interface SDProvisioningManagement
    {
        [OperationContract()]
        SDGetRemoveCIFSShareResponse RemoveCIFSShare(SDGetRemoveCIFSShareRequest request);

        [OperationContract()]
        SDGetRemoveVolumeResponse RemoveVolume(SDGetRemoveVolumeRequest request);

        [OperationContract()]
        ProvisionVolumeResponse ProvisionVolume(ProvisionVolumeRequest request);

        [OperationContract()]
        ProvisionCIFSShareResponse ProvisionCIFSShare(ProvisionCIFSShareRequest request);
    }

    /// <summary>
    /// Adding IClientChannel lets one ChannelFactory proxy reference both call the operations and
    /// be closed or aborted.
    /// </summary>
    public interface SDProvisioningManagementChannel : SDProvisioningManagement, System.ServiceModel.IClientChannel { }
}
