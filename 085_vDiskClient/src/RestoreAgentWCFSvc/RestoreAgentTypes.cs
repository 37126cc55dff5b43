// Restore-agent pieces that the session logic and the IRestoreAgent contract name and no part holds:
// the fault, the runtime check, the backup/disk hierarchies handed to the guest-side caller, and the backup comparer.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using vDiskClient;

namespace RestoreAgentWCFSvc
{
    /// <summary>The fault detail of every IRestoreAgent operation: the error id (ERR_...) and its text.</summary>
    [DataContract(Namespace = "http://GaldaLor.RestoreAgentWCFSvc/RestoreAgent")]
    public class RAFault
    {
        [DataMember]
        public string ErrorId { get; set; }

        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>A broken assumption inside the agent (a bug or a corrupt store), not an error of the caller's input.</summary>
    [Serializable]
    public class RARuntimeException : Exception
    {
        public RARuntimeException(string message) : base(message)
        {
        }

        public static void CheckCondition(bool condition, string message)
        {
            if (!condition)
            {
                throw new RARuntimeException(message);
            }
        }
    }

    /// <summary>A source disk of a backup and, when mounted, its clone.</summary>
    [DataContract(Namespace = "http://GaldaLor.RestoreAgentWCFSvc/RestoreAgent")]
    public class SourceDiskClonedDiskTuple
    {
        [DataMember]
        public HyperVisorVisibleVDiskInfo SourceDiskInfo { get; set; }

        [DataMember]
        public HyperVisorVisibleVDiskCloneInfo ClonedDiskInfo { get; set; }
    }

    /// <summary>A backup of a disk and, when mounted, the clone made from it.</summary>
    [DataContract(Namespace = "http://GaldaLor.RestoreAgentWCFSvc/RestoreAgent")]
    public class BackupClonedDiskTuple
    {
        [DataMember]
        public Backup BackupInfo { get; set; }

        [DataMember]
        public HyperVisorVisibleVDiskCloneInfo ClonedDiskInfo { get; set; }
    }

    [DataContract(Namespace = "http://GaldaLor.RestoreAgentWCFSvc/RestoreAgent")]
    public class HyperVisorBackupRootedHierarchy
    {
        [DataMember]
        public Backup BackupRoot { get; set; }

        [DataMember]
        public SourceDiskClonedDiskTuple[] SourceDiskClonedDiskTuples { get; set; }
    }

    [DataContract(Namespace = "http://GaldaLor.RestoreAgentWCFSvc/RestoreAgent")]
    public class HyperVisorDiskRootedHierarchy
    {
        [DataMember]
        public HyperVisorVisibleVDiskInfo SourceDisk { get; set; }

        [DataMember]
        public BackupClonedDiskTuple[] BackupClonedDiskTuple { get; set; }
    }

    /// <summary>Backups are the same when their IDs are.</summary>
    public class BackupComparer : IEqualityComparer<Backup>
    {
        public bool Equals(Backup x, Backup y)
        {
            return x.ID.Equals(y.ID);
        }

        public int GetHashCode(Backup obj)
        {
            return obj.ID.GetHashCode();
        }
    }
}
