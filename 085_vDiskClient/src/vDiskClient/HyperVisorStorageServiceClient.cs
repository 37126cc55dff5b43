using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace vDiskClient {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class HyperVisorStorageServiceClient : System.ServiceModel.ClientBase<HyperVisorStorageService>, HyperVisorStorageService {
        
        public HyperVisorStorageServiceClient() {
        }
        
        public HyperVisorStorageServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HyperVisorStorageServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HyperVisorStorageServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HyperVisorStorageServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VersionGetResponse HyperVisorStorageService.VersionGet(VersionGetRequest request) {
            return base.Channel.VersionGet(request);
        }
        
        public Version VersionGet(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader) {
            VersionGetRequest inValue = new VersionGetRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            VersionGetResponse retVal = ((HyperVisorStorageService)(this)).VersionGet(inValue);
            return retVal.APIVersion;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsGuestOperatingSystemSupportedResponse HyperVisorStorageService.IsGuestOperatingSystemSupported(IsGuestOperatingSystemSupportedRequest request) {
            return base.Channel.IsGuestOperatingSystemSupported(request);
        }
        
        public bool IsGuestOperatingSystemSupported(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, OperatingSystem OperatingSystem) {
            IsGuestOperatingSystemSupportedRequest inValue = new IsGuestOperatingSystemSupportedRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.OperatingSystem = OperatingSystem;
            IsGuestOperatingSystemSupportedResponse retVal = ((HyperVisorStorageService)(this)).IsGuestOperatingSystemSupported(inValue);
            return retVal.IsSupported;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImplementationPropertiesGetResponse HyperVisorStorageService.ImplementationPropertiesGet(ImplementationPropertiesGetRequest request) {
            return base.Channel.ImplementationPropertiesGet(request);
        }
        
        public ImplementationProperties ImplementationPropertiesGet(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader) {
            ImplementationPropertiesGetRequest inValue = new ImplementationPropertiesGetRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            ImplementationPropertiesGetResponse retVal = ((HyperVisorStorageService)(this)).ImplementationPropertiesGet(inValue);
            return retVal.ImplementationProperties;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AttributeListResponse HyperVisorStorageService.AttributeList(AttributeListRequest request) {
            return base.Channel.AttributeList(request);
        }
        
        public Attribute[] AttributeList(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, string AttributeBundle, string[] AttributeNames) {
            AttributeListRequest inValue = new AttributeListRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.AttributeBundle = AttributeBundle;
            inValue.AttributeNames = AttributeNames;
            AttributeListResponse retVal = ((HyperVisorStorageService)(this)).AttributeList(inValue);
            return retVal.Attributes;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OperationQueryResponse HyperVisorStorageService.OperationQuery(OperationQueryRequest request) {
            return base.Channel.OperationQuery(request);
        }
        
        public OperationInfo OperationQuery(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, OperationReference OperationReference) {
            OperationQueryRequest inValue = new OperationQueryRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.OperationReference = OperationReference;
            OperationQueryResponse retVal = ((HyperVisorStorageService)(this)).OperationQuery(inValue);
            return retVal.OperationInfo;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OperationIterateResponse HyperVisorStorageService.OperationIterate(OperationIterateRequest request) {
            return base.Channel.OperationIterate(request);
        }
        
        public IterationResult OperationIterate(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, uint MaxIterationSize) {
            OperationIterateRequest inValue = new OperationIterateRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.MaxIterationSize = MaxIterationSize;
            OperationIterateResponse retVal = ((HyperVisorStorageService)(this)).OperationIterate(inValue);
            return retVal.IterationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OperationCancelResponse HyperVisorStorageService.OperationCancel(OperationCancelRequest request) {
            return base.Channel.OperationCancel(request);
        }
        
        public void OperationCancel(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, OperationReference OperationReference) {
            OperationCancelRequest inValue = new OperationCancelRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.OperationReference = OperationReference;
            ((HyperVisorStorageService)(this)).OperationCancel(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IteratorNextResponse HyperVisorStorageService.IteratorNext(IteratorNextRequest request) {
            return base.Channel.IteratorNext(request);
        }
        
        public IterationResult IteratorNext(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, IteratorReference Iterator, uint MaxIterationSize) {
            IteratorNextRequest inValue = new IteratorNextRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Iterator = Iterator;
            inValue.MaxIterationSize = MaxIterationSize;
            IteratorNextResponse retVal = ((HyperVisorStorageService)(this)).IteratorNext(inValue);
            return retVal.IterationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IteratorCancelResponse HyperVisorStorageService.IteratorCancel(IteratorCancelRequest request) {
            return base.Channel.IteratorCancel(request);
        }
        
        public void IteratorCancel(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, IteratorReference Iterator) {
            IteratorCancelRequest inValue = new IteratorCancelRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Iterator = Iterator;
            ((HyperVisorStorageService)(this)).IteratorCancel(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VDiskDiscoverResponse HyperVisorStorageService.VDiskDiscover(VDiskDiscoverRequest request) {
            return base.Channel.VDiskDiscover(request);
        }
        
        public OperationReference VDiskDiscover(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, DiscoveryFilter DiscoveryFilter) {
            VDiskDiscoverRequest inValue = new VDiskDiscoverRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.DiscoveryFilter = DiscoveryFilter;
            VDiskDiscoverResponse retVal = ((HyperVisorStorageService)(this)).VDiskDiscover(inValue);
            return retVal.OperationReference;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VDiskPassThruCreateAndAttachResponse HyperVisorStorageService.VDiskPassThruCreateAndAttach(VDiskPassThruCreateAndAttachRequest request) {
            return base.Channel.VDiskPassThruCreateAndAttach(request);
        }
        
        public OperationReference VDiskPassThruCreateAndAttach(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, LUN[] LUNs) {
            VDiskPassThruCreateAndAttachRequest inValue = new VDiskPassThruCreateAndAttachRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.LUNs = LUNs;
            VDiskPassThruCreateAndAttachResponse retVal = ((HyperVisorStorageService)(this)).VDiskPassThruCreateAndAttach(inValue);
            
            return retVal.OperationReference;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VDiskPassThruDetachAndDeleteResponse HyperVisorStorageService.VDiskPassThruDetachAndDelete(VDiskPassThruDetachAndDeleteRequest request) {
            return base.Channel.VDiskPassThruDetachAndDelete(request);
        }
        
        public OperationReference VDiskPassThruDetachAndDelete(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, LUN[] LUNs) {
            VDiskPassThruDetachAndDeleteRequest inValue = new VDiskPassThruDetachAndDeleteRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.LUNs = LUNs;
            VDiskPassThruDetachAndDeleteResponse retVal = ((HyperVisorStorageService)(this)).VDiskPassThruDetachAndDelete(inValue);
            return retVal.OperationReference;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VDiskCloneCreateResponse HyperVisorStorageService.VDiskCloneCreate(VDiskCloneCreateRequest request) {
            return base.Channel.VDiskCloneCreate(request);
        }
        
        public OperationReference VDiskCloneCreate(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, VDiskIdentifier[] VDisks, string BackupID) {
            VDiskCloneCreateRequest inValue = new VDiskCloneCreateRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.VDisks = VDisks;
            inValue.BackupID = BackupID;
            VDiskCloneCreateResponse retVal = ((HyperVisorStorageService)(this)).VDiskCloneCreate(inValue);
            
            return retVal.OperationReference;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VDiskCloneDeleteResponse HyperVisorStorageService.VDiskCloneDelete(VDiskCloneDeleteRequest request) {
            return base.Channel.VDiskCloneDelete(request);
        }
        
        public OperationReference VDiskCloneDelete(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, GuestVisibleVDiskInfo[] VDisks) {
            VDiskCloneDeleteRequest inValue = new VDiskCloneDeleteRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.VDisks = VDisks;
            VDiskCloneDeleteResponse retVal = ((HyperVisorStorageService)(this)).VDiskCloneDelete(inValue);
            return retVal.OperationReference;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GuestAccessPermissionIterateResponse HyperVisorStorageService.GuestAccessPermissionIterate(GuestAccessPermissionIterateRequest request) {
            return base.Channel.GuestAccessPermissionIterate(request);
        }
        
        public IterationResult GuestAccessPermissionIterate(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader) {
            GuestAccessPermissionIterateRequest inValue = new GuestAccessPermissionIterateRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            GuestAccessPermissionIterateResponse retVal = ((HyperVisorStorageService)(this)).GuestAccessPermissionIterate(inValue);
            return retVal.IterationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BackupIterateResponse HyperVisorStorageService.BackupIterate(BackupIterateRequest request) {
            return base.Channel.BackupIterate(request);
        }
        
        public IterationResult BackupIterate(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, GuestIdentifier GuestIdentifier, uint MaxIterationSize) {
            BackupIterateRequest inValue = new BackupIterateRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.GuestIdentifier = GuestIdentifier;
            inValue.MaxIterationSize = MaxIterationSize;
            BackupIterateResponse retVal = ((HyperVisorStorageService)(this)).BackupIterate(inValue);
            
            return retVal.IterationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BackupQueryResponse HyperVisorStorageService.BackupQuery(BackupQueryRequest request) {
            return base.Channel.BackupQuery(request);
        }
        
        public Backup BackupQuery(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, string Name) {
            BackupQueryRequest inValue = new BackupQueryRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Name = Name;
            BackupQueryResponse retVal = ((HyperVisorStorageService)(this)).BackupQuery(inValue);
            return retVal.Backup;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BackupCreateResponse HyperVisorStorageService.BackupCreate(BackupCreateRequest request) {
            return base.Channel.BackupCreate(request);
        }
        
        public OperationReference BackupCreate(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, string BackupName, bool UpdateSnapMirror, VDiskIdentifier[] VDisks) {
            BackupCreateRequest inValue = new BackupCreateRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.BackupName = BackupName;
            inValue.UpdateSnapMirror = UpdateSnapMirror;
            inValue.VDisks = VDisks;
            BackupCreateResponse retVal = ((HyperVisorStorageService)(this)).BackupCreate(inValue);
            
            return retVal.OperationReference;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BackupRestoreResponse HyperVisorStorageService.BackupRestore(BackupRestoreRequest request) {
            return base.Channel.BackupRestore(request);
        }
        
        public OperationReference BackupRestore(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, string BackupID, VDiskIdentifier[] VDisks) {
            BackupRestoreRequest inValue = new BackupRestoreRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.BackupID = BackupID;
            inValue.VDisks = VDisks;
            BackupRestoreResponse retVal = ((HyperVisorStorageService)(this)).BackupRestore(inValue);
            return retVal.OperationReference;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BackupRenameResponse HyperVisorStorageService.BackupRename(BackupRenameRequest request) {
            return base.Channel.BackupRename(request);
        }
        
        public void BackupRename(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, string ExistingBackupName, string NewBackupName) {
            BackupRenameRequest inValue = new BackupRenameRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.ExistingBackupName = ExistingBackupName;
            inValue.NewBackupName = NewBackupName;
            ((HyperVisorStorageService)(this)).BackupRename(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        BackupDeleteResponse HyperVisorStorageService.BackupDelete(BackupDeleteRequest request) {
            return base.Channel.BackupDelete(request);
        }
        
        public void BackupDelete(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, string BackupID) {
            BackupDeleteRequest inValue = new BackupDeleteRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.BackupID = BackupID;
            ((HyperVisorStorageService)(this)).BackupDelete(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        HostBusAdapterListResponse HyperVisorStorageService.HostBusAdapterList(HostBusAdapterListRequest request) {
            return base.Channel.HostBusAdapterList(request);
        }
        
        public HostBusAdapter[] HostBusAdapterList(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, HostBusAdapterType Type) {
            HostBusAdapterListRequest inValue = new HostBusAdapterListRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.Type = Type;
            HostBusAdapterListResponse retVal = ((HyperVisorStorageService)(this)).HostBusAdapterList(inValue);
            return retVal.HostBusAdapters;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StorageResourceAttachResponse HyperVisorStorageService.StorageResourceAttach(StorageResourceAttachRequest request) {
            return base.Channel.StorageResourceAttach(request);
        }
        
        public OperationReference StorageResourceAttach(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, StorageResource[] StorageResources) {
            StorageResourceAttachRequest inValue = new StorageResourceAttachRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.StorageResources = StorageResources;
            StorageResourceAttachResponse retVal = ((HyperVisorStorageService)(this)).StorageResourceAttach(inValue);
            
            return retVal.OperationReference;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StorageResourceDetachResponse HyperVisorStorageService.StorageResourceDetach(StorageResourceDetachRequest request) {
            return base.Channel.StorageResourceDetach(request);
        }
        
        public OperationReference StorageResourceDetach(VersionHeader VersionHeader, ClientIdentificationHeader ClientIdentificationHeader, GuestIdentificationHeader GuestIdentificationHeader, AuthenticationHeader AuthenticationHeader, StorageResource[] StorageResources) {
            StorageResourceDetachRequest inValue = new StorageResourceDetachRequest();
            inValue.VersionHeader = VersionHeader;
            inValue.ClientIdentificationHeader = ClientIdentificationHeader;
            inValue.GuestIdentificationHeader = GuestIdentificationHeader;
            inValue.AuthenticationHeader = AuthenticationHeader;
            inValue.StorageResources = StorageResources;
            StorageResourceDetachResponse retVal = ((HyperVisorStorageService)(this)).StorageResourceDetach(inValue);
            return retVal.OperationReference;
        }
    }
}
