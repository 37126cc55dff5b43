/*
 * Returns an outcome message and the disk GUID. The GUID is a value type, so it holds a default
 * value until it is set.
 */
using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetDiskGuidResponse
    {
        public SDMessage Result { get; set; }
        public Guid diskGuid { get; set; }

        public GetDiskGuidResponse()
        {
            Result = new SDMessage();
        }

        public GetDiskGuidResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
