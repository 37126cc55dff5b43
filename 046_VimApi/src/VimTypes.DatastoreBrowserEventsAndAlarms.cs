namespace VimApi {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class HostNasVolumeSpec : DynamicData {
        
        private string remoteHostField;
        
        private string remotePathField;
        
        private string localPathField;
        
        private string accessModeField;
        
        private string typeField;
        
        private string userNameField;
        
        private string passwordField;
        
        public string remoteHost {
            get {
                return this.remoteHostField;
            }
            set {
                this.remoteHostField = value;
            }
        }
        
        public string remotePath {
            get {
                return this.remotePathField;
            }
            set {
                this.remotePathField = value;
            }
        }
        
        public string localPath {
            get {
                return this.localPathField;
            }
            set {
                this.localPathField = value;
            }
        }
        
        public string accessMode {
            get {
                return this.accessModeField;
            }
            set {
                this.accessModeField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class FileQueryFlags : DynamicData {
        
        private bool fileTypeField;
        
        private bool fileSizeField;
        
        private bool modificationField;
        
        public bool fileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        public bool fileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        public bool modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class HostDatastoreBrowserSearchSpec : DynamicData {
        
        private FileQuery[] queryField;
        
        private FileQueryFlags detailsField;
        
        private bool searchCaseInsensitiveField;
        
        private bool searchCaseInsensitiveFieldSpecified;
        
        private string[] matchPatternField;
        
        private bool sortFoldersFirstField;
        
        private bool sortFoldersFirstFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("query")]
        public FileQuery[] query {
            get {
                return this.queryField;
            }
            set {
                this.queryField = value;
            }
        }
        
        public FileQueryFlags details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        public bool searchCaseInsensitive {
            get {
                return this.searchCaseInsensitiveField;
            }
            set {
                this.searchCaseInsensitiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool searchCaseInsensitiveSpecified {
            get {
                return this.searchCaseInsensitiveFieldSpecified;
            }
            set {
                this.searchCaseInsensitiveFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchPattern")]
        public string[] matchPattern {
            get {
                return this.matchPatternField;
            }
            set {
                this.matchPatternField = value;
            }
        }
        
        public bool sortFoldersFirst {
            get {
                return this.sortFoldersFirstField;
            }
            set {
                this.sortFoldersFirstField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sortFoldersFirstSpecified {
            get {
                return this.sortFoldersFirstFieldSpecified;
            }
            set {
                this.sortFoldersFirstFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class FileQuery : DynamicData {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmLogFileQuery : FileQuery {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmNvramFileQuery : FileQuery {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class FloppyImageFileQuery : FileQuery {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class IsoImageFileQuery : FileQuery {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmSnapshotFileQuery : FileQuery {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class FolderFileQuery : FileQuery {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmDiskFileQuery : FileQuery {
        
        private VmDiskFileQueryFilter filterField;
        
        private VmDiskFileQueryFlags detailsField;
        
        public VmDiskFileQueryFilter filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        public VmDiskFileQueryFlags details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmDiskFileQueryFilter : DynamicData {
        
        private string[] diskTypeField;
        
        private int[] matchHardwareVersionField;
        
        private string[] controllerTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute("diskType")]
        public string[] diskType {
            get {
                return this.diskTypeField;
            }
            set {
                this.diskTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchHardwareVersion")]
        public int[] matchHardwareVersion {
            get {
                return this.matchHardwareVersionField;
            }
            set {
                this.matchHardwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("controllerType")]
        public string[] controllerType {
            get {
                return this.controllerTypeField;
            }
            set {
                this.controllerTypeField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmDiskFileQueryFlags : DynamicData {
        
        private bool diskTypeField;
        
        private bool capacityKbField;
        
        private bool hardwareVersionField;
        
        private bool controllerTypeField;
        
        private bool controllerTypeFieldSpecified;
        
        private bool diskExtentsField;
        
        private bool diskExtentsFieldSpecified;
        
        public bool diskType {
            get {
                return this.diskTypeField;
            }
            set {
                this.diskTypeField = value;
            }
        }
        
        public bool capacityKb {
            get {
                return this.capacityKbField;
            }
            set {
                this.capacityKbField = value;
            }
        }
        
        public bool hardwareVersion {
            get {
                return this.hardwareVersionField;
            }
            set {
                this.hardwareVersionField = value;
            }
        }
        
        public bool controllerType {
            get {
                return this.controllerTypeField;
            }
            set {
                this.controllerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controllerTypeSpecified {
            get {
                return this.controllerTypeFieldSpecified;
            }
            set {
                this.controllerTypeFieldSpecified = value;
            }
        }
        
        public bool diskExtents {
            get {
                return this.diskExtentsField;
            }
            set {
                this.diskExtentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diskExtentsSpecified {
            get {
                return this.diskExtentsFieldSpecified;
            }
            set {
                this.diskExtentsFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmConfigFileQuery : FileQuery {
        
        private VmConfigFileQueryFilter filterField;
        
        private VmConfigFileQueryFlags detailsField;
        
        public VmConfigFileQueryFilter filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        public VmConfigFileQueryFlags details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmConfigFileQueryFilter : DynamicData {
        
        private int[] matchConfigVersionField;
        
        [System.Xml.Serialization.XmlElementAttribute("matchConfigVersion")]
        public int[] matchConfigVersion {
            get {
                return this.matchConfigVersionField;
            }
            set {
                this.matchConfigVersionField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmConfigFileQueryFlags : DynamicData {
        
        private bool configVersionField;
        
        public bool configVersion {
            get {
                return this.configVersionField;
            }
            set {
                this.configVersionField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class TemplateConfigFileQuery : VmConfigFileQuery {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class HostDatastoreBrowserSearchResults : DynamicData {
        
        private ManagedObjectReference datastoreField;
        
        private string folderPathField;
        
        private FileInfo[] fileField;
        
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        public string folderPath {
            get {
                return this.folderPathField;
            }
            set {
                this.folderPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("file")]
        public FileInfo[] file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class FileInfo : DynamicData {
        
        private string pathField;
        
        private long fileSizeField;
        
        private bool fileSizeFieldSpecified;
        
        private System.DateTime modificationField;
        
        private bool modificationFieldSpecified;
        
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        public long fileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSizeSpecified {
            get {
                return this.fileSizeFieldSpecified;
            }
            set {
                this.fileSizeFieldSpecified = value;
            }
        }
        
        public System.DateTime modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modificationSpecified {
            get {
                return this.modificationFieldSpecified;
            }
            set {
                this.modificationFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmLogFileInfo : FileInfo {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmNvramFileInfo : FileInfo {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class FloppyImageFileInfo : FileInfo {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class IsoImageFileInfo : FileInfo {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmSnapshotFileInfo : FileInfo {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class FolderFileInfo : FileInfo {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmDiskFileInfo : FileInfo {
        
        private string diskTypeField;
        
        private long capacityKbField;
        
        private bool capacityKbFieldSpecified;
        
        private int hardwareVersionField;
        
        private bool hardwareVersionFieldSpecified;
        
        private string controllerTypeField;
        
        private string[] diskExtentsField;
        
        public string diskType {
            get {
                return this.diskTypeField;
            }
            set {
                this.diskTypeField = value;
            }
        }
        
        public long capacityKb {
            get {
                return this.capacityKbField;
            }
            set {
                this.capacityKbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool capacityKbSpecified {
            get {
                return this.capacityKbFieldSpecified;
            }
            set {
                this.capacityKbFieldSpecified = value;
            }
        }
        
        public int hardwareVersion {
            get {
                return this.hardwareVersionField;
            }
            set {
                this.hardwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hardwareVersionSpecified {
            get {
                return this.hardwareVersionFieldSpecified;
            }
            set {
                this.hardwareVersionFieldSpecified = value;
            }
        }
        
        public string controllerType {
            get {
                return this.controllerTypeField;
            }
            set {
                this.controllerTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("diskExtents")]
        public string[] diskExtents {
            get {
                return this.diskExtentsField;
            }
            set {
                this.diskExtentsField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class VmConfigFileInfo : FileInfo {
        
        private int configVersionField;
        
        private bool configVersionFieldSpecified;
        
        public int configVersion {
            get {
                return this.configVersionField;
            }
            set {
                this.configVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool configVersionSpecified {
            get {
                return this.configVersionFieldSpecified;
            }
            set {
                this.configVersionFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class TemplateConfigFileInfo : VmConfigFileInfo {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class EventFilterSpecByUsername : DynamicData {
        
        private bool systemUserField;
        
        private string[] userListField;
        
        public bool systemUser {
            get {
                return this.systemUserField;
            }
            set {
                this.systemUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userList")]
        public string[] userList {
            get {
                return this.userListField;
            }
            set {
                this.userListField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class EventFilterSpecByTime : DynamicData {
        
        private System.DateTime beginTimeField;
        
        private bool beginTimeFieldSpecified;
        
        private System.DateTime endTimeField;
        
        private bool endTimeFieldSpecified;
        
        public System.DateTime beginTime {
            get {
                return this.beginTimeField;
            }
            set {
                this.beginTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool beginTimeSpecified {
            get {
                return this.beginTimeFieldSpecified;
            }
            set {
                this.beginTimeFieldSpecified = value;
            }
        }
        
        public System.DateTime endTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endTimeSpecified {
            get {
                return this.endTimeFieldSpecified;
            }
            set {
                this.endTimeFieldSpecified = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class EventFilterSpecByEntity : DynamicData {
        
        private ManagedObjectReference entityField;
        
        private EventFilterSpecRecursionOption recursionField;
        
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        public EventFilterSpecRecursionOption recursion {
            get {
                return this.recursionField;
            }
            set {
                this.recursionField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class EventFilterSpec : DynamicData {
        
        private EventFilterSpecByEntity entityField;
        
        private EventFilterSpecByTime timeField;
        
        private EventFilterSpecByUsername userNameField;
        
        private int eventChainIdField;
        
        private bool eventChainIdFieldSpecified;
        
        private ManagedObjectReference alarmField;
        
        private ManagedObjectReference scheduledTaskField;
        
        private bool disableFullMessageField;
        
        private bool disableFullMessageFieldSpecified;
        
        private string[] categoryField;
        
        private string[] typeField;
        
        public EventFilterSpecByEntity entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        public EventFilterSpecByTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        public EventFilterSpecByUsername userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public int eventChainId {
            get {
                return this.eventChainIdField;
            }
            set {
                this.eventChainIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventChainIdSpecified {
            get {
                return this.eventChainIdFieldSpecified;
            }
            set {
                this.eventChainIdFieldSpecified = value;
            }
        }
        
        public ManagedObjectReference alarm {
            get {
                return this.alarmField;
            }
            set {
                this.alarmField = value;
            }
        }
        
        public ManagedObjectReference scheduledTask {
            get {
                return this.scheduledTaskField;
            }
            set {
                this.scheduledTaskField = value;
            }
        }
        
        public bool disableFullMessage {
            get {
                return this.disableFullMessageField;
            }
            set {
                this.disableFullMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableFullMessageSpecified {
            get {
                return this.disableFullMessageFieldSpecified;
            }
            set {
                this.disableFullMessageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("category")]
        public string[] category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("type")]
        public string[] type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class ClusterHostRecommendation : DynamicData {
        
        private ManagedObjectReference hostField;
        
        private int ratingField;
        
        public ManagedObjectReference host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
        
        public int rating {
            get {
                return this.ratingField;
            }
            set {
                this.ratingField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class ClusterDrsRecommendation : DynamicData {
        
        private string keyField;
        
        private int ratingField;
        
        private string reasonField;
        
        private string reasonTextField;
        
        private ClusterDrsMigration[] migrationListField;
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public int rating {
            get {
                return this.ratingField;
            }
            set {
                this.ratingField = value;
            }
        }
        
        public string reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        public string reasonText {
            get {
                return this.reasonTextField;
            }
            set {
                this.reasonTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("migrationList")]
        public ClusterDrsMigration[] migrationList {
            get {
                return this.migrationListField;
            }
            set {
                this.migrationListField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class ClusterActionHistory : DynamicData {
        
        private ClusterAction actionField;
        
        private System.DateTime timeField;
        
        public ClusterAction action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        public System.DateTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class AlarmState : DynamicData {
        
        private string keyField;
        
        private ManagedObjectReference entityField;
        
        private ManagedObjectReference alarmField;
        
        private ManagedEntityStatus overallStatusField;
        
        private System.DateTime timeField;
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        public ManagedObjectReference alarm {
            get {
                return this.alarmField;
            }
            set {
                this.alarmField = value;
            }
        }
        
        public ManagedEntityStatus overallStatus {
            get {
                return this.overallStatusField;
            }
            set {
                this.overallStatusField = value;
            }
        }
        
        public System.DateTime time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class AlarmSetting : DynamicData {
        
        private int toleranceRangeField;
        
        private int reportingFrequencyField;
        
        public int toleranceRange {
            get {
                return this.toleranceRangeField;
            }
            set {
                this.toleranceRangeField = value;
            }
        }
        
        public int reportingFrequency {
            get {
                return this.reportingFrequencyField;
            }
            set {
                this.reportingFrequencyField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class Action : DynamicData {
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class CreateTaskAction : Action {
        
        private string taskTypeIdField;
        
        private bool cancelableField;
        
        public string taskTypeId {
            get {
                return this.taskTypeIdField;
            }
            set {
                this.taskTypeIdField = value;
            }
        }
        
        public bool cancelable {
            get {
                return this.cancelableField;
            }
            set {
                this.cancelableField = value;
            }
        }
    }

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    public class RunScriptAction : Action {
        
        private string scriptField;
        
        public string script {
            get {
                return this.scriptField;
            }
            set {
                this.scriptField = value;
            }
        }
    }
}
