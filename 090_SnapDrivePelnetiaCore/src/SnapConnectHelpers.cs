/*
 * Checks a snapshot connect request before any storage work, and turns a failure into a connect
 * response. ValidateRequest rejects a missing request, missing parameters or an empty snapshot
 * list. It then walks each entry, replaces a CIFS access point with the share that CifsShareUtils
 * returns for its name, and builds one trace line per snapshot. GenerateErrorResponse is used when
 * validation or the later connect throws, and it always ends the message with the check-logs hint.
 */
using System;
using System.Linq;
using System.Text;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Configuration;

namespace SnapDrive.Pelnetia.Core
{
    public static class SnapConnectHelpers
    {
        /// <summary>
        /// Throws PelnetiaException on the first bad input, so the connect never starts with a partly
        /// valid request, and the trace log lists every snapshot when all pass.
        /// </summary>
        public static void ValidateRequest(SDSnapshotConnectRequest1 request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // The list is tested for null before Count() runs, and Count() <= 0 catches an
                // empty list.
                if (request == null ||
                    request.SnapshotConnectParams == null ||
                    request.SnapshotConnectParams.SnapshotToConnect == null ||
                    request.SnapshotConnectParams.SnapshotToConnect.Count() <= 0)
                {
                    PelnetiaException exception = new PelnetiaException(SDResources.SNAPCONNECT_INVALID_INPUT,
                        SDResources.SNAPCONNECT_VALIDATE_INPUT);
                    PelnetiaLogger.LogError("Error: Invalid input specified for snap connect operation");
                    throw exception;
                }

                StringBuilder sb = new StringBuilder("Snapshot connect request: ");
                sb.Append(Environment.NewLine);

                foreach (var info in request.SnapshotConnectParams.SnapshotToConnect)
                {
                    // Invalid inputs
                    if (info.AccessPoint.IsValidForConnect() == false ||
                        string.IsNullOrEmpty(info.SnapshotName))
                    {
                        sb.Append("Invalid Resource").Append(Environment.NewLine);
                        PelnetiaException exception = new PelnetiaException(SDResources.SNAPCONNECT_INVALID_INPUT,
                            SDResources.SNAPCONNECT_VALIDATE_INPUT);
                        PelnetiaLogger.LogError("Error: Invalid input specified for snap connect operation");
                        throw exception;
                    }

                    if (info.AccessPoint != null)
                    {
                        if (info.AccessPoint.ResourceType == ResourceType.CIFS)
                        {
                            // The request's own entry is overwritten, so later steps such as
                            // SnapConnectManager building the storage graph from AccessPoint see
                            // the resolved share and not the caller's name.
                            info.AccessPoint = CifsShareUtils.GetCifsShare(info.AccessPoint.ResourceName);
                        }
                    }
                    // Each line is the access point text followed by the snapshot name in
                    // brackets, e.g. "<access point>[snap1]" for snapshot snap1.
                    sb.Append(string.Format("{0}[{1}]", info.AccessPoint.ToString(), info.SnapshotName));

                    // Storage system and volume are logged only when both are given, so one of
                    // them alone is left out.
                    if (!string.IsNullOrEmpty(info.StorageSystemName) && !string.IsNullOrEmpty(info.StorageVolumeName))
                    {
                        sb.Append(string.Format("[StorageSystem: {0}, Volume: {1}]", info.StorageSystemName, info.StorageVolumeName));
                    }

                    sb.Append(Environment.NewLine);
                }

                PelnetiaLogger.LogTrace(sb.ToString());
            }
            finally
            {
                // Runs whether validation passes or throws, so the begin and end log entries stay
                // paired.
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// An PelnetiaException already carries its code and text and is used as the message as is; any
        /// other exception gets SDError -1 and the generic failure text.
        /// </summary>
        public static SDSnapshotConnectResponse1 GenerateErrorResponse(SDSnapshotConnectRequest1 request, Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDSnapshotConnectResponse1 response = new SDSnapshotConnectResponse1();
                PelnetiaException pelnetiaExcepion = ex as PelnetiaException;
                if (pelnetiaExcepion != null)
                {
                    response.Message = pelnetiaExcepion;
                }
                else
                {
                    // The text is the generic connect failure, a line break, then the description
                    // that PelnetiaException.GetErrorDescription gives for ex with false as its
                    // second argument.
                    response.Message = new SDMessage();
                    response.Message.SDError = -1;
                    response.Message.Message =
                        string.Format("{0}{1}{2}",
                            SDResources.SNAPCONNECT_FAILED,
                            Environment.NewLine,
                            PelnetiaException.GetErrorDescription(ex, false));
                }

                // Applies to both branches, so every error response ends with the check-logs hint
                // on its own line.
                response.Message.Message = response.Message.Message + Environment.NewLine + SDResources.CHECK_LOGS;

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
