using SDManagedInterfaces;

namespace SDManagedAdaptor
{
    // Opaque stand-ins for the storage service's COM interfaces and event sinks that the connection classes hold
    // pointers to. The native service is not here: the connections talk to the storage-service stand-in
    // (stubs/SDStorageService) instead, and these pointers stay null.
    public struct IVirtualDisk { }
    public struct IVirtualDisk2 { }
    public struct IVirtualDisk4 { }
    public struct IVirtualDisk6 { }
    public struct IPathManagement { }
    public struct IIGroupMgmt { }
    public struct INTFSHolePunch { }
    public struct ISnapDriveInterfaceVersion { }
    public struct VirtualDiskEventSink { }
    public struct _IVirtualDiskEvents { }
    public struct IConnectionPoint { }
    public struct ISnapShot { }
    public struct ISnapShot2 { }
    public struct ISnapShot3 { }
    public struct ISnapShot4 { }
    public struct ISnapVault { }
    public struct SnapShotEventSink { }
    public struct _ISnapShotEvents { }
    public struct IISCSIFabric { }
    public struct IFCPFabric { }
    public struct ISpaceReservationsMonitor { }
    public struct ITransportProtocol { }
    public struct IHyperVSupport { }
    public struct IPassthroughDisk1 { }

    // The adaptors' events, with the signatures of 033's handlers.
    public delegate void OnVLDOperationProgress(string szPath, string szMachineName, M_EPROGTYPE eProgress);
    public delegate void OnVLDOperationPercentageProgress(string szPath, string szMachineName, M_EPROGTYPE eProgress, uint dwProgress);
    public delegate void OnSnapOpProgress(string strSnapName, string szMachineName, M_EPROGTYPE eProgress);
    public delegate void OnSnapReady(SnapShotDriveInput pDriveInfo, string strSnapName, string szMachineName);

    /// <summary>What the virtual-disk connection's event sink calls on its adaptor.</summary>
    public interface IVirtualDiskEvent
    {
        void RaiseEvent(string szPath, string szMachineName, M_EPROGTYPE eProgress);
        void RaiseVirtualDiskEventProgress(string szPath, string szMachineName, M_EPROGTYPE eProgress, uint dwProgress);
    }

    /// <summary>What the snapshot connection's event sink calls on its adaptor.</summary>
    public interface ISnapShotEvent
    {
        void RaiseSnapOpProgressEvent(string strSnapName, string szMachineName, M_EPROGTYPE eProgress);
        void RaiseSnapReadyEvent(SnapShotDriveInput pDriveInfo, string strSnapName, string szMachineName);
    }
}
