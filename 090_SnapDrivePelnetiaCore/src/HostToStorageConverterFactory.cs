using System.Collections.Generic;
using System.Linq;

namespace SnapDrive.Pelnetia.Core
{
    using SnapDrive.Pelnetia.Interfaces;

    /// <summary>
    /// Returns the host to storage converter for a set of host resources
    /// </summary>
    public static class HostToStorageConverterFactory
    {
        /// <summary>
        /// Stateless shared instances, created once per AppDomain and reused for every request.
        /// </summary>
        private static IHostToStorageConverter windowsFileSystemToStorageConverter = new WindowsFileSystemFootprintHelper.WindowsFileSystemToStorageConverter();
        private static IHostToStorageConverter cifsShareToStorageConverter = new CifsShareFootprintHelper.CifsShareToStorageConverter();

        /// <summary>
        /// Gets the converter matching the type of the first host resource
        /// </summary>
        /// <param name="hostResources"></param>
        /// <returns></returns>
        internal static IHostToStorageConverter GetConverter(IEnumerable<SDStorageResource> hostResources)
        {
            if (hostResources == null || !hostResources.Any())
            {
                return null;
            }

            if (hostResources.FirstOrDefault().ResourceType == ResourceType.HOST_FILE_SYSTEM)
            {
                return windowsFileSystemToStorageConverter;
            }

            // Any type other than host file system falls through to the CIFS converter.
            return cifsShareToStorageConverter;
        }
    }
}
