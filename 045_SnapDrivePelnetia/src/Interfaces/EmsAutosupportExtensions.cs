using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Extensions for Ems autosupport service operation
    /// </summary>
    public static class EmsAutosupportExtensions
    {
        /// <summary>
        /// Extension to check whether Ems autosupport SendEmsAutoSupportRequest object is valid
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static bool IsValid(this SendEmsAutoSupportRequest request)
        {
            // Only the storage system name is required; the remaining request fields are passed to
            // the command unchecked.
            if (null == request ||
                string.IsNullOrEmpty(request.StorageSystem))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Extension to generate SendEmsAutoSupportResult based on request and sdMessage
        /// </summary>
        /// <param name="response"></param>
        /// <param name="request"></param>
        /// <param name="sdMessage"></param>
        public static void GenerateSendEmsAutoSupportResult(this SendEmsAutoSupportResponse response, SendEmsAutoSupportRequest request, SDMessage sdMessage = null)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // With a null request the response is left unchanged.
                if (null != request)
                {
                    if (sdMessage == null)
                    {
                        response.Result.SDError = SDErrorConstants.SD_SUCCESS;
                        response.Result.Message = string.Empty;

                        PelnetiaLogger.LogTrace(string.Format("Ems Autosupport message is successfully sent to {0}.", request.StorageSystem));
                    }
                    else
                    {
                        response.Result.SDError = sdMessage.SDError;
                        response.Result.Message = sdMessage.Message;

                        PelnetiaLogger.LogTrace(string.Format("Sending Ems Autosupport message to {0} is failed. Error: {1}", request.StorageSystem, response.Result.SDError));
                    }
                }
            }
             finally
             {
                PelnetiaLogger.LogEndFunction();
             }
        }
    }
}
