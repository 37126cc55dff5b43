using System.ServiceModel;

namespace SDManagedInterfaces
{
    // The client channel interfaces (contract plus IClientChannel) that the service clients open.
    public interface ILUNProvisioningServiceChannel : ILUNProvisioningService_v11, IClientChannel { }
    public interface ISnapShotManagementServiceChannel : ISnapShotManagementService_v11, IClientChannel { }
    public interface ISpaceReservationChannel : ISpaceReservationsMonitorService, IClientChannel { }
    public interface SnapVaultServiceChannel : ISnapVaultManagementService, IClientChannel { }
    public interface IIGroupMgmtServiceChannel : IiGroupManagementService, IClientChannel { }
    public interface IISCSIFabricServiceChannel : IiSCSIManagementService, IClientChannel { }
    public interface IFCPFabricServiceChannel : IFCPManagementService, IClientChannel { }
    public interface IPathManagementClientChannel : IPathManagementService, IClientChannel { }
    public interface ITransportProtocolServiceChannel : ITransportProtocolService, IClientChannel { }
    public interface IConfigManagementServiceChannel : IConfigManagementService, IClientChannel { }
    public interface IHyperVManagementServiceChannel : IHyperVManagementService, IClientChannel { }
    public interface IHyperVManagementService2Channel : IHyperVManagementService2, IClientChannel { }
    public interface IVirtualServerManagementServiceChannel : IVirtualServerManagementService_v11, IClientChannel { }
    public interface ISDMgmtSvcServiceClientChannel : ISDMgmtSvcService, IClientChannel { }
}
