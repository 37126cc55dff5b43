/*
 * Returns per-feature status results with an outcome message, and sums up that outcome as a short
 * status text.
 */
using System.Collections.Generic;
using System.Text;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetStorageFeatureStatusResponse
    {
        public SDMessage Result { get; set; }
        public List<GetStorageFeatureStatusResult> StorageFeatureStatusResults { get; set; } 

        public GetStorageFeatureStatusResponse()
        {
            Result = new SDMessage();
            StorageFeatureStatusResults = new List<GetStorageFeatureStatusResult>();
        }

        public GetStorageFeatureStatusResponse(SDMessage result)
        {
            Result = result;
        }

        public GetStorageFeatureStatusResponse(List<GetStorageFeatureStatusResult> getFeatureStatusResults, SDMessage result)
        {
            StorageFeatureStatusResults = getFeatureStatusResults;
            Result = result;
        }

        /// <summary>
        /// Reports Success when Result is null or its SDError equals OPERATION_SUCCESS; the results
        /// list is never printed. Example: SDError 5 with an empty Message gives "Error Message:
        /// unknown error, Error Code: 5".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            if (Result != null && Result.SDError != ((int)SD_ERROR_CODE.OPERATION_SUCCESS))
            {
                sb.AppendFormat("Error Message: {0}, Error Code: {1}", string.IsNullOrEmpty(Result.Message) ? "unknown error" : Result.Message, Result.SDError);
            }
            else
            {
                sb.AppendFormat("Success.");
            }

            return sb.ToString();
        }
    }
}
