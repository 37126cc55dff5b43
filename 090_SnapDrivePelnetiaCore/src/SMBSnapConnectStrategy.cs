/*
 * Derives, provisions and removes CIFS shares for snapshot clones. UpdateCloneResource runs first:
 * it builds a new share description from the original share and the clone volume, and stores it in
 * cloneInfo.NewResource together with a new storage system directory. CreateResource then combines
 * that description with the source share's settings and asks the CIFS server management provider
 * to create the share. RemoveResource deletes a share by its name on the given storage system.
 * When a provider call fails, the methods log the failure and hand the provider's result message
 * back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
	public class SMBSnapConnectStrategy : ISnapConnectStrategy
	{
		public void UpdateCloneResource(ResourceCloneInfo cloneInfo, CloneVolumeInfo cloneVolumeInfo)
		{
			try
			{
				PelnetiaLogger.LogBeginFunction();
				// Assumes the original resource is an SDCIFSShare. Its settings carry over to the
				// new share object. Only the vserver, names, volume and path are replaced with
				// clone values further down.
				SDCIFSShare sDCIFSShare = cloneInfo.OriginalResource as SDCIFSShare;
				SDCIFSShare sDCIFSShare2 = new SDCIFSShare();
				sDCIFSShare2.Acl = sDCIFSShare.Acl;
				sDCIFSShare2.AttributeCacheTtl = sDCIFSShare.AttributeCacheTtl;
				sDCIFSShare2.CifsServer = sDCIFSShare.CifsServer;
				sDCIFSShare2.Comment = sDCIFSShare.Comment;
				sDCIFSShare2.DirUmask = sDCIFSShare.DirUmask;
				sDCIFSShare2.FileUmask = sDCIFSShare.FileUmask;
				sDCIFSShare2.Ranges = sDCIFSShare.Ranges;
				sDCIFSShare2.ResourceType = sDCIFSShare.ResourceType;
				sDCIFSShare2.ShareProperties = sDCIFSShare.ShareProperties;
				sDCIFSShare2.SymlinkProperties = sDCIFSShare.SymlinkProperties;
				sDCIFSShare2.VServer = cloneVolumeInfo.CloneVserver;
				// Without a prefix, the suffix is appended to both names. For example, share
				// "data" with suffix "_c" becomes "data_c", and its resource name gets the same
				// suffix.
				if (string.IsNullOrEmpty(cloneVolumeInfo.Prefix))
				{
					sDCIFSShare2.ShareName = sDCIFSShare.ShareName + cloneVolumeInfo.Suffix;
					sDCIFSShare2.ResourceName = sDCIFSShare.ResourceName + cloneVolumeInfo.Suffix;
				}
				else
				{
					// With a prefix, the share name is the prefix, then a millisecond timestamp in
					// month-day-year-hour-minute-second-millisecond order, then the next
					// SdSequence value. This keeps clones made in the same run from colliding.
					string text = DateTime.Now.ToString("MMddyyHHmmssfff");
					sDCIFSShare2.ShareName = cloneVolumeInfo.Prefix + text + SdSequence.Next;
					// The resource name becomes a UNC path built from the original CIFS server and
					// the new share name. For example, server "cifs1" and share "sc_1" give
					// "\\cifs1\sc_1".
					sDCIFSShare2.ResourceName = string.Format("\\\\{0}\\{1}", sDCIFSShare.CifsServer, sDCIFSShare2.ShareName);
				}
				sDCIFSShare2.Volume = cloneVolumeInfo.CloneVolume;
				// The path starts at the clone's junction path, and any relative directory of the
				// original is appended to it. A slash is inserted only when the directory lacks
				// one: "/vclone" plus "dir" or "/dir" both give "/vclone/dir".
				sDCIFSShare2.Path = cloneVolumeInfo.CloneVolumeJunctionPath;
				if (cloneInfo.StorageSystemDirectory != null && !string.IsNullOrEmpty(cloneInfo.StorageSystemDirectory.RelativePhysicalPath))
				{
					if (cloneInfo.StorageSystemDirectory.RelativePhysicalPath[0] == '/')
					{
						sDCIFSShare2.Path += cloneInfo.StorageSystemDirectory.RelativePhysicalPath;
					}
					else
					{
						sDCIFSShare2.Path = sDCIFSShare2.Path + "/" + cloneInfo.StorageSystemDirectory.RelativePhysicalPath;
					}
				}
				cloneInfo.NewResource = sDCIFSShare2;
				// The new directory points at the clone volume. Its system id, resource name and
				// volume details are copied from the original directory only when that directory,
				// or its volume, exists.
				cloneInfo.NewStorageSystemDirectory = new SDStorageSystemDirectory();
				cloneInfo.NewStorageSystemDirectory.Volume = new SDStorageVolume();
				cloneInfo.NewStorageSystemDirectory.Volume.Name = cloneVolumeInfo.CloneVolume;
				if (cloneInfo.StorageSystemDirectory != null)
				{
					cloneInfo.NewStorageSystemDirectory.StorageSystemId = cloneInfo.StorageSystemDirectory.StorageSystemId;
					cloneInfo.NewStorageSystemDirectory.ResourceName = cloneInfo.StorageSystemDirectory.ResourceName;
					if (cloneInfo.StorageSystemDirectory.Volume != null)
					{
						cloneInfo.NewStorageSystemDirectory.Volume.FullPath = cloneInfo.StorageSystemDirectory.Volume.FullPath;
						cloneInfo.NewStorageSystemDirectory.Volume.JunctionParentName = cloneInfo.StorageSystemDirectory.Volume.JunctionParentName;
						cloneInfo.NewStorageSystemDirectory.Volume.JunctionPath = cloneInfo.StorageSystemDirectory.Volume.JunctionPath;
						cloneInfo.NewStorageSystemDirectory.Volume.ResourceName = cloneInfo.StorageSystemDirectory.Volume.ResourceName;
						cloneInfo.NewStorageSystemDirectory.Volume.Vserver = cloneInfo.StorageSystemDirectory.Volume.Vserver;
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and not rethrown. The caller gets no error signal, and
				// cloneInfo may be left with only some of its new fields set.
				PelnetiaLogger.LogError("An error occured while updating resource clone information");
				PelnetiaLogger.LogError(ex);
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}

		public SDMessage CreateResource(string storageSystem, SDStorageResource resource, ResourceCloneInfo cloneInfo, out SDStorageResource clonedResource)
		{
			// Assigned first because an out parameter must be set before the method returns.
			clonedResource = null;
			try
			{
				PelnetiaLogger.LogBeginFunction();
				CIFSShareSettings cIFSShareSettings = new CIFSShareSettings();
				SDCIFSShare sDCIFSShare = resource as SDCIFSShare;
				// The share settings come from two places. Cache TTL, server, comment and umasks
				// come from the resource passed in. Name, path, properties and vserver come from
				// the new share that UpdateCloneResource stored in cloneInfo.
				SDCIFSShare sDCIFSShare2 = cloneInfo.NewResource as SDCIFSShare;
				if (sDCIFSShare.AttributeCacheTtl.HasValue)
				{
					if (sDCIFSShare.AttributeCacheTtl.HasValue)
					{
						cIFSShareSettings.AttributeCacheTtl = (int)sDCIFSShare.AttributeCacheTtl.Value;
					}
				}
				cIFSShareSettings.CIFSServer = sDCIFSShare.CifsServer;
				cIFSShareSettings.Comment = sDCIFSShare.Comment;
				if (sDCIFSShare.DirUmask.HasValue && sDCIFSShare.DirUmask.HasValue)
				{
					cIFSShareSettings.DirUmask = sDCIFSShare.DirUmask;
				}
				if (sDCIFSShare.FileUmask.HasValue && sDCIFSShare.FileUmask.HasValue)
				{
					cIFSShareSettings.FileUmask = sDCIFSShare.FileUmask;
				}
				cIFSShareSettings.Name = sDCIFSShare2.ShareName;
				cIFSShareSettings.Path = sDCIFSShare2.Path;
				// TrimEnd drops every trailing slash, so "/vclone/dir//" becomes "/vclone/dir".
				if (cIFSShareSettings.Path.EndsWith("/"))
				{
					cIFSShareSettings.Path = cIFSShareSettings.Path.TrimEnd('/');
				}
				// Share and symlink properties are copied into new lists only when non-empty.
				// Otherwise the settings keep their defaults.
				if (sDCIFSShare2.ShareProperties != null && sDCIFSShare2.ShareProperties.Count() > 0)
				{
					cIFSShareSettings.ShareProperties = new List<string>(sDCIFSShare2.ShareProperties);
				}
				// The new share's vserver, when set, replaces storageSystem as the target of the
				// provision call.
				cIFSShareSettings.StorageSystem = storageSystem;
				if (!string.IsNullOrEmpty(sDCIFSShare2.VServer))
				{
					cIFSShareSettings.StorageSystem = sDCIFSShare2.VServer;
				}
				if (sDCIFSShare2.SymlinkProperties != null && sDCIFSShare2.SymlinkProperties.Count() > 0)
				{
					cIFSShareSettings.SymlinkProperties = new List<string>(sDCIFSShare2.SymlinkProperties);
				}
				PelnetiaLogger.LogTrace(string.Format("Provisioning share: {0}", sDCIFSShare2.ToString()));
				ProvisionCIFSShareRequest request = new ProvisionCIFSShareRequest(cIFSShareSettings);
				ProvisionCIFSShareResponse provisionCIFSShareResponse = StorageServiceProviderFactory.CIFSServerMgmtServiceProvider.ProvisionCIFSShare(request);
				// A failure here means a null response, a null result or a non-zero SDError. It is
				// only logged, and the result is still returned so the caller decides what to do.
				if (provisionCIFSShareResponse == null || provisionCIFSShareResponse.Result == null || provisionCIFSShareResponse.Result.SDError != 0)
				{
					PelnetiaLogger.LogError(string.Format("Failed to provision share: {0}", sDCIFSShare2.ToString()));
					if (provisionCIFSShareResponse != null && provisionCIFSShareResponse.Result != null && !string.IsNullOrEmpty(provisionCIFSShareResponse.Result.Message))
					{
						PelnetiaLogger.LogError(provisionCIFSShareResponse.Result.Message);
					}
				}
				clonedResource = provisionCIFSShareResponse.Share;
				return provisionCIFSShareResponse.Result;
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}

		public SDMessage RemoveResource(string storageSystem, SDStorageResource resource)
		{
			try
			{
				PelnetiaLogger.LogBeginFunction();
				// Unlike CreateResource, the given storageSystem is used as-is, with no vserver
				// override.
				SDCIFSShare sDCIFSShare = resource as SDCIFSShare;
				PelnetiaLogger.LogTrace(string.Format("Removing share: {0}", sDCIFSShare.ShareName));
				RemoveCIFSShareRequest removeCIFSShareRequest = new RemoveCIFSShareRequest();
				removeCIFSShareRequest.StorageSystem = storageSystem;
				removeCIFSShareRequest.Name = sDCIFSShare.ShareName;
				RemoveCIFSShareResponse removeCIFSShareResponse = StorageServiceProviderFactory.CIFSServerMgmtServiceProvider.RemoveCIFSShare(removeCIFSShareRequest);
				if (removeCIFSShareResponse == null || removeCIFSShareResponse.Result == null || removeCIFSShareResponse.Result.SDError != 0)
				{
					PelnetiaLogger.LogError(string.Format("Failed to remove share: {0}", sDCIFSShare.ShareName));
					if (removeCIFSShareResponse != null && removeCIFSShareResponse.Result != null && !string.IsNullOrEmpty(removeCIFSShareResponse.Result.Message))
					{
						PelnetiaLogger.LogError(removeCIFSShareResponse.Result.Message);
					}
				}
				return removeCIFSShareResponse.Result;
			}
			finally
			{
				PelnetiaLogger.LogEndFunction();
			}
		}
	}
}
