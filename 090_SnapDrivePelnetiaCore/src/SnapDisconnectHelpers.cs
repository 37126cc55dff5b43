/*
 * Checks and normalizes snapshot disconnect requests, and turns exceptions into disconnect
 * responses. ValidateRequest rejects empty requests and rewrites the request's resource list in
 * place. GenerateErrorResponse builds the error message sent back when a disconnect fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
	public class SnapDisconnectHelpers
	{
		public static void ValidateRequest(SDSnapshotDisconnectRequest1 request)
		{
			try
			{
				PelnetiaLogger.LogBeginFunction();
				// A null request, or a null or empty resource list, is logged and then raised as a
				// PelnetiaException carrying the invalid-input resource texts.
				if (request == null || request.StorageResources == null || request.StorageResources.Count() <= 0)
				{
					PelnetiaException ex = new PelnetiaException(SDResources.SNAPCONNECT_INVALID_INPUT, SDResources.SNAPCONNECT_VALIDATE_INPUT);
					PelnetiaLogger.LogError("Error: Invalid input specified for snap disconnect operation");
					throw ex;
				}

				List<SDStorageResource> list = new List<SDStorageResource>();
				foreach (SDStorageResource resource in request.StorageResources)
				{
					// Only CIFS share entries are kept, and every other resource type is silently
					// dropped. A request with no CIFS shares therefore passes validation with an
					// empty array.
					switch (resource.ResourceType)
					{
						case ResourceType.CIFSShare:
							// The caller's entry is replaced by the share that
							// CifsShareUtils.GetCifsShare returns for the resource name.
							SDCIFSShare sDCIFSShare = CifsShareUtils.GetCifsShare(resource.ResourceName);
							list.Add(sDCIFSShare);
							break;
						default:
							break;
					}
				}
				// The request is changed in place, so later steps see only the looked-up shares.
				request.StorageResources = list.ToArray();
				PelnetiaLogger.LogTrace("Validated SDSnapshotDisconnectRequest1");
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}

		/// <summary>
		/// An PelnetiaException keeps its own message; any other exception becomes error -1 with a
		/// generic failure text plus its description without stack trace. Both paths end with the
		/// check-logs hint.
		/// </summary>
		public static SDSnapshotDisconnectResponse1 GenerateErrorResponse(SDSnapshotDisconnectRequest1 request, Exception ex)
		{
			try
			{
				PelnetiaLogger.LogBeginFunction();
				SDSnapshotDisconnectResponse1 sDSnapshotDisconnectResponse = new SDSnapshotDisconnectResponse1();
				PelnetiaException ex2 = ex as PelnetiaException;
				if (ex2 != null)
				{
					sDSnapshotDisconnectResponse.Message = (SDMessage)ex2;
				}
				else
				{
					sDSnapshotDisconnectResponse.Message = new SDMessage();
					sDSnapshotDisconnectResponse.Message.SDError = -1;
					sDSnapshotDisconnectResponse.Message.Message = string.Format("{0}{1}{2}", SDResources.SNAPDISCONNECT_FAILED, Environment.NewLine, PelnetiaException.GetErrorDescription(ex, detailed: false));
				}
				sDSnapshotDisconnectResponse.Message.Message += Environment.NewLine + SDResources.CHECK_LOGS;
				return sDSnapshotDisconnectResponse;
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}
	}
}
