/*
 * Asks to write a disk GUID and three partition GUIDs to the LUN at a path.
 */
using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class SetDiskGuidRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }
        public Guid diskGuid { get; set; }
        public Guid prt0Guid { get; set; }
        public Guid prt1Guid { get; set; }
        public Guid prt2Guid { get; set; }

        public SetDiskGuidRequest()
        { }

        /// <summary>
        /// Sets only the address; the four GUIDs keep their default values until they are assigned.
        /// </summary>
        public SetDiskGuidRequest(string storageSystem, string path)
        {
            StorageSystem = storageSystem;
            Path = path;
        }
    }
}
