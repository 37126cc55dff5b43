using System;
using System.Linq;


namespace SnapDrive.Pelnetia.Core
{
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Pelnetia.Core.Storage;
    using SnapDrive.Resources;


    /// <summary>
    /// Checks set-snapshot-label requests and builds their error responses.
    /// </summary>
    public class SnapLabelHelper
    {
     
        /// <summary>
        /// Given a snap locator, validates the input request.
        /// </summary>
        /// <param name="request"></param>
        public static void ValidateRequest(SDSnapshotSetAttributesRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (request == null || request.Snapshots == null || request.Snapshots.Count() <= 0
                    || request.Snapshots.Select(snap => snap).Where(snap => !snap.IsSnapLocatorValid()).Count() > 0)
                {
                    PelnetiaException nsfexception = new PelnetiaException(SDResources.SETLABEL_INVALIDINPUT, SDResources.SNAPCONNECT_VALIDATE_INPUT);
                    PelnetiaLogger.LogError("Error: Invalid input specified for set snap label operation");
                    throw nsfexception;
                }

                // An empty label is valid input and resets the existing label.
                if (string.IsNullOrEmpty(request.Label))
                    PelnetiaLogger.LogTrace("Empty label=>Existing label will be reset"); 
                else
                    PelnetiaLogger.LogTrace("Label: " + request.Label);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generates a error response to set snap label scmdlet
        /// </summary>
        /// <param name="request"></param>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static SDSnapshotSetAttributesResponse GenerateErrorResponse(SDSnapshotSetAttributesRequest request, Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDSnapshotSetAttributesResponse response = new SDSnapshotSetAttributesResponse();

                // An PelnetiaException is passed through as the message; any other exception becomes
                // SD_UNKNOWN_ERROR with its description attached.
                PelnetiaException pelnetiaException = ex as PelnetiaException;
                if (pelnetiaException != null)
                {
                    response.Message = pelnetiaException;
                }
                else
                {
                    response.Message = new SDMessage();
                    response.Message.SDError = SDError.SD_UNKNOWN_ERROR;
                    response.Message.Message = string.Format("{0}{1}{2}", SDResources.SETLABEL_ERROR, Environment.NewLine, PelnetiaException.GetErrorDescription(ex, false));
                }

                // Added even to a passed-through PelnetiaException's text. Unlike the discovery error
                // path, nothing is logged here.
                response.Message.Message += Environment.NewLine + SDResources.CHECK_LOGS;

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
