using System;
using System.Collections.Generic;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;

namespace SnapDrive.Pelnetia.Core
{
    //Dictionary containing key as SDStorageResource and snapshot locator as value
    public class RestoreResourceDict : Dictionary<SDStorageResource, SnapshotLocator> { }

    /// <summary>
    /// This structure stores the snapmirror relationship . SnapMirror is the key to this structure.
    /// </summary>
    public class SnapMirrorRestoreSnapshotLocatorDic : Dictionary<SnapMirrorRestoreSnapshotLocator, List<String>> { }

    /// <summary>
    /// This structure locates the source snapshot on the destination volume
    /// </summary>
    public class SnapMirrorRestoreSnapshotLocator : IEquatable<SnapMirrorRestoreSnapshotLocator>
    {
        /// <summary>
        /// Vserver names are compared by resolved storage system id, not by text, so one vserver
        /// given as an IP address and as a DNS name still matches. Volume and snapshot names are
        /// compared exactly, with case counting.
        /// </summary>
        public string SourceVserverName { get; set; }
        public string SourceVolumeName { get; set; }
        public string DestinationVserverName { get; set; }
        public string DestinationVolumeName { get; set; }
        public string SnapshotName { get; set; }
        /// <summary>
        /// This may be empty. Two empty values match, but an empty value never matches a filled
        /// one.
        /// </summary>
        public string VersionUuid { get; set; }

        /// <summary>
        /// Every field stays null until it is set, so Equals returns false until all name fields
        /// are filled.
        /// </summary>
        public SnapMirrorRestoreSnapshotLocator()
        {
        }

        /// <summary>
        /// Destination vserver and volume are not set here and stay null until assigned. Equals
        /// returns false for any locator with an empty destination, so set both before using the
        /// locator as a dictionary key.
        /// </summary>
        public SnapMirrorRestoreSnapshotLocator(string sourceVserverName, string sourceVolumeName, string snapshotName, string versionUuid)
        {
            this.SourceVserverName = sourceVserverName;
            this.SourceVolumeName = sourceVolumeName;
            this.SnapshotName = snapshotName;
            this.VersionUuid = versionUuid;
        }

        // Below code provides capability to compare the fields of SnapMirrorRestoreSnapshotLocator.in future 
        // if additional fields gets added to the struture then corresponding changes must to be added to below function.
        public bool Equals(SnapMirrorRestoreSnapshotLocator compareTo)
        {
            // if compareTo is null  
            if (compareTo == null) // if compareTo is null   
            {
                // Equals never treats a locator as matching when a name field is null or empty,
                // not even on both sides, so an incomplete locator cannot be found as a key. Only
                // VersionUuid lets two empty values match.
                return false;
            }

            // Check vserver names. 
            //For Vserver to match either strings should match OR  if strings mismatch then booth vserver should have same network interface(due to case where same vserver can be represeneted by IP and DNS name)
            if (string.IsNullOrEmpty(compareTo.SourceVserverName) || string.IsNullOrEmpty(this.SourceVserverName) ||
                StorageSystemManager.GetStorageSystemId(compareTo.SourceVserverName) != StorageSystemManager.GetStorageSystemId(this.SourceVserverName))
                return false;

            // check volume name
            if (string.IsNullOrEmpty(compareTo.SourceVolumeName) || string.IsNullOrEmpty(this.SourceVolumeName) || string.Compare(compareTo.SourceVolumeName, this.SourceVolumeName) != 0)
                return false;

            //Check Destination Vserver
            //For Vserver to match either strings should match OR  if strings mismatch then booth vserver should have same network interface(due to case where same vserver can be represeneted by IP and DNS name)
            if (string.IsNullOrEmpty(compareTo.DestinationVserverName) || string.IsNullOrEmpty(this.DestinationVserverName) ||
                StorageSystemManager.GetStorageSystemId(compareTo.DestinationVserverName) != StorageSystemManager.GetStorageSystemId(this.DestinationVserverName))
                return false;

            // check volume name
            if (string.IsNullOrEmpty(compareTo.DestinationVolumeName) || string.IsNullOrEmpty(this.DestinationVolumeName) || string.Compare(compareTo.DestinationVolumeName, this.DestinationVolumeName) != 0)
                return false;

            //check snapshot name
            if (string.IsNullOrEmpty(compareTo.SnapshotName) || string.IsNullOrEmpty(this.SnapshotName) || string.Compare(compareTo.SnapshotName, this.SnapshotName) != 0)
                return false;

            //Check versionUUid; Either of them can be null
            if (string.IsNullOrEmpty(compareTo.VersionUuid) && string.IsNullOrEmpty(this.VersionUuid))
                return true;
            else if (string.IsNullOrEmpty(compareTo.VersionUuid) || string.IsNullOrEmpty(this.VersionUuid) || string.Compare(compareTo.VersionUuid, this.VersionUuid) != 0)
                return false;

            // If execution has reached here means no check has failed
            return true;
        }

        /// <summary>
        /// A non-null object that is not a locator compares unequal. Any locator goes on to the
        /// field-by-field comparison.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
                return base.Equals(obj);
            SnapMirrorRestoreSnapshotLocator snapMirrorRestoreSnapshotLocator = obj as SnapMirrorRestoreSnapshotLocator;
            if (snapMirrorRestoreSnapshotLocator == null)
                return false;
            else
                return Equals(snapMirrorRestoreSnapshotLocator);
        }

        /* Rule: As specified in https://msdn.microsoft.com/en-us/library/bsc2ak47%28v=vs.110%29.aspx?cs-save-lang=1&cs-lang=csharp#code-snippet-2 
        * "If two objects compare as equal, the GetHashCode method for each object must return the same value."
        * if you won't follow the rule then GetHashCode will be called when we try to insert the duplicate key in Dictionary and added key2 with same values as key1.DEBUG assertion failed.
        * 
        * Since we are not comparing this class with any other class the method is left unimplemented
        */
        public override int GetHashCode()
        {
            // Every locator returns the same hash, so objects that Equals treats as equal always
            // share a hash, even when their vserver strings differ but resolve to one storage
            // system id. Any hash built from these fields would have to honour that same rule.
            return 0;
        }
    }
}
