namespace VimApi {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event FindChildCompletedEventHandler FindChildCompleted;

        /// <remarks/>
        public event CurrentTimeCompletedEventHandler CurrentTimeCompleted;
        
        /// <remarks/>
        public event RetrieveServiceContentCompletedEventHandler RetrieveServiceContentCompleted;

        /// <remarks/>
        public event ValidateMigrationCompletedEventHandler ValidateMigrationCompleted;

        /// <remarks/>
        public event QueryVMotionCompatibilityCompletedEventHandler QueryVMotionCompatibilityCompleted;

        /// <remarks/>
        public event RetrieveProductComponentsCompletedEventHandler RetrieveProductComponentsCompleted;

        /// <remarks/>
        public event UpdateServiceMessageCompletedEventHandler UpdateServiceMessageCompleted;

        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;

        /// <remarks/>
        public event LoginBySSPICompletedEventHandler LoginBySSPICompleted;

        /// <remarks/>

        public event LogoutCompletedEventHandler LogoutCompleted;
        
        /// <remarks/>
        public event AcquireLocalTicketCompletedEventHandler AcquireLocalTicketCompleted;

        /// <remarks/>
        public event TerminateSessionCompletedEventHandler TerminateSessionCompleted;

        /// <remarks/>
        public event SetLocaleCompletedEventHandler SetLocaleCompleted;

        /// <remarks/>
        public event ImpersonateUserCompletedEventHandler ImpersonateUserCompleted;

        /// <remarks/>
        public event SessionIsActiveCompletedEventHandler SessionIsActiveCompleted;

        /// <remarks/>
        public event CancelTaskCompletedEventHandler CancelTaskCompleted;

        /// <remarks/>
        public event UpdateProgressCompletedEventHandler UpdateProgressCompleted;

        /// <remarks/>
        public event SetTaskStateCompletedEventHandler SetTaskStateCompleted;

        /// <remarks/>
        public event ReadNextTasksCompletedEventHandler ReadNextTasksCompleted;

        /// <remarks/>
        public event ReadPreviousTasksCompletedEventHandler ReadPreviousTasksCompleted;

        /// <remarks/>
        public event CreateCollectorForTasksCompletedEventHandler CreateCollectorForTasksCompleted;

        /// <remarks/>
        public event CreateTaskCompletedEventHandler CreateTaskCompleted;

        /// <remarks/>
        public event RetrieveUserGroupsCompletedEventHandler RetrieveUserGroupsCompleted;

        /// <remarks/>
        public event CreateVirtualDiskCompletedEventHandler CreateVirtualDiskCompleted;

        /// <remarks/>
        public event CreateVirtualDisk_TaskCompletedEventHandler CreateVirtualDisk_TaskCompleted;

        /// <remarks/>
        public event DeleteVirtualDiskCompletedEventHandler DeleteVirtualDiskCompleted;

        /// <remarks/>
        public event DeleteVirtualDisk_TaskCompletedEventHandler DeleteVirtualDisk_TaskCompleted;

        /// <remarks/>
        public event MoveVirtualDiskCompletedEventHandler MoveVirtualDiskCompleted;

        /// <remarks/>
        public event MoveVirtualDisk_TaskCompletedEventHandler MoveVirtualDisk_TaskCompleted;

        /// <remarks/>
        public event CopyVirtualDiskCompletedEventHandler CopyVirtualDiskCompleted;

        /// <remarks/>
        public event CopyVirtualDisk_TaskCompletedEventHandler CopyVirtualDisk_TaskCompleted;

        /// <remarks/>
        public event ExtendVirtualDiskCompletedEventHandler ExtendVirtualDiskCompleted;

        /// <remarks/>
        public event ExtendVirtualDisk_TaskCompletedEventHandler ExtendVirtualDisk_TaskCompleted;

        /// <remarks/>
        public event QueryVirtualDiskFragmentationCompletedEventHandler QueryVirtualDiskFragmentationCompleted;

        /// <remarks/>
        public event DefragmentVirtualDiskCompletedEventHandler DefragmentVirtualDiskCompleted;

        /// <remarks/>
        public event DefragmentVirtualDisk_TaskCompletedEventHandler DefragmentVirtualDisk_TaskCompleted;

        /// <remarks/>
        public event ShrinkVirtualDiskCompletedEventHandler ShrinkVirtualDiskCompleted;

