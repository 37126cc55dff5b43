/*
 * Defines the client-side administration contract: a connectivity check, reading and writing
 * configuration, switching caching, and reading cache statistics. Results come back as out
 * parameters, or as a bool paired with an error message.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Services;
using NUSAdministration;
using System.Runtime.Remoting.Channels.Ipc;

namespace NUSClientAdministration
{
    public interface IAdministration
    {
        /// <summary>
        /// A call with no data, so it succeeding only shows that the remote side was reached.
        /// </summary>
        void Hello();

        bool IsConfigurationPresent();

        void GetConfiguration(
            out string cacheLocation,
            out ulong cacheSize,
            out int logLevel,
            out string proxy, 
            out string sisServerUrl,
            out string applianceVersion
            );

        /// <summary>
        /// The return value reports whether the settings were accepted, and errorMessage carries
        /// the reason when they were not.
        /// </summary>
        bool SetConfiguration(
            string cacheLocation,
            ulong cacheSize,
            int logLevel,
            string proxy,
            string sisServerUrl,
            string applianceVersion,
            out String errorMessage);

        bool IsCachingEnabled();

        bool EnableCaching(bool enable, out string errorMessage);

        /// <summary>
        /// setNewCacheLocation is a nullable bool, so callers must handle a third, null state
        /// besides true and false. The size values are named in bytes for used and deleted space
        /// but in megabytes for allocated space.
        /// </summary>
        void GetStatistics(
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
            out ulong cacheDeletedInBytes
            );
    }
}
