/*
 * Turns storage-system volume query results into a GetVolumes response, in one of two modes chosen
 * by the request's GetNestJunctionPath flag. In the normal mode each requested volume name is
 * matched case-insensitively against the returned VolumeAttributes records and copied into an
 * SDStorageVolume with junction path, full path, sizes, mirror flag and security style, plus clone
 * flag, leaf flag and state for clones. In the nested-junction mode every returned record becomes
 * a result as it is. When the request asks for FlexCloneLevel, the clone depth is found by walking
 * clone parents one at a time: the walk borrows a pooled storage connection and runs
 * Get-NcVolClone for each volume, up to a configured maximum. A clone that reports clone metadata
 * but no parent is brought online, queried again and then set offline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Common.Infrastructure;
using System.Management.Automation.Runspaces;
using DataONTAP.C.Types.Volume;
using System.Collections;
using System.Diagnostics;
using SnapDriveEventMsgs;

namespace SnapDrive.Pelnetia.Core.Storage
{
  public static class GetVolumesExtension
  {
		/// <summary>
		/// Validate the GetVolumes Request
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public static bool IsValid(this GetVolumesRequest request)
		{
			// The request is rejected when it is null or has no StorageSystemId. In normal mode
			// Volumes must hold at least one name, and in nested-junction mode JunctionPath must
			// be set. For example, GetNestJunctionPath true with a null Volumes list but
			// JunctionPath "/a" is valid.
			if (request == null ||
				 string.IsNullOrEmpty(request.StorageSystemId) ||
				 ((request.GetNestJunctionPath == false) &&
				 (request.Volumes == null ||
				  request.Volumes.Count <= 0)) || ((request.GetNestJunctionPath == true) && string.IsNullOrEmpty(request.JunctionPath)))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Build the response from the out put
		/// </summary>
		/// <param name="response"></param>
		/// <param name="output"></param>
		/// <param name="request"></param>
		public static void GenerateGetVolumesResult(this GetVolumesResponse response,
																IEnumerable<VolumeAttributes> output,
																GetVolumesRequest request)
		{
			try
			{
				PelnetiaLogger.LogBeginFunction();
                // The flag picks the mode: false matches requested names against the output, true
                // lists the output records directly.
                if (!request.GetNestJunctionPath)
                {
					// With no output the whole response fails before any per-volume result is
					// added, so GetVolumesResult stays empty.
					if (output == null || output.Count() <= 0)
					{
						response.Result.SDError = SdErrors.EXECUTE_ONTAP_COMMAD_FAILURE;
						response.Result.Message = SDResources.GETVOLUM_ERRORTHESP_457;
						PelnetiaLogger.LogError("The specified volumes do not exist in storage system.");
						return;
					}

					PelnetiaLogger.LogTrace(string.Format("output.Count = {0}, request.Volumes.Count = {1}", output.Count(), request.Volumes.Count()));
					//prepare the response here
					foreach (string volume in request.Volumes)
					{
						PelnetiaLogger.LogTrace(string.Format("Volume: {0}", volume));
                        // A result is added for every requested name, found or not, so the results
                        // follow request.Volumes one to one and in the same order.
                        GetVolumeResult getVolumeResult = new GetVolumeResult();
                        SDStorageVolume storageVolume = new SDStorageVolume();
                        storageVolume.Name = volume;
						storageVolume.Vserver = request.StorageSystemId;
						getVolumeResult.Volume = storageVolume;
						// Returns the first record whose name matches ignoring case, or null when
						// none matches.
						VolumeAttributes volumeAttributes = GetVolumeAttributes(output, volume);
						if (volumeAttributes != null)
						{
							if (volumeAttributes.VolumeIdAttributes != null)
							{
								if (volumeAttributes.VolumeIdAttributes.JunctionPath != null)
								{
									storageVolume.JunctionPath = volumeAttributes.VolumeIdAttributes.JunctionPath as string;
									PelnetiaLogger.LogTrace(string.Format("JunctionPath: {0}", storageVolume.JunctionPath));
								}
							}
							// Both paths are built from the request rather than the returned data;
							// for example StorageSystemId "svm1" and volume "vol2" give
							// "svm1:/vol/vol2".
							storageVolume.ResourceName = storageVolume.FullPath = request.StorageSystemId + ":/vol/" + volume;
							if (volumeAttributes.VolumeCloneAttributes != null)
							{
								if (volumeAttributes.VolumeCloneAttributes.VolumeCloneParentAttributes != null)
								{
									// A volume counts as a FlexClone only when its clone parent
									// snapshot name is present and non-empty. For any other
									// volume, IsFlexClone, IsLeaf, FlexCloneLevel and VolumeState
									// are not set here.
									if (volumeAttributes.VolumeCloneAttributes.VolumeCloneParentAttributes.SnapshotName != null &&
										!string.IsNullOrEmpty(volumeAttributes.VolumeCloneAttributes.VolumeCloneParentAttributes.SnapshotName.ToString()))
									{
										storageVolume.IsFlexClone = true;
										PelnetiaLogger.LogTrace(string.Format("IsFlexClone: {0}", storageVolume.IsFlexClone));

										// IsLeaf is true when no CloneChildCount is reported for
										// the clone.
										storageVolume.IsLeaf = (null == volumeAttributes.VolumeCloneAttributes.CloneChildCount);
										PelnetiaLogger.LogTrace(string.Format("IsLeaf: {0}", storageVolume.IsLeaf));

										// to fill the field FlexCloneLevel get the parent volume name and then get its clone cascade
										// and get its depth
										if (true == request.GetFlexCloneLevel)
										{
											PelnetiaLogger.LogTrace("GetFlexCloneLevel is true");
											// The depth is the number of ancestors found. A clone
											// of a clone of a base volume yields two names, so its
											// level is 2; a failed walk returns an empty list and
											// gives level 0.
											List<string> outList = GetCloneVolumeParentList(storageVolume);
											PelnetiaLogger.LogTrace(string.Format("return from GetCloneVolumeParentList outlist {0} count {1}", outList, (outList != null) ? outList.Count() : 0));
											storageVolume.FlexCloneLevel = (outList != null) ? outList.Count() : 0;
										}

										// fill on-line/off-line status on clone volume
										string state = volumeAttributes.VolumeStateAttributes.State.ToString();
										// The state text is compared ignoring case, and any value
										// other than offline, online or restricted maps to
										// Unknown.
										if (state.Equals("offline", StringComparison.OrdinalIgnoreCase))
										{
											storageVolume.VolumeState = VolumeState.Offline;
										}
										else if (state.Equals("online", StringComparison.OrdinalIgnoreCase))
										{
											storageVolume.VolumeState = VolumeState.Online;
										}
										else if (state.Equals("restricted", StringComparison.OrdinalIgnoreCase))
	                                    {
											storageVolume.VolumeState = VolumeState.Restricted;
										}
										else
										{
											storageVolume.VolumeState = VolumeState.Unknown;
										}
									} // clone snapshot
								}
							}
							if (volumeAttributes.VolumeSpaceAttributes != null)
							{
								if (volumeAttributes.VolumeSpaceAttributes.SizeTotal != null)
								{
									// Convert.ToUInt64 throws on negative or non-numeric values.
									// This method only has a finally block, so such an exception
									// leaves the method.
									storageVolume.SizeTotal = Convert.ToUInt64(volumeAttributes.VolumeSpaceAttributes.SizeTotal);
									PelnetiaLogger.LogTrace(string.Format("SizeTotal: {0}", storageVolume.SizeTotal));

								}
								if (volumeAttributes.VolumeSpaceAttributes.SizeUsed != null)
								{
									storageVolume.SizeUsed = Convert.ToUInt64(volumeAttributes.VolumeSpaceAttributes.SizeUsed);
									PelnetiaLogger.LogTrace(string.Format("SizeUsed: {0}", storageVolume.SizeUsed));
								}
							}
							if (volumeAttributes.VolumeMirrorAttributes != null)
							{
								if (volumeAttributes.VolumeMirrorAttributes.IsDataProtectionMirror != null)
								{
									storageVolume.SnapMirrorDest = volumeAttributes.VolumeMirrorAttributes.IsDataProtectionMirror;
									PelnetiaLogger.LogTrace(string.Format("SnapMirrorDest: {0}", storageVolume.SnapMirrorDest));
								}
							}
							if (volumeAttributes.VolumeSecurityAttributes != null &&
								  volumeAttributes.VolumeSecurityAttributes.Style != null)
							{
								// Enum.Parse matches the style text against VolumeSecurityStyle
								// names ignoring case and throws for an unknown name. A missing
								// style falls back to unix.
								storageVolume.VolumeSecurityStyle = (VolumeSecurityStyle)Enum.Parse(typeof(VolumeSecurityStyle), volumeAttributes.VolumeSecurityAttributes.Style.ToString(), true);
							}
							else
							{
								storageVolume.VolumeSecurityStyle = VolumeSecurityStyle.unix;
							}
							PelnetiaLogger.LogTrace(string.Format("Volume Security Style: {0}", storageVolume.VolumeSecurityStyle));
							getVolumeResult.SDError = SdErrors.SUCCESS;
						}
						else
						{
							// A name that is not found marks the whole response as failed, but the
							// loop carries on, so the other volumes still get SUCCESS results.
							response.Result.SDError = SdErrors.EXECUTE_ONTAP_COMMAD_FAILURE;
							getVolumeResult.SDError = SdErrors.EXECUTE_ONTAP_COMMAD_FAILURE;
							getVolumeResult.Message = string.Format(SDResources.GETVOLUM_ERRORVOLUM_463, volume);
						}
						response.GetVolumesResult.Add(getVolumeResult);
					}
				}
				else
				{
					//we have to list the volumes and return
					response.Result.SDError = SdErrors.SUCCESS;
					// In nested-junction mode the overall result is SUCCESS even when no records
					// come back; only a message is added to say there are no nested junction
					// points.
					if (output == null || output.Count() <= 0)
					{
						response.Result.Message = SDResources.GETVOLUM_THESPECIFI_458;
						PelnetiaLogger.LogTrace("The specified junction path does not contain any nest junction point.");
						return;
					}

					foreach (VolumeAttributes volumeAttributes in output)
					{
                        GetVolumeResult getVolumeResult = new GetVolumeResult();
                        SDStorageVolume storageVolume = new SDStorageVolume();
                        storageVolume.Vserver = request.StorageSystemId;
						// A null record adds a failure result holding only the Vserver and marks
						// the whole response as failed, while the other records are still listed.
						if (volumeAttributes != null)
						{
							storageVolume.JunctionPath = volumeAttributes.VolumeIdAttributes.JunctionPath as string;
							storageVolume.Name = volumeAttributes.VolumeIdAttributes.Name as string;
							storageVolume.JunctionParentName = volumeAttributes.VolumeIdAttributes.JunctionParentName as string;
							getVolumeResult.SDError = SdErrors.SUCCESS;

							PelnetiaLogger.LogTrace(string.Format("NestJunctionPath: {0}", storageVolume.JunctionPath));
							PelnetiaLogger.LogTrace(string.Format("NestJunctionPath Volume: {0}", storageVolume.Name));
							PelnetiaLogger.LogTrace(string.Format("JunctionParentName: {0}", storageVolume.JunctionParentName));
						}
						else
						{
							response.Result.SDError = SdErrors.EXECUTE_ONTAP_COMMAD_FAILURE;
							getVolumeResult.SDError = SdErrors.EXECUTE_ONTAP_COMMAD_FAILURE;
							getVolumeResult.Message = string.Format(SDResources.GETVOLUM_ERRORJUNCT_459, request.JunctionPath);
						}
						getVolumeResult.Volume = storageVolume;
						response.GetVolumesResult.Add(getVolumeResult);
					}
				}

				PelnetiaLogger.LogTrace(string.Format("response.GetVolumesResult.Count = {0}", response.GetVolumesResult.Count()));
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}

		/// <summary>
		/// Collects the clone ancestors of a volume, nearest parent first, by calling
		/// FindCloneParent repeatedly. An unresolved storage system gives an empty list. Any
		/// exception, including a failure to get a connection, is caught and logged, and an empty
		/// list is returned, so callers never see an exception.
		/// </summary>
		public static List<string> GetCloneVolumeParentList(SDStorageVolume volume)
		{
			PelnetiaLogger.LogBeginFunction();
			try
			{
				List<string> clonelist = new List<string>();

				SDStorageSystemId storageSystemId;
				storageSystemId = StorageSystemManager.GetStorageSystemId(volume.Vserver);
				if (null == storageSystemId || false == storageSystemId.IsValid)
				{
					return clonelist;
				}
				PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystemId.Identity));

				//Get Connection
				PelnetiaLogger.LogTrace("Getting a connection from pool");
				// The handle is disposed when the walk ends. A null handle throws, and the catch
				// below turns that into an empty list.
				using (PelnetiaObjectHandle<StorageConnection> connectionHandle = PoolFactory.StorageConnectionPool.GetResource(storageSystemId))
				{
					if (connectionHandle == null)
					{
						var ex = new PelnetiaException(String.Format(SDResources.CIFSSERV_FAILEDTOGE_219, volume.Vserver));
						PelnetiaLogger.LogError(string.Format("Failed to get storage system connection for storage system id : {0}", volume.Vserver));
						throw ex;
					}

					string parentCloneName = string.Empty;
					string processingVolume = volume.Name;
					// Bounds the walk. For example, a limit of 3 on a chain of five ancestors
					// returns only the first three names.
					int MaxCloneLevel = ConfigManager.GetConfigSettingMaxCloneLevelDepth();
					int i = 0;
					// The body always runs at least once, so even a limit of zero or less still
					// looks up one parent.
					do  // find cascade clone parent
					{
						parentCloneName = FindCloneParent(connectionHandle, processingVolume);
						if (string.IsNullOrEmpty(parentCloneName))
						{
							PelnetiaLogger.LogTrace("cloneparent is null");
							processingVolume = null;
							break; //no clone parent
						}
						else
						{
							PelnetiaLogger.LogTrace(string.Format("adding parent {0}", parentCloneName));
							clonelist.Add(parentCloneName);
							processingVolume = parentCloneName;
							i++;
						}
					} while (string.IsNullOrEmpty(processingVolume) == false && i < MaxCloneLevel);

					// This is true whenever the walk stopped on the limit, including a chain
					// exactly MaxCloneLevel long, because no further lookup is made to see whether
					// more ancestors exist.
					if (i >= MaxCloneLevel)
					{
						PelnetiaLogger.LogInfo(string.Format("Exceeded MaxCloneLevelCheck on volume {0}", volume.Name));
					}
				}
				return clonelist;
			}
			catch (Exception ex)
			{
				PelnetiaLogger.LogError(String.Format("Exception in  {0}", ex.Message));
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
			// Reached only after an exception was caught.
			return new List<string>();
		}

		/// <summary>
		/// get the volume master data
		/// </summary>
		/// <param name="volumeAttributesList"></param>
		/// <param name="volume"></param>
		/// <returns></returns>
		private static VolumeAttributes GetVolumeAttributes(IEnumerable<VolumeAttributes> volumeAttributesList, string volume)
		{
			try
			{
				PelnetiaLogger.LogBeginFunction();
				// The query is deferred, so both Count() and First() run the case-insensitive
				// comparison over the list again.
				IEnumerable<VolumeAttributes> matches = from volumeAttributes in volumeAttributesList
														where 0 == string.Compare(volumeAttributes.Name, volume, true)
														select volumeAttributes;

				if (matches == null || matches.Count() <= 0)
				{
					PelnetiaLogger.LogError(String.Format("Error: Volume: {0} not found", volume));
					return null;
				}
				PelnetiaLogger.LogTrace(String.Format(" Volume: {0} found", volume));
				return matches.First();
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}

		/// <summary>
		/// Make a CmdLet call get-ncvolclone and return the cloneparent or string.Empty
		/// </summary>
		/// <param name="connectionHandle"></param>
		/// <param name="targetVolume">Volume whos parent is asked for</param>
		/// <returns></returns>
		private static string FindCloneParent(PelnetiaObjectHandle<StorageConnection> connectionHandle, string targetVolume)
		{
			// Runs Get-NcVolClone on "/vol/" plus the volume name and returns the parent volume
			// name, or an empty string, which ends the caller's walk.
			string cloneparent = string.Empty;
			StorageConnection connection = connectionHandle.Instance;
			Command getSnapshotCloneInfo = new Command("get-NcVolClone");
			getSnapshotCloneInfo.Parameters.Add("Controller", connection.StorageSystem);
			PelnetiaLogger.LogTrace(string.Format("Calling get-ncvolclone for controller {0} target {1}",
				connection.StorageSystem.Name,
				targetVolume));
			getSnapshotCloneInfo.Parameters.Add("Name", "/vol/" + targetVolume);
			try
			{
				IEnumerable<VolumeCloneInfo> getSnapshotCloneInfoOutput = connection.PSInvoker.RunCommand<VolumeCloneInfo>(getSnapshotCloneInfo, null);
				PelnetiaLogger.LogTrace("invoking Get-NcVolClone for parent cascade command-done");

				if (getSnapshotCloneInfoOutput != null && getSnapshotCloneInfoOutput.Count() > 0) // got data
				{
					if (getSnapshotCloneInfoOutput.First().ParentVolume != null) // got parent volume
					{
						cloneparent = getSnapshotCloneInfoOutput.First().ParentVolume.ToString();
						PelnetiaLogger.LogTrace(string.Format("Returning a parent {0}", cloneparent));
						return cloneparent;
					}
					else // got clone meta data but did not give parentvolume because it is offline
					{
						// When clone metadata comes back without a parent, the volume is set
						// online and the same command is run again. The volume is then set offline
						// before the retry output is read.
						SetVolumeStateRequest setVolumeState = new SetVolumeStateRequest();
						setVolumeState.Name = targetVolume;
						setVolumeState.StorageSystem = connection.StorageSystem.Vserver;
						setVolumeState.VolumeState = VolumeState.Online;
						SetVolumeStateResponse setVolumeStateResponse =
							StorageServiceProviderFactory.VolumeManagementServiceProvider.SetVolumeState(setVolumeState);
						// If the volume cannot be brought online, an event is logged and an empty
						// string is returned, so the clone walk stops at this volume.
						if (setVolumeStateResponse.Result.SDError != SdErrors.SUCCESS)
						{
							PelnetiaLogger.LogError(string.Format("Failed to online clone: {0}", targetVolume));
							PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEVENT_GENERIC,
							   MessageID.ERR_SDW_VOLUME_STATE,
							 new string[] { setVolumeStateResponse.Result.SDError.ToString(), setVolumeStateResponse.Result.Message });
							return string.Empty;
						}
						PelnetiaLogger.LogTrace("Take Online, retry Get-NcVolClone ");
						getSnapshotCloneInfoOutput = connection.PSInvoker.RunCommand<VolumeCloneInfo>(getSnapshotCloneInfo, null);
						PelnetiaLogger.LogTrace("invoking Get-NcVolClone in retry command-done");
						setVolumeState.VolumeState = VolumeState.Offline;
						StorageServiceProviderFactory.VolumeManagementServiceProvider.SetVolumeState(setVolumeState);
						if (getSnapshotCloneInfoOutput != null && getSnapshotCloneInfoOutput.Count() > 0)
						{
							if (getSnapshotCloneInfoOutput.First().ParentVolume != null) // got parent volume
							{
								cloneparent = getSnapshotCloneInfoOutput.First().ParentVolume.ToString();
								return cloneparent;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions whose message contains "not a clone" are swallowed without an error
				// log; any exception ends the lookup with an empty string.
				if (ex.Message.CaseInsensitiveContains("not a clone") == false)
				{
					PelnetiaLogger.LogError(ex);
				}

			}
			PelnetiaLogger.LogTrace("output is null or empty");
			return string.Empty;
		}

	}
}
