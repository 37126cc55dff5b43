/*
 * Holds one snapshot record: the locator values inherited from SnapshotLocator plus optional usage
 * and state values. Every added value has a nullable type and IsNullable set, so the XmlSerializer
 * writes an unset value as a nil element instead of dropping it, in the element order fixed by
 * Order. Two copy constructors build a record. One takes a bare locator and copies only its five
 * locator values. The other takes another snapshot and copies those five plus the added values.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    #region SDSnapshot
    /// <summary>
    /// The XmlType namespace qualifies this type's elements, so any reader must use the same
    /// namespace to deserialize them.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public class SDSnapshot : SnapshotLocator
    {
        /// <summary>
        /// Orders 0 to 15 set each element's position in the XML sequence; inserting or renumbering
        /// a property changes the layout that existing readers expect.
        /// </summary>
        [XmlElement(IsNullable = true, Order = 0)]
        public long? AccessTime
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 1)]
        public DateTime? AccessTimeDT
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 2)]
        public bool? Busy
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 3)]
        public bool? ContainsLunClones
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 4)]
        public long? CumulativePercentageOfTotalBlocks
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 5)]
        public long? CumulativePercentageOfUsedBlocks
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 6)]
        public long? CumulativeTotalBlocks
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 7)]
        public long? CumulativeTotalkb
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 8)]
        public string Dependency
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 9)]
        public bool? Is7ModeSnapshot
        {
            get;
            set;
        }

        [XmlElement(IsNullable = true, Order = 10)]
        public long? PercentageOfTotalBlocks
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 11)]
        public long? PercentageOfUsedBlocks
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 12)]
        public string SnapshotInstanceUuid
        {
            get;
            set;
        }


        /// <summary>
        /// XmlElement on a list writes each owner as a repeated SnapshotOwnersList element with no
        /// wrapping element around them.
        /// </summary>
        [XmlElement(IsNullable = true, Order = 13)]
        public List<string> SnapshotOwnersList
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 14)]
        public long? TotalBlocks
        {
            get;
            set;
        }


        [XmlElement(IsNullable = true, Order = 15)]
        public long? TotalKb
        {
            get;
            set;
        }
        /// <summary>
        /// The XmlSerializer needs a public parameterless constructor to create instances while
        /// reading; every added value starts as null.
        /// </summary>
        public SDSnapshot() { }


        /// <summary>
        /// A null argument returns early and yields an empty record, not an exception. Overload
        /// resolution uses the static type, so an SDSnapshot passed through a SnapshotLocator
        /// variable lands here and loses all its added values.
        /// </summary>
        public SDSnapshot(SnapshotLocator snapshot)
        {
            if (snapshot == null)
                return;
            this.AccessPoint = snapshot.AccessPoint;
            this.SnapshotName = snapshot.SnapshotName;
            this.StorageSystemName = snapshot.StorageSystemName;
            this.StorageVolumeName = snapshot.StorageVolumeName;
            this.VersionUuid = snapshot.VersionUuid;

        }


        /// <summary>
        /// A null argument returns early and yields an empty record.
        /// </summary>
        public SDSnapshot(SDSnapshot sdSnapshot)
        {
            if (sdSnapshot == null)
                return;
            this.AccessPoint = sdSnapshot.AccessPoint;
            this.SnapshotName = sdSnapshot.SnapshotName;
            this.StorageSystemName = sdSnapshot.StorageSystemName;
            this.StorageVolumeName = sdSnapshot.StorageVolumeName;
            this.VersionUuid = sdSnapshot.VersionUuid;

            // Each nullable value is assigned only when the source has one. A fresh instance
            // starts with every value null, so the result matches the source in both cases.
            if (sdSnapshot.AccessTime != null && sdSnapshot.AccessTime != null)
                this.AccessTime = sdSnapshot.AccessTime;
            if (sdSnapshot.AccessTimeDT != null && sdSnapshot.AccessTimeDT != null)
                this.AccessTimeDT = sdSnapshot.AccessTimeDT;
            if (sdSnapshot.Busy != null && sdSnapshot.Busy != null)
                this.Busy = sdSnapshot.Busy;
            if (sdSnapshot.ContainsLunClones != null && sdSnapshot.ContainsLunClones != null)
                this.ContainsLunClones = sdSnapshot.ContainsLunClones;
            if (sdSnapshot.CumulativePercentageOfTotalBlocks != null && sdSnapshot.CumulativePercentageOfTotalBlocks != null)
                this.CumulativePercentageOfTotalBlocks = sdSnapshot.CumulativePercentageOfTotalBlocks;
            if (sdSnapshot.CumulativePercentageOfUsedBlocks != null && sdSnapshot.CumulativePercentageOfUsedBlocks != null)
                this.CumulativePercentageOfUsedBlocks = sdSnapshot.CumulativePercentageOfUsedBlocks;
            if (sdSnapshot.CumulativeTotalBlocks != null && sdSnapshot.CumulativeTotalBlocks != null)
                this.CumulativeTotalBlocks = sdSnapshot.CumulativeTotalBlocks;
            if (sdSnapshot.CumulativeTotalkb != null && sdSnapshot.CumulativeTotalkb != null)
                this.CumulativeTotalkb = sdSnapshot.CumulativeTotalkb;
            if (sdSnapshot.CumulativeTotalkb != null && sdSnapshot.CumulativeTotalkb != null)
                this.CumulativeTotalkb = sdSnapshot.CumulativeTotalkb;
            // Dependency and SnapshotInstanceUuid are assigned without a check, so a null in the
            // source stays null here.
            this.Dependency = sdSnapshot.Dependency;
            if (sdSnapshot.Is7ModeSnapshot != null && sdSnapshot.Is7ModeSnapshot != null)
                this.Is7ModeSnapshot = sdSnapshot.Is7ModeSnapshot;
            if (sdSnapshot.PercentageOfTotalBlocks != null && sdSnapshot.PercentageOfTotalBlocks != null)
                this.PercentageOfTotalBlocks = sdSnapshot.PercentageOfTotalBlocks;
            if (sdSnapshot.PercentageOfUsedBlocks != null && sdSnapshot.PercentageOfUsedBlocks != null)
                this.PercentageOfUsedBlocks = sdSnapshot.PercentageOfUsedBlocks;
            this.SnapshotInstanceUuid = sdSnapshot.SnapshotInstanceUuid;
            // Only the reference is assigned, so this snapshot and the source share one List
            // instance; adding or removing an owner through either one changes both.
            this.SnapshotOwnersList = sdSnapshot.SnapshotOwnersList;
            if (sdSnapshot.TotalBlocks != null && sdSnapshot.TotalBlocks != null)
                this.TotalBlocks = sdSnapshot.TotalBlocks;
            if (sdSnapshot.TotalKb != null && sdSnapshot.TotalKb != null)
                this.TotalKb = sdSnapshot.TotalKb;
        }
    }
    #endregion
}