        /// <remarks/>
        public event ShrinkVirtualDisk_TaskCompletedEventHandler ShrinkVirtualDisk_TaskCompleted;

        /// <remarks/>
        public event InflateVirtualDiskCompletedEventHandler InflateVirtualDiskCompleted;

        /// <remarks/>
        public event InflateVirtualDisk_TaskCompletedEventHandler InflateVirtualDisk_TaskCompleted;

        /// <remarks/>
        public event ZeroFillVirtualDiskCompletedEventHandler ZeroFillVirtualDiskCompleted;

        /// <remarks/>
        public event ZeroFillVirtualDisk_TaskCompletedEventHandler ZeroFillVirtualDisk_TaskCompleted;

        /// <remarks/>
        public event SetVirtualDiskUuidCompletedEventHandler SetVirtualDiskUuidCompleted;

        /// <remarks/>
        public event QueryVirtualDiskUuidCompletedEventHandler QueryVirtualDiskUuidCompleted;

        /// <remarks/>
        public event QueryVirtualDiskGeometryCompletedEventHandler QueryVirtualDiskGeometryCompleted;

        /// <remarks/>
        public event CreateSnapshotCompletedEventHandler CreateSnapshotCompleted;

        /// <remarks/>
        public event CreateSnapshot_TaskCompletedEventHandler CreateSnapshot_TaskCompleted;

        /// <remarks/>
        public event RevertToCurrentSnapshotCompletedEventHandler RevertToCurrentSnapshotCompleted;

        /// <remarks/>
        public event RevertToCurrentSnapshot_TaskCompletedEventHandler RevertToCurrentSnapshot_TaskCompleted;

        /// <remarks/>
        public event RemoveAllSnapshotsCompletedEventHandler RemoveAllSnapshotsCompleted;

        /// <remarks/>
        public event RemoveAllSnapshots_TaskCompletedEventHandler RemoveAllSnapshots_TaskCompleted;

        /// <remarks/>
        public event ReconfigVMCompletedEventHandler ReconfigVMCompleted;

        /// <remarks/>
        public event ReconfigVM_TaskCompletedEventHandler ReconfigVM_TaskCompleted;

        /// <remarks/>
        public event UpgradeVMCompletedEventHandler UpgradeVMCompleted;

        /// <remarks/>
        public event UpgradeVM_TaskCompletedEventHandler UpgradeVM_TaskCompleted;

        /// <remarks/>
        public event PowerOnVMCompletedEventHandler PowerOnVMCompleted;

        /// <remarks/>
        public event PowerOnVM_TaskCompletedEventHandler PowerOnVM_TaskCompleted;

        /// <remarks/>
        public event PowerOffVMCompletedEventHandler PowerOffVMCompleted;

        /// <remarks/>
        public event PowerOffVM_TaskCompletedEventHandler PowerOffVM_TaskCompleted;

        /// <remarks/>
        public event SuspendVMCompletedEventHandler SuspendVMCompleted;

        /// <remarks/>
        public event SuspendVM_TaskCompletedEventHandler SuspendVM_TaskCompleted;

        /// <remarks/>
        public event ResetVMCompletedEventHandler ResetVMCompleted;

        /// <remarks/>
        public event ResetVM_TaskCompletedEventHandler ResetVM_TaskCompleted;

        /// <remarks/>
        public event ShutdownGuestCompletedEventHandler ShutdownGuestCompleted;

        /// <remarks/>
        public event RebootGuestCompletedEventHandler RebootGuestCompleted;

        /// <remarks/>
        public event StandbyGuestCompletedEventHandler StandbyGuestCompleted;

        /// <remarks/>
        public event AnswerVMCompletedEventHandler AnswerVMCompleted;

        /// <remarks/>
        public event CustomizeVMCompletedEventHandler CustomizeVMCompleted;

        /// <remarks/>
        public event CustomizeVM_TaskCompletedEventHandler CustomizeVM_TaskCompleted;

        /// <remarks/>
        public event CheckCustomizationSpecCompletedEventHandler CheckCustomizationSpecCompleted;

        /// <remarks/>
        public event MigrateVMCompletedEventHandler MigrateVMCompleted;

        /// <remarks/>
        public event MigrateVM_TaskCompletedEventHandler MigrateVM_TaskCompleted;

        /// <remarks/>
        public event RelocateVMCompletedEventHandler RelocateVMCompleted;
    }
}
