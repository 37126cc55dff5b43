/*
 * Defines a restore parameter block that XmlSerializer reads and writes as the
 * SnapshotRestoreParam type in the Snapshot v_1_1 namespace: the snapshots to restore from, the
 * storage resources to restore, the volume-based or file-level restore settings, flags for shared
 * resources, rollback and forced restore, and a list of VSS auto-recovery clone directories. Each
 * optional value setting is paired with a Specified flag that decides whether it appears in the
 * XML. SDAPIExtensions.ToString(SDSnapshotRestoreRequest1) reads Snapshots and StorageResources
 * from these objects.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// The XmlType name drops the 1 suffix, so in XML this class appears as SnapshotRestoreParam.
    /// </summary>
    [XmlType("SnapshotRestoreParam", Namespace = "http://www.galdalor.com/SnapDrive/Snapshot/v_1_1"), Serializable, DesignerCategory("code"),
    GeneratedCode("svcutil", "3.0.4506.2152"), DebuggerStepThrough()]
    public class SnapshotRestoreParam1
    {

        private string[] vssAutoRecoveryCloneDirectoryList;

        private SnapshotLocator[] snapshotsField;

        private SDStorageResource[] storageResourcesField;

        private VolumeBasedRestore1 volumeBasedRestoreField;

        private FileLevelRestore fileLevelRestoreField;

        private bool fileLevelRestoreFieldSpecified;

        private bool allowSharedResourceRestoreField;

        private bool allowSharedResourceRestoreFieldSpecified;

        private bool useRollbackField;

        private bool useRollbackFieldSpecified;

        private bool forceRestoreField;

        private bool forceRestoreFieldSpecified;

        /// <summary>
        /// Order 7 puts this list last in the XML even though it is declared first; IsNullable
        /// writes a null list as xsi:nil.
        /// </summary>
        [XmlArray(IsNullable=true, Order=7)]
        public string[] VSSAutoRecoveryCloneDirectoryList
        {
            get
            {
                return this.vssAutoRecoveryCloneDirectoryList;
            }
            set
            {
                this.vssAutoRecoveryCloneDirectoryList = value;
            }
        }

        /// <summary>
        /// The array wrapper uses this class's namespace while each SnapshotLocator item is written
        /// in the Common v_1.0 namespace, where that type is declared; StorageResources does the
        /// same.
        /// </summary>
        [XmlArrayItem(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlArray(IsNullable=true, Order=0)]
        public SnapshotLocator[] Snapshots
        {
            get
            {
                return this.snapshotsField;
            }
            set
            {
                this.snapshotsField = value;
            }
        }

        [XmlArrayItem(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
        [XmlArray(IsNullable=true, Order=1)]
        public SDStorageResource[] StorageResources
        {
            get
            {
                return this.storageResourcesField;
            }
            set
            {
                this.storageResourcesField = value;
            }
        }

        /// <summary>
        /// Has no Specified companion, so its presence in the XML depends only on its own value.
        /// </summary>
        [XmlElement(Order=2)]
        public VolumeBasedRestore1 VolumeBasedRestore
        {
            get
            {
                return this.volumeBasedRestoreField;
            }
            set
            {
                this.volumeBasedRestoreField = value;
            }
        }

        [XmlElement(Order=3)]
        public FileLevelRestore FileLevelRestore
        {
            get
            {
                return this.fileLevelRestoreField;
            }
            set
            {
                this.fileLevelRestoreField = value;
            }
        }

        /// <summary>
        /// The Specified flags start false, so setting FileLevelRestore,
        /// AllowSharedResourceRestore, UseRollback or ForceRestore alone does not put it in the
        /// XML; the matching Specified property must also be set to true. On read, XmlSerializer
        /// sets the flag when the element is present.
        /// </summary>
        [XmlIgnore]
        public bool FileLevelRestoreSpecified
        {
            get
            {
                return this.fileLevelRestoreFieldSpecified;
            }
            set
            {
                this.fileLevelRestoreFieldSpecified = value;
            }
        }

        [XmlElement(Order=4)]
        public bool AllowSharedResourceRestore
        {
            get
            {
                return this.allowSharedResourceRestoreField;
            }
            set
            {
                this.allowSharedResourceRestoreField = value;
            }
        }

        [XmlIgnore]
        public bool AllowSharedResourceRestoreSpecified
        {
            get
            {
                return this.allowSharedResourceRestoreFieldSpecified;
            }
            set
            {
                this.allowSharedResourceRestoreFieldSpecified = value;
            }
        }

        [XmlElement(Order=5)]
        public bool UseRollback
        {
            get
            {
                return this.useRollbackField;
            }
            set
            {
                this.useRollbackField = value;
            }
        }

        [XmlIgnore]
        public bool UseRollbackSpecified
        {
            get
            {
                return this.useRollbackFieldSpecified;
            }
            set
            {
                this.useRollbackFieldSpecified = value;
            }
        }

        [XmlElement(Order=6)]
        public bool ForceRestore
        {
            get
            {
                return this.forceRestoreField;
            }
            set
            {
                this.forceRestoreField = value;
            }
        }

        [XmlIgnore]
        public bool ForceRestoreSpecified
        {
            get
            {
                return this.forceRestoreFieldSpecified;
            }
            set
            {
                this.forceRestoreFieldSpecified = value;
            }
        }
    }
}
