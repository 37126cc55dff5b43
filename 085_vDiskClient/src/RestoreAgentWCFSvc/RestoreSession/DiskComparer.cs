/*
 * Equality comparers for disk records, clone records and disk identifiers that count two objects
 * as equal when their wrapped ID values are equal. Hashing uses the same value, so hashed
 * collections and set operations that take an IEqualityComparer group items by disk ID alone.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Collections.Generic;

namespace RestoreAgentWCFSvc.RestoreSession
{
    class DiskComparer : IEqualityComparer<vDiskClient.HyperVisorVisibleVDiskInfo>
    {
        #region IEqualityComparer<T> Members

        public bool Equals(vDiskClient.HyperVisorVisibleVDiskInfo x, vDiskClient.HyperVisorVisibleVDiskInfo y)
        {
            // Dereferences x.ID.Value and y.ID.Value, so a null argument, ID or Value throws
            // rather than returning false.
            return x.ID.Value.Equals(y.ID.Value);
        }

        public int GetHashCode(vDiskClient.HyperVisorVisibleVDiskInfo obj)
        {
            // Hashes the same ID.Value that Equals compares, which keeps equal records in the same
            // hash bucket.
            return obj.ID.Value.GetHashCode();
        }

        #endregion
    }

    class CloneDiskComparer : IEqualityComparer<vDiskClient.HyperVisorVisibleVDiskCloneInfo>
    {
        #region IEqualityComparer<T> Members

        public bool Equals(vDiskClient.HyperVisorVisibleVDiskCloneInfo x, vDiskClient.HyperVisorVisibleVDiskCloneInfo y)
        {
            return x.ID.Value.Equals(y.ID.Value);
        }

        public int GetHashCode(vDiskClient.HyperVisorVisibleVDiskCloneInfo obj)
        {
            return obj.ID.Value.GetHashCode();
        }

        #endregion
    }

    class DiskIdComparer : IEqualityComparer<vDiskClient.VDiskIdentifier>
    {
        #region IEqualityComparer<T> Members

        public bool Equals(vDiskClient.VDiskIdentifier x, vDiskClient.VDiskIdentifier y)
        {
            // Same rule as the record comparers, applied directly to a bare identifier.
            return x.Value.Equals(y.Value);
        }

        public int GetHashCode(vDiskClient.VDiskIdentifier obj)
        {
            return obj.Value.GetHashCode();
        }

        #endregion
    }
}
