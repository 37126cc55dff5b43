namespace SnapDrive.Pelnetia.ServiceProviders
{
    #region usings
    using SnapDrive.Pelnetia.Core;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Pelnetia.Common.Logging;


    #endregion
    /// <summary>
    /// This class has a BestPractice method, which performs the best practice checks
    /// </summary>
    public class SDDebugSystemProvider : SDDebugSystem
    {
        /// <summary>
        /// This method performs best practice checks
        /// </summary>
        /// <param name="request">A parameter of type SdBestPracticeRequest is 
        /// expected. This paramater contains the information about SdBestPractice request</param>
        /// <returns>A value of type SdBestPracticeResponse</returns>
        public SdBestPracticeResponse DebugBestPractice(SdBestPracticeRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Exceptions are not caught here, so they reach the caller unchanged.
                var response = BestPracticeManager.DebugCIFSBestPractices(request);
                
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
