/*
 * Describes one SnapMirror relationship: the relationship with its source and destination
 * locations, its state and status, the lag, the base snapshot name, a result message, and the
 * relationship type and policy names. The properties are plain wrappers over private fields
 * carrying XmlSerializer attributes, and IsValid tells callers whether the relationship endpoints
 * are filled in enough to be used.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable, DesignerCategory("code"), GeneratedCode("svcutil", "3.0.4506.2152"), XmlType(Namespace = "http://www.galdalor.com/SnapDrive/SnapRemote/v_1.0"), DebuggerStepThrough()]
    public class SnapMirrorRelationshipStatus
    {

        private string relationshipType;
        private string policyName;
        private SnapMirrorRelationship snapMirrorRelationshipField;

        private SnapMirrorState snapMirrorStateField;

        private SnapMirrorStatus snapMirrorStatusField;

        private int lagField;

        private bool lagFieldSpecified;

        private string baseSnapshotNameField;

        private SDMessage messageField;

        /// <summary>
        /// True only when the relationship and both its source and destination locations are set
        /// and each location names both a storage system and a storage volume; state, status, lag
        /// and message are not checked.
        /// </summary>
        public bool IsValid()
        {
            if (this.SnapMirrorRelationship == null ||
                this.SnapMirrorRelationship.SourceStorageLocation == null ||
                String.IsNullOrEmpty(this.SnapMirrorRelationship.SourceStorageLocation.StorageSystemName) ||
                String.IsNullOrEmpty(this.SnapMirrorRelationship.SourceStorageLocation.StorageVolumeName) ||
                this.SnapMirrorRelationship.DestinationStorageLocation == null ||
                String.IsNullOrEmpty(this.SnapMirrorRelationship.DestinationStorageLocation.StorageSystemName) ||
                String.IsNullOrEmpty(this.SnapMirrorRelationship.DestinationStorageLocation.StorageVolumeName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Declared first but given Order 6 and 7, so in the XML the type and policy name come
        /// after Message.
        /// </summary>
        [XmlElement(IsNullable = true, Order = 6)]
        public string SnapMirrorRelationshipType
        {
            get
            {
                return this.relationshipType;
            }
            set
            {
                this.relationshipType = value;
            }
        }

        [XmlElement(IsNullable = true, Order = 7)]
        public string SnapMirrorPolicyName
        {
            get
            {
                return this.policyName;
            }
            set
            {
                this.policyName = value;
            }
        }


        /// <summary>
        /// IsNullable writes a null relationship as an xsi:nil element rather than omitting it, as
        /// for the other IsNullable properties here.
        /// </summary>
        [XmlElement(IsNullable=true, Order=0)]
        public SnapMirrorRelationship SnapMirrorRelationship
        {
            get
            {
                return this.snapMirrorRelationshipField;
            }
            set
            {
                this.snapMirrorRelationshipField = value;
            }
        }

        [XmlElement(Order=1)]
        public SnapMirrorState SnapMirrorState
        {
            get
            {
                return this.snapMirrorStateField;
            }
            set
            {
                this.snapMirrorStateField = value;
            }
        }

        [XmlElement(Order=2)]
        public SnapMirrorStatus SnapMirrorStatus
        {
            get
            {
                return this.snapMirrorStatusField;
            }
            set
            {
                this.snapMirrorStatusField = value;
            }
        }

        [XmlElement(Order=3)]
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

        /// <summary>
        /// Lag is written to XML only when LagSpecified is true, following the XmlSerializer
        /// convention for a bool named after a property plus Specified; it defaults to false, so
        /// set it whenever Lag is assigned.
        /// </summary>
        [XmlIgnore]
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

        [XmlElement(IsNullable=true, Order=4)]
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

        [XmlElement(IsNullable = true, Order = 5)]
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

}
