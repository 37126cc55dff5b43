/*
 * Declares the WCF service and callback contracts shared by clients and the service for disk
 * provisioning, configuration, FCP initiators and Hyper-V, plus two enums carried across them.
 * Every two-way operation returns void and sends its results back through out parameters in the
 * reply. Failure arrives as a typed fault whose detail is an SDResult, so callers catch
 * FaultException<SDResult> instead of reading a return code. Each service contract names a
 * callback contract, so it needs a duplex binding, and the server pushes notifications to the
 * client through one-way callback calls.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Values take the default numbering from zero in declared order (e_NOT_CONNECTED = 0,
    /// e_ESTABLISHING_CONNECTION = 2), so inserting a member shifts every later value for any code
    /// that stores or compares the numbers.
    /// </summary>
    public enum CONNECTION_STATUS
    {
        e_NOT_CONNECTED,
        e_CONNECTED,
        e_ESTABLISHING_CONNECTION
    }

    /// <summary>
    /// With DataContract on the enum, DataContractSerializer sends only members marked EnumMember,
    /// and sends them by name rather than number. A member added without EnumMember cannot be
    /// serialized, and renaming one breaks peers still using the old name.
    /// </summary>
    [DataContract]
    public enum EVLDICONDISKTYPE
    {
        [EnumMember]
        DEDICATED_LUN_DISK,
        [EnumMember]
        DEDICATED_VLD_DISK,
        [EnumMember]
        CLUSTERED_LUN_DISK,
        [EnumMember]
        CLUSTERED_VLD_DISK,
        [EnumMember]
        MIRRORED_DEDICATED_LUN_DISK,
        [EnumMember]
        MIRRORED_DEDICATED_VLD_DISK,
        [EnumMember]
        MIRRORED_CLUSTERED_LUN_DISK,
        [EnumMember]
        MIRRORED_CLUSTERED_VLD_DISK,
        [EnumMember]
        READ_WRITE_LUN_DISK_IN_SNAPSHOT,
        [EnumMember]
        READ_WRITE_VLD_DISK_IN_SNAPSHOT,
        [EnumMember]
        READ_ONLY_VLD_DISK_IN_SNAPSHOT,
        [EnumMember]
        DISK_IN_SNAPSHOT,
        [EnumMember]
        SAN_BOOT_DISK,
        [EnumMember]
        PASS_THROUGH_LUN
    }

    /// <summary>
    /// Inherits every ILUNProvisioningService operation, so an endpoint for this contract serves
    /// both sets. WCF requires a derived contract's callback contract to equal or derive from the
    /// base's, and both name ILUNProvisioningServiceEvent. Operation names must be unique across
    /// the combined set, so a variant that adds an output gets a new name, as the trailing 1
    /// operations do, rather than an overload.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(ILUNProvisioningServiceEvent))]
    public interface ILUNProvisioningService_v11 : ILUNProvisioningService
    {
        
        /// <summary>
        /// On success the updated disk description comes back in pVDInfo. On failure the reply is
        /// an SDResult fault and no out value reaches the caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void ShrinkVirtualDisk(VDShrinkParam pShrinkParam,
                               out VDInfo pVDInfo);

	    /// <summary>
	    /// Returns expand and shrink information together in one reply, so a client can decide
	    /// between ShrinkVirtualDisk and the inherited ExpandVirtualDisk without two calls.
	    /// </summary>
	    [FaultContract(typeof(SDResult))]
        [OperationContract]
        void CanResizeVirtualDiskUsingFilerNameAndPath(String filername,
                                                        String filerpath,
                                                        out VDExpandInfo pExpandInfo,
                                                        out VDShrinkInfo pShrinkInfo);

	    [FaultContract(typeof(SDResult))]
        [OperationContract]
        void GetVSDataStores(bool bShared, 
		                     out List<VDVSDataStores> pVmfsDataStoreArr );

        /// <summary>
        /// Takes the same inputs as the inherited CanExpandVirtualDiskUsingFilerNameAndPath but
        /// also returns the disk's VDInfo in the same reply.
        /// </summary>
        [FaultContract(typeof(SDResult))]
        [OperationContract]
        void CanExpandVirtualDiskUsingFilerNameAndPath1(String filername, String filerpath, 
                                                       out VDExpandInfo pExpandInfo, 
                                                       out VDInfo pVDInfo1);

	    /// <summary>
	    /// Combines the outputs of CanResizeVirtualDiskUsingFilerNameAndPath with the disk's
	    /// VDInfo, so all three values come back in one reply.
	    /// </summary>
	    [FaultContract(typeof(SDResult))]
        [OperationContract]
        void CanResizeVirtualDiskUsingFilerNameAndPath1(String filername, String filerpath, 
                                                        out VDExpandInfo pExpandInfo,
                                                        out VDShrinkInfo pShrinkInfo, 
                                                        out VDInfo pVDInfo1);
    }

    /// <summary>
    /// Its callback contract, IGenericEvent, has one operation with a single string argument, so
    /// any notification this service sends must fit in that string.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface IConfigManagementService : IRemoteServer
    {
        /// <summary>
        /// OutAttribute on an out parameter repeats what out already marks. These contracts use
        /// both forms, and both behave the same on the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetDFMConfigList([OutAttribute] out List<DFMConfig> DFMConfigBuffer);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void SetDFMConfig(DFMConfig config);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void DeleteDFMConfig(String szHostName, String szUserName);

        /// <summary>
        /// WebServiceVersionProvider calls this once per instance and derives interface versions
        /// from the URLs in the returned service list.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetWebServicesInfo([OutAttribute] out GetWebServicesInfoResponse response);
    }

    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface IFCPManagementService : IRemoteServer
    {
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetConnectedFCPInitiators(string sHostName, string sFilerName, [OutAttribute] out List<VDInitiator> ppInitiators);
    }
    
    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface IHyperVManagementService : IRemoteServer
    {
        /// <summary>
        /// Like every operation here, it reports its answer through an out parameter rather than a
        /// return value.
        /// </summary>
        [FaultContract(typeof(SDResult))]
        [OperationContract]
        void IsHyperVRoleEnabled([OutAttribute] out Boolean bRoleEnabled);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetHypervSystemDetails([OutAttribute] out HyperVSystemDetails details);
    }

    /// <summary>
    /// Does not inherit IHyperVManagementService, so a client bound to this contract cannot call
    /// IsHyperVRoleEnabled or GetHypervSystemDetails. Several operation names repeat ones in
    /// ILUNProvisioningService with different signatures, which WCF allows because each contract is
    /// separate.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IGenericEvent))]
    public interface IHyperVManagementService2 : IRemoteServer
    {
        [FaultContract(typeof(SDResult))]
        [OperationContract]
        void GetHypervSystemDetails2([OutAttribute] out HyperVSystemDetails2 details2,string vm_name);
        
        [FaultContract(typeof(SDResult))]
        [OperationContract]
        void GetVirtualDiskSystemInfo(bool bInternalCall, [OutAttribute] out VDSysInfoBuffer pBuffer);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void CanConnectVirtualDiskUsingFilerNameAndPath(String filername,
                                                String filerpath,
                                                [OutAttribute] out VDConnectInfo pConnectInfo);

        [FaultContract(typeof(SDResult))]
        [OperationContract]
        void CanCreateVirtualDiskUsingFilerNameAndPath(String filername,
                                               String filerpath,
                                               [OutAttribute] out VDCreateInfo vdCreateInfo);

        /// <summary>
        /// Differs from ILUNProvisioningService.ConnectVirtualDisk by two extra flags, so the
        /// request messages differ and the client must use the proxy for this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void ConnectVirtualDisk(VDConnectParam pConnectParam, bool bIgnoreCloneLicense, bool bFlrMount, [OutAttribute] out VDInfo VDInfo);

        /// <summary>
        /// Unlike the ILUNProvisioningService version of CanCreateVirtualDiskUsingFilerNameAndPath,
        /// the Can check in this contract takes no bDedicated flag. This create call has the same
        /// signature as the base version.
        /// </summary>
        [FaultContract(typeof(SDResult))]
        [OperationContract]
        void CreateVirtualDisk(VDCreateParam pCreateParam,
                  [OutAttribute] out VDInfo VDInfo);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void AttachPassthroughDiskToVM(String filername, String filerpath, String vm_name);
      
        [FaultContract(typeof(SDResult))]
        [OperationContract]
        void DetachPassthroughDiskFromVM(String filername, String filerpath, String vm_name, Int32 iOpType);

        [FaultContract(typeof(SDResult))]
        [OperationContract]
        void SetHyperVParentConfig(HyperVParentConfig inParentConfig);

        [FaultContract(typeof(SDResult))]
        [OperationContract]
        void RemoveHyperVParentConfig(String HostName);
    }

    /// <summary>
    /// Has no ServiceContract attribute of its own. WCF reads its OperationContract methods because
    /// the provisioning contracts name it as CallbackContract.
    /// </summary>
    public interface ILUNProvisioningServiceEvent
    {
        /// <summary>
        /// Being one-way, the server sends the event without waiting for the client to handle it,
        /// and an exception in the client's handler is not reported back to the server.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VirtualDiskEvent(string szPath, string szMachineName, M_EPROGTYPE eProgress);

        /// <summary>
        /// Identifies the disk by serialnumber and adds a percentage in dwPercent, whereas
        /// VirtualDiskEvent identifies it by szPath.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void VirtualDiskEventPercentageProgress(string serialnumber, string szMachineName, M_EPROGTYPE eProgress, uint dwPercent);
    }
    
    [ServiceContract(CallbackContract = typeof(ILUNProvisioningServiceEvent))]
    public interface ILUNProvisioningService : IRemoteServer
    {
        /// <summary>
        /// The bDedicated input comes after the out parameter. The request message carries only the
        /// inputs, so that position has no effect on the wire.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void CanCreateVirtualDiskUsingFilerNameAndPath(String filername,
                                               String filerpath,
                                               [OutAttribute] out VDCreateInfo vdCreateInfo, bool bDedicated);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void CreateVirtualDisk(VDCreateParam pCreateParam,
                  [OutAttribute] out VDInfo VDInfo);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void CanConnectVirtualDiskUsingFilerNameAndPath(String filername,
                                                String filerpath,
                                                [OutAttribute] out VDConnectInfo pConnectInfo, bool bDedicated);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void ConnectVirtualDisk(VDConnectParam pConnectParam,
                  [OutAttribute] out VDInfo VDInfo);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void DeleteVirtualDiskUsingFilerNameAndPath(String filername,
                                            String filerpath, Boolean manageConnections);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void DeleteConnectionToVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, bool manageConnections);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void ForceDeleteConnectionToVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, bool manageConnections);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void CanExpandVirtualDiskUsingFilerNameAndPath(String filername,
                                               String filerpath,
                                               out VDExpandInfo pExpandInfo);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void ExpandVirtualDisk(VDExpandParam pExpandParam,
                   out VDInfo pVDInfo);

        /// <summary>
        /// The whole list comes back in one reply message, so its size is bounded by the binding's
        /// message size limits.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void EnumVirtualDisks([OutAttribute] out List<VDInfo> pBuffer);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetVirtualDiskSystemInfo(bool bInternalCall, [OutAttribute] out VDSysInfoBuffer pBuffer);

        /// <summary>
        /// Has the same signature as GetVirtualDiskSystemInfo but is a separate operation, so it
        /// needs its own name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetVirtualDiskSystemInfo3(bool bInternalCall, [OutAttribute] out VDSysInfoBuffer pBuffer);
        
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetSharedVirtualDiskResInfo(String filername, String filerpath, String szClusName,
                                      out VDSharedResInfo pResInfo);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetNotificationInfo(out VDNotificationInfo pInfo);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void SetNotificationInfo(VDNotificationInfo pInfo,
                                 bool bTest);
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetLicenseInformation([OutAttribute] out List<ModuleStatus> pBuffer);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void SetLicenseInformation(ModuleStatus pLicenseInfo);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetPreferredIP([OutAttribute] out List<PreferredIPAddress> pPreferredIP);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void SetPreferredIP(List<PreferredIPAddress > pPreferredIP);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void AddVolumeMountPoint(String szVolumeName,
                                 String szNewMountPoint,
                                 bool bCreateFolder);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void RemoveVolumeMountPoint(String szVolumeName,
                                    String szVolumeMountPoint);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void CanCreateVolumeMountPoint(String szNewMountPoint,
                                       M_EVolumeCreateParameter pVolumeCreateType,
                                       String szVolumeName,
                                       out String szClusterGroupName);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void PerformDependancyManagement(String szMountPoint,
                                         String szVolumeName,
                                         M_ESharedMountPointOperation pMountPointOperation,
                                          out bool pbManage);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void DoesFilerVolumeExist(String szFilerName,
                                  String szVolumeName,
                                  out bool pbVolumeExist);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void DoesFilerExist(String szFilerName, out bool pbFilerExist);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetFileList(String szFilerName,
                                 String szVolumeName,
                                 String szpath,
                                 [OutAttribute] out List<FileInfo> pBuffer);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetVolumeList(String szFilerName,
                                   [OutAttribute] out List<VolumeInfo> pBuffer);

        /// <summary>
        /// Returns the same M_VDStatistics type as GetStatistics.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void IsHolePunchingRequired(String lpszMountPoint,
                                        out M_VDStatistics pM_VDStatistics);

        /// <summary>
        /// dwTimeOut is an unsigned 32-bit value passed through unchanged.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void StartNTFSHolePunch(String lpszMountPoint,
                                    UInt32 dwTimeOut);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void StopNTFSHolePunch(String lpszMountPoint);

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetStatistics(String lpszMountPoint,
                                   out M_VDStatistics pM_VDStatistics);

        /// <summary>
        /// Returns a list of M_HolePunchDriveInfo entries rather than taking a mount point, unlike
        /// the other hole-punch calls.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetNTFSHolePunchProgress([OutAttribute] out List<M_HolePunchDriveInfo> pHolePunchInfoArr);

        /// <summary>
        /// Subscribe and UnSubscribe take no arguments, so the service can identify the subscriber
        /// only from the incoming call's context, such as its duplex callback channel.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void Subscribe();

        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void UnSubscribe();
        
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void GetLunDescription(string szFilerName,string szFilerPath, out string szDescription);
        
        /// <summary>
        /// As a ref parameter, the caller's string is sent to the service, and the value in the
        /// reply overwrites the caller's variable.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SDResult))]
        void SetLunDescription(string szFilerName, string szFilerPath, ref string szDescription);
    }

    /// <summary>
    /// Used as the callback contract by the configuration, FCP and Hyper-V services. Its single
    /// one-way operation carries one string.
    /// </summary>
    public interface IGenericEvent
    {
        [OperationContract(IsOneWay = true)]
        void GenericMethod(String Param1);
    }
}
