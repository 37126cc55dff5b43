/*
 * Asks to write a signature to a LUN. GptSignature and MbrSignature are nullable, and the
 * constructor leaves both null.
 */
using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class SetLunSignatureRequest
    {
        public string StorageSystem { get; set; }
        public string Path { get; set; }
        public Guid? GptSignature { get; set; }
        public uint? MbrSignature { get; set; }

        public SetLunSignatureRequest()
        { }

        public SetLunSignatureRequest(string storageSystem, string path)
        {
            StorageSystem = storageSystem;
            Path = path;
        }
    }
}
