namespace vDiskClient.www.galdalor.com.vdisk.v1.error {
    using System.Runtime.Serialization;
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HyperVisorServiceFaultResponse", Namespace="http://www.galdalor.com/vdisk/v1/error")]
    public class HyperVisorServiceFaultResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private vDiskClient.www.galdalor.com.vdisk.v1.error.Error ErrorField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public vDiskClient.www.galdalor.com.vdisk.v1.error.Error Error {
            get {
                return this.ErrorField;
            }
            set {
                this.ErrorField = value;
            }
        }
    }
}


namespace vDiskClient.www.galdalor.com.vdisk.v1.error {
    using System.Runtime.Serialization;
    using System;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Error", Namespace="http://www.galdalor.com/vdisk/v1/error")]
    public class Error : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private vDiskClient.www.galdalor.com.vdisk.v1.message.Message MessageField;
        
        private vDiskClient.ErrorCode CodeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public vDiskClient.www.galdalor.com.vdisk.v1.message.Message Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public vDiskClient.ErrorCode Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
    }
}

namespace vDiskClient.www.galdalor.com.vdisk.v1.message {
    using System.Runtime.Serialization;
    using System;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Message", Namespace="http://www.galdalor.com/vdisk/v1/message")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.message.WindowsEventMessage))]
    public class Message : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private vDiskClient.www.galdalor.com.vdisk.v1.message.MessageLevel LevelField;
        
        private string TextField;
        
        private System.DateTime TimestampField;
        
        private string TemplateIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public vDiskClient.www.galdalor.com.vdisk.v1.message.MessageLevel Level {
            get {
                return this.LevelField;
            }
            set {
                this.LevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string Text {
            get {
                return this.TextField;
            }
            set {
                this.TextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string TemplateID {
            get {
                return this.TemplateIDField;
            }
            set {
                this.TemplateIDField = value;
            }
        }
    }
}


namespace vDiskClient.www.galdalor.com.vdisk.v1.message {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WindowsEventMessage", Namespace="http://www.galdalor.com/vdisk/v1/message")]
    public class WindowsEventMessage : vDiskClient.www.galdalor.com.vdisk.v1.message.Message {
        
        private string SourceField;
        
        private string CategoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                this.SourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                this.CategoryField = value;
            }
        }
    }
}

namespace RestoreAgentWCFSvc {
        
    [System.ServiceModel.ServiceContractAttribute(Name="RestoreAgent", Namespace="http://GaldaLor.RestoreAgentWCFSvc/RestoreAgent", CallbackContract=typeof(RestoreAgentWCFSvc.IRestoreAgentCallBack))]
    public interface IRestoreAgent {
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        void SetConfiguration(string ConfigString);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        void ClearConfiguration();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        System.Collections.Generic.List<vDiskClient.HyperVisorVisibleGuestInfo> GetAccessibleSourceVMs(out System.Exception exFromHyperVisor);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.HyperVisorVisibleVDiskCloneInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.GenericHyperVisorStorageTopology))]
        System.Collections.Generic.List<RestoreAgentWCFSvc.HyperVisorBackupRootedHierarchy> GetBackups(vDiskClient.GuestIdentifier guest, out System.Exception exFromHyperVisor);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.HyperVisorVisibleVDiskCloneInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.GenericHyperVisorStorageTopology))]
        System.Collections.Generic.List<RestoreAgentWCFSvc.HyperVisorDiskRootedHierarchy> GetDisks(vDiskClient.GuestIdentifier guest, out System.Exception exFromHyperVisor);
        
        /// <param name="backups">HyperVisorBackupRootedHierarchy</param>
        /// <param name="disks">HyperVisorDiskRootedHierarchy</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.HyperVisorVisibleVDiskCloneInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.GenericHyperVisorStorageTopology))]
        bool GetBackupsAndDisks(vDiskClient.GuestIdentifier guest, out System.Collections.Generic.List<RestoreAgentWCFSvc.HyperVisorBackupRootedHierarchy> backups, out System.Collections.Generic.List<RestoreAgentWCFSvc.HyperVisorDiskRootedHierarchy> disks, out System.Exception exFromHyperVisor);
        
        /// <param name="backupId">String</param>
        /// <param name="vDiskId">VDiskIdentifier</param>
        /// <param name="mountPoint">String</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.HyperVisorVisibleVDiskCloneInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.GenericHyperVisorStorageTopology))]
        vDiskClient.HyperVisorVisibleVDiskCloneInfo Mount(string backupId, vDiskClient.VDiskIdentifier vDiskId, string mountPoint);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        void Dismount(vDiskClient.VDiskIdentifier vDiskId);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        bool IsConfigured();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        vDiskClient.SessionType GetSessionType();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        void SubscribToServerCallBack();
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(vDiskClient.www.galdalor.com.vdisk.v1.error.HyperVisorServiceFaultResponse))]
        [System.ServiceModel.FaultContractAttribute(typeof(RestoreAgentWCFSvc.RAFault))]
        void RemoveFromServerCallBackList();
    }
    
    public interface IRestoreAgentCallBack {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.HyperVisorVisibleVDiskCloneInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(vDiskClient.GenericHyperVisorStorageTopology))]
        void OnBackupExpired(vDiskClient.HyperVisorVisibleVDiskCloneInfo disk);
    }
}
