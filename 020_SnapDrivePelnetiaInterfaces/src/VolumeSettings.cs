/*
 * Holds the full set of options for creating a volume and merges a second set into this one
 * through OverrideSettings. The merge uses reflection over every instance field. A value set in
 * the overriding object replaces the current one, while null and empty values leave it alone. The
 * nullable members let an unset option be told apart from zero or false.
 */
using System;
using System.Linq;
using System.Reflection;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class VolumeSettings
    {
        public string Name { get; set; }

        /// <summary>
        /// Size is a public field, not a property. OverrideSettings still reaches it because it
        /// scans public as well as non-public fields.
        /// </summary>
        public string Size;

        public string Aggregate { get; set; }

        public string JunctionPath { get; set; }

        public string StorageSystem { get; set; }

        public string VirtualStorageServerContext { get; set; }

        public string Comment { get; set; }

        public string AntivirusOnAccessPolicy { get; set; }

        public string ExportPolicy { get; set; }

        public string FlexCacheCachePolicy { get; set; }

        public string FlexCacheFillPolicy { get; set; }

        public string FlexCacheOriginVolume { get; set; }

        public Nullable<int> GroupId { get; set; }

        public Nullable<bool> IndexDirectoryFormat { get; set; }

        public Nullable<bool> JunctionActive { get; set; }

        public Nullable<decimal> MaxDirectorySize { get; set; }

        public Nullable<bool> NvFailEnabled { get; set; }

        public string SecurityStyle { get; set; }

        public string SnapshotPolicy { get; set; }

        public string State { get; set; }

        public string Type { get; set; }

        public string UnixPermissions { get; set; }

        public Nullable<int> UserId { get; set; }

        public Nullable<bool> VirtualStorageServerRoot { get; set; }

        public string QosPolicyGroup { get; set; }

        public Nullable<bool> SnapshotCloneDependency { get; set; }

        public Nullable<bool> EnableSnapdiff { get; set; }

        public string SchedSnapName { get; set; }

        public string SpaceGuarantee { get; set; }

        public Nullable<int> SnapReserve { get; set; }

        public Nullable<int> FractionalReserve { get; set; }

        public string SpaceMgmtTryFirst { get; set; }

        public Nullable<int> SpaceNearlyFullThresholdPercent { get; set; }

        public Nullable<int> SpaceFullThresholdPercent { get; set; }

        public Nullable<int> Files { get; set; }

        public Nullable<bool> FilesysSizeFixed { get; set; }

        public string ExtentEnabled { get; set; }

        public string ReadRealloc { get; set; }

        public string ExternalCache { get; set; }

        public string AutoSizeMode { get; set; }

        public string MaxAutosize { get; set; }

        public string AutosizeIncrement { get; set; }

        public Nullable<int> AutosizeIncrementPercent { get; set; }

        public string MinAutosize { get; set; }

        public Nullable<int> AutosizeGrowThresholdPercent { get; set; }

        public Nullable<int> AutosizeShrinkThresholdPercent { get; set; }

        public Nullable<bool> AutoDeleteEnabled { get; set; }

        public string Commitment { get; set; }

        public string DeferDelete { get; set; }

        public string Deleteorder { get; set; }

        public string DeferDeletePrefix { get; set; }

        public Nullable<int> TargetFreeSpace { get; set; }

        public string Trigger { get; set; }

        public string DestroyList { get; set; }

        /// <summary>
        /// This merge can only add or replace settings, never clear them: an override cannot turn a
        /// set value back to null or an empty string. Example: this.Aggregate "aggr1" with override
        /// Aggregate "" keeps "aggr1", while override SnapReserve 5 sets this.SnapReserve to 5.
        /// </summary>
        public void OverrideSettings(VolumeSettings overridenSettings)
        {
            // A null override leaves every setting unchanged.
            if (null == overridenSettings) { return; }
            // The non-public instance fields include the hidden fields that back the
            // auto-properties, so every property is merged along with Size.
            FieldInfo[] fieldInfos = GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            if (null == fieldInfos || fieldInfos.Count() <= 0)
            {
                return;
            }

            foreach (FieldInfo info in fieldInfos)
            {
                // Reading a Nullable member that has no value gives null, so unset nullable
                // options are skipped here along with null strings.
                Object value = info.GetValue(overridenSettings);
                if (null == value)
                {
                    continue;
                }
                else if (value is String)
                {
                    String sValue = value as String;
                    // An empty string counts as unset, so it cannot overwrite an existing value.
                    if (!String.IsNullOrEmpty(sValue))
                    {
                        info.SetValue(this, value);
                    }
                }
                else if (value is String[])
                {
                    String[] sArrayValue = value as String[];
                    // An array is copied by reference, and only when it has at least one element.
                    if (null != sArrayValue && sArrayValue.Count() > 0)
                    {
                        info.SetValue(this, value);
                    }
                }
                else if (value is Nullable<bool>)
                {
                    // A Nullable<bool> with a value is read back as a plain boxed bool, which
                    // still matches this test. False is copied too, since only a missing value is
                    // skipped.
                    Nullable<bool> bValue = value as Nullable<bool>;
                    if (bValue != null && bValue.HasValue)
                    {
                        info.SetValue(this, value);
                    }
                }
                else if (value is Nullable<int>)
                {
                    // The same rule holds for int: zero is a real value and replaces the current
                    // one.
                    Nullable<int> iValue = value as Nullable<int>;
                    if (iValue != null && iValue.HasValue)
                    {
                        info.SetValue(this, value);
                    }
                }
                else if (value is Nullable<decimal>)
                {
                    // Decimal values such as MaxDirectorySize follow the same rule. A field of any
                    // type not matched by these tests is never copied.
                    Nullable<decimal> dValue = value as Nullable<decimal>;
                    if (dValue != null && dValue.HasValue)
                    {
                        info.SetValue(this, value);
                    }
                }
            }
        }
    }
}
