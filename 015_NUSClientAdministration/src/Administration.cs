/*
 * Forwards each administration request to a remote NUSAdministration.Administration object reached
 * through .NET Remoting at a fixed IPC address. Every public method asks Activator.GetObject for a
 * new proxy at the address from GetConnectionString. It then calls the method of the same name on
 * that proxy and passes the arguments, return value and out parameters straight through. No state
 * is kept between calls, so the methods can be called in any order. Any remoting exception passes
 * to the caller unhandled.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using NUSAdministration;

namespace NUSClientAdministration
{
    /// <summary>
    /// Client-side implementation of IAdministration that does no work of its own and leaves all
    /// logic to the server object.
    /// </summary>
    public class Administration : IAdministration
    {
        public void Hello()
        {
            NUSAdministration.Administration remoteObject = null;

            // Activator.GetObject only builds a transparent proxy for the URL and does not contact
            // the server. If the server is not listening, the failure appears when the next line
            // calls through the proxy.
            remoteObject = (NUSAdministration.Administration)Activator.GetObject(typeof(NUSAdministration.Administration), GetConnectionString());

            remoteObject.Hello();
        }

        public bool IsConfigurationPresent()
        {
            NUSAdministration.Administration remoteObject = null;

            remoteObject = (NUSAdministration.Administration)Activator.GetObject(typeof(NUSAdministration.Administration), GetConnectionString());

            return remoteObject.IsConfigurationPresent();
        }

        /// <summary>
        /// Every out value comes from the server's GetConfiguration; none is defaulted or checked
        /// here.
        /// </summary>
        public void GetConfiguration(
            out string cacheLocation, 
            out ulong cacheSize, 
            out int logLevel, 
            out string proxy, 
            out string sisServerUrl, 
            out string applianceVersion)
        {
            NUSAdministration.Administration remoteObject = null;

            remoteObject = (NUSAdministration.Administration)Activator.GetObject(typeof(NUSAdministration.Administration), GetConnectionString());

            // The out parameters are marshalled back from the server process and handed directly
            // to this method's caller.
            remoteObject.GetConfiguration(out cacheLocation, out cacheSize, out logLevel, out proxy, out sisServerUrl, out applianceVersion);
        }

        public bool SetConfiguration(
            string cacheLocation,
            ulong cacheSize,
            int logLevel,
            string proxy,
            string sisServerUrl,
            string applianceVersion,
            out string errorMessage)
        {
            NUSAdministration.Administration remoteObject = null;

            remoteObject = (NUSAdministration.Administration)Activator.GetObject(typeof(NUSAdministration.Administration), GetConnectionString());

            // The bool result and errorMessage both come from the server, so validation of the new
            // values happens there, not on this side.
            return remoteObject.SetConfiguration(cacheLocation, cacheSize, logLevel, proxy, sisServerUrl, applianceVersion, out errorMessage);
        }

        public bool IsCachingEnabled()
        {
            NUSAdministration.Administration remoteObject = null;

            remoteObject = (NUSAdministration.Administration)Activator.GetObject(typeof(NUSAdministration.Administration), GetConnectionString());

            return remoteObject.IsCachingEnabled();
        }

        public bool EnableCaching(bool enable, out string errorMessage)
        {
            NUSAdministration.Administration remoteObject = null;

            remoteObject = (NUSAdministration.Administration)Activator.GetObject(typeof(NUSAdministration.Administration), GetConnectionString());

            // The enable flag is forwarded unchanged, so the same call both switches caching on
            // and off.
            return remoteObject.EnableCaching(enable, out errorMessage);
        }

        public void GetStatistics(
            out bool cacheLocationPresent,
            out string cacheLocationMessage,
            out bool? setNewCacheLocation,
            out string setNewCacheLocationMessage,
            out ulong totalFiles,
            out ulong failedToCacheFiles,
            out ulong usedCacheSizeInBytes,
            out bool cacheFull,
            out ulong allocatedCacheSizeInMBs,
            out bool cacheAllocationChanged,
            out string cacheAllocationChangedMessage,
            out int cachedFilesDeleted,
            out ulong cacheDeletedInBytes)
        {
            NUSAdministration.Administration remoteObject = null;

            remoteObject = (NUSAdministration.Administration)Activator.GetObject(typeof(NUSAdministration.Administration), GetConnectionString());

            // All thirteen statistics are read in one remote call, so the caller gets one
            // consistent snapshot rather than values from separate requests.
            remoteObject.GetStatistics(
                out cacheLocationPresent,
                out cacheLocationMessage,
                out setNewCacheLocation,
                out setNewCacheLocationMessage,
                out totalFiles,
                out failedToCacheFiles,
                out usedCacheSizeInBytes,
                out cacheFull,
                out allocatedCacheSizeInMBs,
                out cacheAllocationChanged,
                out cacheAllocationChangedMessage,
                out cachedFilesDeleted,
                out cacheDeletedInBytes);
        }

        private string GetConnectionString()
        {
            return "ipc://NUSAdmin/Administration";
        }
    }
}
