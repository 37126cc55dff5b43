/*
 * Returns the disks found plus an outcome message.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetDisksResponse
    {
        public SDMessage Result { get; set; }

        public List<VDInfo> Disks { get; set; }

        /// <summary>
        /// Unlike most responses here, a default instance starts out marked as successful. Disks
        /// stays null until it is assigned.
        /// </summary>
        public GetDisksResponse()
        {
            Result = new SDMessage();
            Result.SDError = (int) SD_ERROR_CODE.OPERATION_SUCCESS;
        }

        public GetDisksResponse(SDMessage result)
        {
            Result = result;
        }
    }
}
