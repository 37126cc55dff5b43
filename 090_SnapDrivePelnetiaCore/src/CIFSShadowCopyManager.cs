/*
 * Adds files to a CIFS shadow copy, saves a shadow copy snapshot, and fetches shadow copy EMS
 * messages, in each case by resolving the share path to one storage system and forwarding the
 * request to the storage service provider. All three methods follow the same steps. They validate
 * the request and resolve the share to a storage resource, then take the storage system name from
 * an indexed resource graph and call the provider. No exception leaves these methods; every
 * failure is written into the response's Result with the CIFS error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
	/// <summary>
	/// Handles CIFS shadow copy management operations.
	/// </summary>
	public class CIFSShadowCopyManager : SDCIFSShadowCopyManagement
	{
		/// <summary>
		/// Add files to CIFS shadow copy. Hosts like FSRM uses this to add files in a to CIFS share to the shadow copy client.
		/// 
		/// 1. Validate the input.
		/// 
		/// 2. Segregate files per storage system then forward it corresponsing to its storage system for adding those files to shadow copy.
		/// 
		/// </summary>
		public AddFilesToShadowCopyResponse AddFilesToShadowCopy(AddFilesToShadowCopyRequest request)
		{
			// Created before the try so the catch block has an object to write the failure into,
			// and the method returns it instead of throwing.
			AddFilesToShadowCopyResponse response = new AddFilesToShadowCopyResponse();
			try
			{
				PelnetiaLogger.LogBeginFunction();

				SDStorageResource cifsShareResource = null;

				// The assignment inside the condition runs only after the null and IsValid checks
				// pass, so a share path that resolves to no storage resource is rejected as
				// invalid input.
				if (request == null || !request.IsValid() || (cifsShareResource = PathUtils.GetStorageResourceFromPath(request.CifsSharePath)) == null)
				{
					PelnetiaException e = new PelnetiaException(SDResources.CIFSSHAD_THEINPUTSP_237);
					PelnetiaLogger.LogError(e);
					throw e;
				}

				//remove trailing slashes if any
				string cifsShare = request.CifsSharePath;
				// Only one trailing backslash is removed, e.g. "\\srv\share\" becomes
				// "\\srv\share"; this keeps the prefix length correct for the Substring below.
				if (request.CifsSharePath.EndsWith(@"\"))
				{
					cifsShare = request.CifsSharePath.Substring(0, request.CifsSharePath.Length - 1);
				}

				List<string> filesToBeAddedToShadowClient = new List<string>();
				string errors = string.Empty;

				foreach (string filePath in request.CifsFilePaths)
				{
					// A file outside the share does not stop the loop; its message is appended to
					// errors so every bad path is reported in one exception.
					if (!filePath.StartsWith(cifsShare))
					{
						errors += String.Format(SDResources.CIFSSHAD_FILE0DOESN_355, filePath, cifsShare);
						continue;
					}

					// Example: share "\\srv\share" and file "\\srv\share\dir\a.txt" give
					// "\dir\a.txt", which the Replace turns into "/dir/a.txt".
					string filePathToBeAdded = filePath.Substring(cifsShare.Length);

					//converting to linux path
					filePathToBeAdded = filePathToBeAdded.Replace(@"\", @"/");

					PelnetiaLogger.LogTrace("AddFilesToShadowCopy: FilePath : " + filePathToBeAdded);

					filesToBeAddedToShadowClient.Add(filePathToBeAdded);
				}

				// A single bad path fails the whole request, and none of the files are forwarded.
				if (!string.IsNullOrEmpty(errors))
				{
					var ne = new PelnetiaException(string.Format(SDResources.CIFSSHAD_INVALIDINP_356, errors));
					PelnetiaLogger.LogError(ne);
					throw ne;
				}

				StorageSystemResourceGraphInfo backupCifsShareStorageResourceGraph = ResourceGraphHelper.GetStorageSystemIndexedGraph(new List<SDStorageResource> { cifsShareResource });
				// The graph is built from the single share resource, so its first key is taken as
				// the storage system that owns the share.
				string storageSystemName = backupCifsShareStorageResourceGraph.StorageSystemResourceGraph.Keys.ElementAt(0);
				PelnetiaLogger.LogTrace(string.Format("Storage System: {0}", storageSystemName));

				// The forwarded request carries the relative forward-slash paths and the storage
				// system name, but passes CifsSharePath as received, with any trailing backslash.
				AddFilesToShadowCopyRequest addFilesToShadowCopyRequest = new AddFilesToShadowCopyRequest(request.CifsSharePath, request.ShadowcopyClientId,
					filesToBeAddedToShadowClient, storageSystemName);
				response = StorageServiceProviderFactory.CIFSShadowCopyManagementServiceProvider.AddFilesToShadowCopy(addFilesToShadowCopyRequest);
			}
			catch (Exception e)
			{
				PelnetiaLogger.LogError("Failed to add files to shadow copy", e);
				// The exception message is wrapped in the response, and callers must check
				// Result.SDError to detect failure.
				response.Result.Message = String.Format(SDResources.CIFSSHAD_FAILEDTOAD_357, e.Message);
				response.Result.SDError = (int)SDErrorTypes.PELNETIA_E_CIFS_ERROR;
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}

			return response;
		}

		/// <summary>
		/// Save CIFS shadow copy snapshot with all the infos about which files were added to it for SFSR.
		/// </summary>
		public SaveCifsShadowCopySnapshotResponse SaveCifsShadowCopySnapshot(SaveCifsShadowCopySnapshotRequest request)
		{
			SaveCifsShadowCopySnapshotResponse response = new SaveCifsShadowCopySnapshotResponse();
			try
			{
				PelnetiaLogger.LogBeginFunction();

				SDStorageResource cifsShareResource = null;

				if (request == null || !request.IsValid() || (cifsShareResource = PathUtils.GetStorageResourceFromPath(request.CifsSharePath)) == null)
				{
					PelnetiaException e = new PelnetiaException(SDResources.CIFSSHAD_THEINPUTSP_358);
					PelnetiaLogger.LogError(e);
					throw e;
				}

				StorageSystemResourceGraphInfo backupCifsShareStorageResourceGraph = ResourceGraphHelper.GetStorageSystemIndexedGraph(new List<SDStorageResource> { cifsShareResource });
				string storageSystemName = backupCifsShareStorageResourceGraph.StorageSystemResourceGraph.Keys.ElementAt(0);
				// Unlike the add operation, this method fills in the storage system on the
				// caller's request object and forwards that same object.
				request.StorageSystem = storageSystemName;
				PelnetiaLogger.LogTrace(string.Format("Storage System: {0}", storageSystemName));

				response = StorageServiceProviderFactory.CIFSShadowCopyManagementServiceProvider.SaveCifsShadowCopySnapshot(request);
			}
			catch (Exception e)
			{
				PelnetiaLogger.LogError("Failed to save shadow copy snapshot", e);
				response.Result.Message = String.Format(SDResources.CIFSSHAD_FAILEDTOSA_359, e.Message);
				response.Result.SDError = (int)SDErrorTypes.PELNETIA_E_CIFS_ERROR;
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}

			return response;
		}

		/// <summary>
		/// Get the EMS message. Host like FSRM uses this to get the EMS messages for transfers.
		/// </summary>
		public GetCifsShadowCopyEmsMessageResponse GetCifsShadowCopyEmsMessage(GetCifsShadowCopyEmsMessageRequest request)
		{
			GetCifsShadowCopyEmsMessageResponse response = new GetCifsShadowCopyEmsMessageResponse();
			try
			{
				PelnetiaLogger.LogBeginFunction();

				SDStorageResource cifsShareResource = null;

				if (request == null || !request.IsValid() || (cifsShareResource = PathUtils.GetStorageResourceFromPath(request.CifsSharePath)) == null)
				{
					// This method logs a fixed message before throwing, so the generic catch below
					// does not log it a second time.
					PelnetiaLogger.LogError("The input specified for GetCifsShadowCopyEmsMessage operation is invalid");
					PelnetiaException e = new PelnetiaException(SDResources.CIFSSHAD_INVALIDREQ_287);
					throw e;
				}

				StorageSystemResourceGraphInfo backupCifsShareStorageResourceGraph = ResourceGraphHelper.GetStorageSystemIndexedGraph(new List<SDStorageResource> { cifsShareResource });
				string storageSystemName = backupCifsShareStorageResourceGraph.StorageSystemResourceGraph.Keys.ElementAt(0);
				PelnetiaLogger.LogTrace(string.Format("GetCifsShadowCopyEmsMessage() - Storage System: {0}", storageSystemName));
				GetCifsShadowCopyEmsMessageRequest getCifsShadowCopyMessageRequest = new GetCifsShadowCopyEmsMessageRequest(request.CifsSharePath, request.SearchPattern, storageSystemName);
				response = StorageServiceProviderFactory.CIFSShadowCopyManagementServiceProvider.GetCifsShadowCopyEmsMessage(getCifsShadowCopyMessageRequest);
			}
			catch (PelnetiaException e)
			{
				// An invalid-input PelnetiaException becomes the Result itself, and its error code
				// is then overwritten with the CIFS error code.
				response.Result = e;
				response.Result.SDError = (int)SDErrorTypes.PELNETIA_E_CIFS_ERROR;
			}
			catch (Exception e)
			{
				PelnetiaLogger.LogError("GetCifsShadowCopyEmsMessage() - Failed to get shadow copy EMS message", e);
				// Other failures get the resource text with the exception message on the next
				// line.
				response.Result.Message = SDResources.CIFSSHAD_EMSFAIL_286 + Environment.NewLine + e.Message;
				response.Result.SDError = (int)SDErrorTypes.PELNETIA_E_CIFS_ERROR;
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
			return response;

		}
	}
}
