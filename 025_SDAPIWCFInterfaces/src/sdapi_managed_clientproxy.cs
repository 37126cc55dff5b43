namespace SDAPIWCFInterfaces
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public class BackupIdInfo
    {
        
        private int backupIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int BackupId
        {
            get
            {
                return this.backupIdField;
            }
            set
            {
                this.backupIdField = value;
            }
        }
        
        private bool localField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Local
        {
            get
            {
                return this.localField;
            }
            set
            {
                this.localField = value;
            }
        }
        
        private int nodeIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int NodeId
        {
            get
            {
                return this.nodeIdField;
            }
            set
            {
                this.nodeIdField = value;
            }
        }
        
        private string nodeNameField;
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string NodeName
        {
            get
            {
                return this.nodeNameField;
            }
            set
            {
                this.nodeNameField = value;
            }
        }
        
        private RetentionType retentionTypeField;
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public RetentionType RetentionType
        {
            get
            {
                return this.retentionTypeField;
            }
            set
            {
                this.retentionTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
    public class SnapVaultRelationship
    {
        
        private StorageVolume sourceStorageLocationField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StorageVolume SourceStorageLocation
        {
            get
            {
                return this.sourceStorageLocationField;
            }
            set
            {
                this.sourceStorageLocationField = value;
            }
        }
        
        private StorageVolume destinationStorageLocationField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public StorageVolume DestinationStorageLocation
        {
            get
            {
                return this.destinationStorageLocationField;
            }
            set
            {
                this.destinationStorageLocationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDLicenseInfo
    {
        
        private string productNameField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ProductName
        {
            get
            {
                return this.productNameField;
            }
            set
            {
                this.productNameField = value;
            }
        }
        
        private string featureNameField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string FeatureName
        {
            get
            {
                return this.featureNameField;
            }
            set
            {
                this.featureNameField = value;
            }
        }
        
        private string featureDescriptionField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string FeatureDescription
        {
            get
            {
                return this.featureDescriptionField;
            }
            set
            {
                this.featureDescriptionField = value;
            }
        }
        
        private string licenseKeyField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string LicenseKey
        {
            get
            {
                return this.licenseKeyField;
            }
            set
            {
                this.licenseKeyField = value;
            }
        }
        
        private SDMessage messageField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public SDMessage Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class iGroupInfo
    {
        
        private string iGroupNameField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string iGroupName
        {
            get
            {
                return this.iGroupNameField;
            }
            set
            {
                this.iGroupNameField = value;
            }
        }
        
        private iGroupInfoOSType oSTypeField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public iGroupInfoOSType OSType
        {
            get
            {
                return this.oSTypeField;
            }
            set
            {
                this.oSTypeField = value;
            }
        }
        
        private iGroupInfoIGroupType iGroupTypeField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public iGroupInfoIGroupType iGroupType
        {
            get
            {
                return this.iGroupTypeField;
            }
            set
            {
                this.iGroupTypeField = value;
            }
        }
        
        private uint lunIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint LunId
        {
            get
            {
                return this.lunIdField;
            }
            set
            {
                this.lunIdField = value;
            }
        }
        
        private bool lunIdFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LunIdSpecified
        {
            get
            {
                return this.lunIdFieldSpecified;
            }
            set
            {
                this.lunIdFieldSpecified = value;
            }
        }
        
        private bool lunMapExistField;
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool LunMapExist
        {
            get
            {
                return this.lunMapExistField;
            }
            set
            {
                this.lunMapExistField = value;
            }
        }
        
        private bool lunMapExistFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LunMapExistSpecified
        {
            get
            {
                return this.lunMapExistFieldSpecified;
            }
            set
            {
                this.lunMapExistFieldSpecified = value;
            }
        }
        
        private InitiatorInformation[] initiatorsField;
        [System.Xml.Serialization.XmlArray(Order=5)]
        public InitiatorInformation[] Initiators
        {
            get
            {
                return this.initiatorsField;
            }
            set
            {
                this.initiatorsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PolicyNodeInfo", Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_2")]
    public class PolicyNodeInfo1
    {
        
        private string nodeNameField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NodeName
        {
            get
            {
                return this.nodeNameField;
            }
            set
            {
                this.nodeNameField = value;
            }
        }
        
        private int nodeIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int NodeId
        {
            get
            {
                return this.nodeIdField;
            }
            set
            {
                this.nodeIdField = value;
            }
        }
        
        private int dailyRetentionCountField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int DailyRetentionCount
        {
            get
            {
                return this.dailyRetentionCountField;
            }
            set
            {
                this.dailyRetentionCountField = value;
            }
        }
        
        private int dailyRetentionDurationField;
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int DailyRetentionDuration
        {
            get
            {
                return this.dailyRetentionDurationField;
            }
            set
            {
                this.dailyRetentionDurationField = value;
            }
        }
        
        private int hourlyRetentionCountField;
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int HourlyRetentionCount
        {
            get
            {
                return this.hourlyRetentionCountField;
            }
            set
            {
                this.hourlyRetentionCountField = value;
            }
        }
        
        private int hourlyRetentionDurationField;
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int HourlyRetentionDuration
        {
            get
            {
                return this.hourlyRetentionDurationField;
            }
            set
            {
                this.hourlyRetentionDurationField = value;
            }
        }
        
        private int monthlyRetentionCountField;
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int MonthlyRetentionCount
        {
            get
            {
                return this.monthlyRetentionCountField;
            }
            set
            {
                this.monthlyRetentionCountField = value;
            }
        }
        
        private int monthlyRetentionDurationField;
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int MonthlyRetentionDuration
        {
            get
            {
                return this.monthlyRetentionDurationField;
            }
            set
            {
                this.monthlyRetentionDurationField = value;
            }
        }
        
        private int weeklyRetentionCountField;
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int WeeklyRetentionCount
        {
            get
            {
                return this.weeklyRetentionCountField;
            }
            set
            {
                this.weeklyRetentionCountField = value;
            }
        }
        
        private int weeklyRetentionDurationField;
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int WeeklyRetentionDuration
        {
            get
            {
                return this.weeklyRetentionDurationField;
            }
            set
            {
                this.weeklyRetentionDurationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PolicyConnectionInfo", Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_2")]
    public class PolicyConnectionInfo1
    {
        
        private string fromNodeNameField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FromNodeName
        {
            get
            {
                return this.fromNodeNameField;
            }
            set
            {
                this.fromNodeNameField = value;
            }
        }
        
        private int fromNodeIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int FromNodeId
        {
            get
            {
                return this.fromNodeIdField;
            }
            set
            {
                this.fromNodeIdField = value;
            }
        }
        
        private string toNodeNameField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ToNodeName
        {
            get
            {
                return this.toNodeNameField;
            }
            set
            {
                this.toNodeNameField = value;
            }
        }
        
        private int toNodeIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ToNodeId
        {
            get
            {
                return this.toNodeIdField;
            }
            set
            {
                this.toNodeIdField = value;
            }
        }
        
        private ConnectionType connectionTypeField;
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ConnectionType ConnectionType
        {
            get
            {
                return this.connectionTypeField;
            }
            set
            {
                this.connectionTypeField = value;
            }
        }
        
        private string backupScheduleNameField;
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BackupScheduleName
        {
            get
            {
                return this.backupScheduleNameField;
            }
            set
            {
                this.backupScheduleNameField = value;
            }
        }
        
        private int backupScheduleIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int BackupScheduleId
        {
            get
            {
                return this.backupScheduleIdField;
            }
            set
            {
                this.backupScheduleIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DatasetPolicyInfo", Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_2")]
    public class DatasetPolicyInfo1
    {
        
        private string policyNameField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PolicyName
        {
            get
            {
                return this.policyNameField;
            }
            set
            {
                this.policyNameField = value;
            }
        }
        
        private string descriptionField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
        
        private PolicyConnectionInfo1[] policyConnectionsField;
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public PolicyConnectionInfo1[] PolicyConnections
        {
            get
            {
                return this.policyConnectionsField;
            }
            set
            {
                this.policyConnectionsField = value;
            }
        }
        
        private PolicyNodeInfo1[] policyNodesField;
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public PolicyNodeInfo1[] PolicyNodes
        {
            get
            {
                return this.policyNodesField;
            }
            set
            {
                this.policyNodesField = value;
            }
        }
        
        private bool isNDLRCompatibleField;
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool IsNDLRCompatible
        {
            get
            {
                return this.isNDLRCompatibleField;
            }
            set
            {
                this.isNDLRCompatibleField = value;
            }
        }
        
        private bool isNDLRCompatibleFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsNDLRCompatibleSpecified
        {
            get
            {
                return this.isNDLRCompatibleFieldSpecified;
            }
            set
            {
                this.isNDLRCompatibleFieldSpecified = value;
            }
        }
        
        private bool isModifiableField;
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool IsModifiable
        {
            get
            {
                return this.isModifiableField;
            }
            set
            {
                this.isModifiableField = value;
            }
        }
        
        private bool isModifiableFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsModifiableSpecified
        {
            get
            {
                return this.isModifiableFieldSpecified;
            }
            set
            {
                this.isModifiableFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RestoreNewPathParam", Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1")]
    public class RestoreNewPathParam1
    {
        
        private SnapshotLocator primarySnapshotField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SnapshotLocator PrimarySnapshot
        {
            get
            {
                return this.primarySnapshotField;
            }
            set
            {
                this.primarySnapshotField = value;
            }
        }
        
        private StorageResourceMapping1[] storageResourceMappingsField;
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1_1")]
        public StorageResourceMapping1[] StorageResourceMappings
        {
            get
            {
                return this.storageResourceMappingsField;
            }
            set
            {
                this.storageResourceMappingsField = value;
            }
        }
        
        private RestoreNewPathParamNewStoragePath1 newStoragePathField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RestoreNewPathParamNewStoragePath1 NewStoragePath
        {
            get
            {
                return this.newStoragePathField;
            }
            set
            {
                this.newStoragePathField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_1")]
    public class RestoreNewPathParamNewStoragePath1
    {
        
        private string storageSystemNameField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string StorageSystemName
        {
            get
            {
                return this.storageSystemNameField;
            }
            set
            {
                this.storageSystemNameField = value;
            }
        }
        
        private string storageVolumeNameField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string StorageVolumeName
        {
            get
            {
                return this.storageVolumeNameField;
            }
            set
            {
                this.storageVolumeNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0")]
    public class SnapVaultRelationshipStatus
    {
        
        private SnapVaultRelationship snapVaultRelationshipField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public SnapVaultRelationship SnapVaultRelationship
        {
            get
            {
                return this.snapVaultRelationshipField;
            }
            set
            {
                this.snapVaultRelationshipField = value;
            }
        }
        
        private SnapVaultState snapVaultStateField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SnapVaultState SnapVaultState
        {
            get
            {
                return this.snapVaultStateField;
            }
            set
            {
                this.snapVaultStateField = value;
            }
        }
        
        private SnapVaultStatus snapVaultStatusField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SnapVaultStatus SnapVaultStatus
        {
            get
            {
                return this.snapVaultStatusField;
            }
            set
            {
                this.snapVaultStatusField = value;
            }
        }
        
        private int lagField;
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Lag
        {
            get
            {
                return this.lagField;
            }
            set
            {
                this.lagField = value;
            }
        }
        
        private bool lagFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LagSpecified
        {
            get
            {
                return this.lagFieldSpecified;
            }
            set
            {
                this.lagFieldSpecified = value;
            }
        }
        
        private string baseSnapshotNameField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string BaseSnapshotName
        {
            get
            {
                return this.baseSnapshotNameField;
            }
            set
            {
                this.baseSnapshotNameField = value;
            }
        }
        
        private SDMessage messageField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public SDMessage Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BackupLocationInfo", Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_2")]
    public class BackupLocationInfo1
    {
        
        private int backupIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int BackupId
        {
            get
            {
                return this.backupIdField;
            }
            set
            {
                this.backupIdField = value;
            }
        }
        
        private SnapshotLocator primarySnapshotLocatorField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SnapshotLocator PrimarySnapshotLocator
        {
            get
            {
                return this.primarySnapshotLocatorField;
            }
            set
            {
                this.primarySnapshotLocatorField = value;
            }
        }
        
        private SnapshotLocator secondarySnapshotLocatorField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SnapshotLocator SecondarySnapshotLocator
        {
            get
            {
                return this.secondarySnapshotLocatorField;
            }
            set
            {
                this.secondarySnapshotLocatorField = value;
            }
        }
        
        private PolicyNodeInfo1 secondaryNodeInfoField;
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PolicyNodeInfo1 SecondaryNodeInfo
        {
            get
            {
                return this.secondaryNodeInfoField;
            }
            set
            {
                this.secondaryNodeInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DatasetInfo", Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_2")]
    public class DatasetInfo1
    {
        
        private ConformanceStatus conformanceStatusField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ConformanceStatus ConformanceStatus
        {
            get
            {
                return this.conformanceStatusField;
            }
            set
            {
                this.conformanceStatusField = value;
            }
        }
        
        private ProtectionStatus protectionStatusField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ProtectionStatus ProtectionStatus
        {
            get
            {
                return this.protectionStatusField;
            }
            set
            {
                this.protectionStatusField = value;
            }
        }
        
        private bool protectionStatusFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProtectionStatusSpecified
        {
            get
            {
                return this.protectionStatusFieldSpecified;
            }
            set
            {
                this.protectionStatusFieldSpecified = value;
            }
        }
        
        private bool applicationDataField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ApplicationData
        {
            get
            {
                return this.applicationDataField;
            }
            set
            {
                this.applicationDataField = value;
            }
        }
        
        private bool dpIgnoredField;
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool DpIgnored
        {
            get
            {
                return this.dpIgnoredField;
            }
            set
            {
                this.dpIgnoredField = value;
            }
        }
        
        private bool dpSuspendedField;
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool DpSuspended
        {
            get
            {
                return this.dpSuspendedField;
            }
            set
            {
                this.dpSuspendedField = value;
            }
        }
        
        private bool protectedField;
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool Protected
        {
            get
            {
                return this.protectedField;
            }
            set
            {
                this.protectedField = value;
            }
        }
        
        private int memberCountField;
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int MemberCount
        {
            get
            {
                return this.memberCountField;
            }
            set
            {
                this.memberCountField = value;
            }
        }
        
        private string datasetDescriptionField;
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DatasetDescription
        {
            get
            {
                return this.datasetDescriptionField;
            }
            set
            {
                this.datasetDescriptionField = value;
            }
        }
        
        private int datasetIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int DatasetId
        {
            get
            {
                return this.datasetIdField;
            }
            set
            {
                this.datasetIdField = value;
            }
        }
        
        private SDMessage messageField;
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public SDMessage Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_2")]
    public class BackupTransferInfo
    {
        
        private int sourceBackupIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int SourceBackupId
        {
            get
            {
                return this.sourceBackupIdField;
            }
            set
            {
                this.sourceBackupIdField = value;
            }
        }
        
        private bool sourceBackupIdFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceBackupIdSpecified
        {
            get
            {
                return this.sourceBackupIdFieldSpecified;
            }
            set
            {
                this.sourceBackupIdFieldSpecified = value;
            }
        }
        
        private int destinationBackupIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int DestinationBackupId
        {
            get
            {
                return this.destinationBackupIdField;
            }
            set
            {
                this.destinationBackupIdField = value;
            }
        }
        
        private bool destinationBackupIdFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DestinationBackupIdSpecified
        {
            get
            {
                return this.destinationBackupIdFieldSpecified;
            }
            set
            {
                this.destinationBackupIdFieldSpecified = value;
            }
        }
        
        private int sourceNodeIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int SourceNodeId
        {
            get
            {
                return this.sourceNodeIdField;
            }
            set
            {
                this.sourceNodeIdField = value;
            }
        }
        
        private bool sourceNodeIdFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceNodeIdSpecified
        {
            get
            {
                return this.sourceNodeIdFieldSpecified;
            }
            set
            {
                this.sourceNodeIdFieldSpecified = value;
            }
        }
        
        private int destinationNodeIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int DestinationNodeId
        {
            get
            {
                return this.destinationNodeIdField;
            }
            set
            {
                this.destinationNodeIdField = value;
            }
        }
        
        private bool destinationNodeIdFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DestinationNodeIdSpecified
        {
            get
            {
                return this.destinationNodeIdFieldSpecified;
            }
            set
            {
                this.destinationNodeIdFieldSpecified = value;
            }
        }
        
        private int sourceStorageSetIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int SourceStorageSetId
        {
            get
            {
                return this.sourceStorageSetIdField;
            }
            set
            {
                this.sourceStorageSetIdField = value;
            }
        }
        
        private bool sourceStorageSetIdFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SourceStorageSetIdSpecified
        {
            get
            {
                return this.sourceStorageSetIdFieldSpecified;
            }
            set
            {
                this.sourceStorageSetIdFieldSpecified = value;
            }
        }
        
        private int destinationStorageSetIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int DestinationStorageSetId
        {
            get
            {
                return this.destinationStorageSetIdField;
            }
            set
            {
                this.destinationStorageSetIdField = value;
            }
        }
        
        private bool destinationStorageSetIdFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DestinationStorageSetIdSpecified
        {
            get
            {
                return this.destinationStorageSetIdFieldSpecified;
            }
            set
            {
                this.destinationStorageSetIdFieldSpecified = value;
            }
        }
        
        private string sourceNodeNameField;
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string SourceNodeName
        {
            get
            {
                return this.sourceNodeNameField;
            }
            set
            {
                this.sourceNodeNameField = value;
            }
        }
        
        private string destinationNodeNameField;
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DestinationNodeName
        {
            get
            {
                return this.destinationNodeNameField;
            }
            set
            {
                this.destinationNodeNameField = value;
            }
        }
        
        private string connectionTypeField;
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ConnectionType
        {
            get
            {
                return this.connectionTypeField;
            }
            set
            {
                this.connectionTypeField = value;
            }
        }
        
        private string backupTransferStatusField;
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string BackupTransferStatus
        {
            get
            {
                return this.backupTransferStatusField;
            }
            set
            {
                this.backupTransferStatusField = value;
            }
        }
        
        private bool backupTransferNeededField;
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool BackupTransferNeeded
        {
            get
            {
                return this.backupTransferNeededField;
            }
            set
            {
                this.backupTransferNeededField = value;
            }
        }
        
        private int jobIdField;
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int JobId
        {
            get
            {
                return this.jobIdField;
            }
            set
            {
                this.jobIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BackupVersionInfo", Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1_2")]
    public class BackupVersionInfo1
    {
        
        private int backupVersionField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int BackupVersion
        {
            get
            {
                return this.backupVersionField;
            }
            set
            {
                this.backupVersionField = value;
            }
        }
        
        private BackupIdInfo[] backupIdsField;
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0", IsNullable=false)]
        public BackupIdInfo[] BackupIds
        {
            get
            {
                return this.backupIdsField;
            }
            set
            {
                this.backupIdsField = value;
            }
        }
        
        private TransferStatus backupTransferStatusField;
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TransferStatus BackupTransferStatus
        {
            get
            {
                return this.backupTransferStatusField;
            }
            set
            {
                this.backupTransferStatusField = value;
            }
        }
        
        private bool backupTransferStatusFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BackupTransferStatusSpecified
        {
            get
            {
                return this.backupTransferStatusFieldSpecified;
            }
            set
            {
                this.backupTransferStatusFieldSpecified = value;
            }
        }
        
        private bool forPropagationField;
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool ForPropagation
        {
            get
            {
                return this.forPropagationField;
            }
            set
            {
                this.forPropagationField = value;
            }
        }
        
        private bool forPropagationFieldSpecified;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForPropagationSpecified
        {
            get
            {
                return this.forPropagationFieldSpecified;
            }
            set
            {
                this.forPropagationFieldSpecified = value;
            }
        }
        
        private string backupDescriptionField;
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string BackupDescription
        {
            get
            {
                return this.backupDescriptionField;
            }
            set
            {
                this.backupDescriptionField = value;
            }
        }
        
        private RetentionType retentionTypeField;
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public RetentionType RetentionType
        {
            get
            {
                return this.retentionTypeField;
            }
            set
            {
                this.retentionTypeField = value;
            }
        }
        
        private BackupTransferInfo[] backupTransferInfosField;
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BackupTransferInfo[] BackupTransferInfos
        {
            get
            {
                return this.backupTransferInfosField;
            }
            set
            {
                this.backupTransferInfosField = value;
            }
        }
    }
    
    
}
