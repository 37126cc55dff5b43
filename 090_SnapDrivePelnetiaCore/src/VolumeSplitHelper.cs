/*
 * Checks the four clone-split request types before the manager acts on them. Each overload returns
 * true only when the request and its resource list are present and every resource is a CIFS share
 * with a non-empty name. The overloads share identical logic and the Log helper. Each wraps its
 * body in begin/end function tracing, so the end trace is written on every exit, including the
 * early returns.
 */
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Management.Automation.Runspaces;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    public class VolumeSplitHelper
    {
        /// <summary>
        /// A null request or a null resource list fails at once. An empty list passes, because the
        /// loop has nothing to reject. Example: resources [CIFS share "a", LUN "b"] give false at
        /// "b", after logging once.
        /// </summary>
        public static bool ValidateRequest(SDCloneSplitEstimateRequest request)
        {
            bool status = true;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                if ((request == null) || (request.StorageResources == null))
                {
                    Log();
                    status = false;
                    // Returning from inside the try still runs the finally, so the end trace is
                    // written even on this path.
                    return status;
                }

                foreach (SDStorageResource resource in request.StorageResources)
                {
                    // The first resource of another type, or with a null or empty name, ends the
                    // scan, so Log runs at most once per call.
                    if ((resource.ResourceType != ResourceType.CIFS_Share) ||
                        (String.IsNullOrEmpty(resource.ResourceName)))
                    {
                        Log();
                        status = false;
                        break;
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return status;
        }

        /// <summary>
        /// Writes the same trace and error pair for every failure, whether the list is missing or
        /// one resource is rejected. The error text joins the two resource strings with a single
        /// space.
        /// </summary>
        private static void Log()
        {
            PelnetiaLogger.LogTrace("No storage resources specified for split clone.");
            PelnetiaLogger.LogError(string.Format("{0} {1}", SDResources.VOLUMESPLIT_REQUEST_INVALID, SDResources.VOLUMESPLIT_PLEASE_CHECK));
        }

        /// <summary>
        /// Same checks as the estimate overload, applied to a stop request; the manager relies on
        /// them before resolving shares.
        /// </summary>
        public static bool ValidateRequest(SDCloneSplitStopRequest request)
        {
            bool status = true;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                if ((request == null) || (request.StorageResources == null))
                {
                    Log();
                    status = false;
                    return status;
                }

                foreach (SDStorageResource resource in request.StorageResources)
                {
                    if ((resource.ResourceType != ResourceType.CIFS_Share) ||
                        (String.IsNullOrEmpty(resource.ResourceName)))
                    {
                        Log();
                        status = false;
                        break;
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return status;
        }

        /// <summary>
        /// Same checks again, for a status request.
        /// </summary>
        public static bool ValidateRequest(SDCloneSplitStatusRequest request)
        {
            bool status = true;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                if ((request == null) || (request.StorageResources == null))
                {
                    Log();
                    status = false;
                    return status;
                }

                foreach (SDStorageResource resource in request.StorageResources)
                {
                    if ((resource.ResourceType != ResourceType.CIFS_Share) ||
                        (String.IsNullOrEmpty(resource.ResourceName)))
                    {
                        Log();
                        status = false;
                        break;
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return status;
        }

        /// <summary>
        /// Same checks again, for a start request.
        /// </summary>
        public static bool ValidateRequest(SDCloneSplitStartRequest request)
        {
            bool status = true;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                if ((request == null) || (request.StorageResources == null))
                {
                    Log();
                    status = false;
                    return status;
                }

                foreach (SDStorageResource resource in request.StorageResources)
                {
                    if ((resource.ResourceType != ResourceType.CIFS_Share) ||
                        (String.IsNullOrEmpty(resource.ResourceName)))
                    {
                        Log();
                        status = false;
                        break;
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return status;
        }
    }
}
