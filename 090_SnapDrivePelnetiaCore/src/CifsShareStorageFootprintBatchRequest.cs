/*
 * Holds per-storage-system lookup tables for a batch that gathers storage footprint data for CIFS
 * shares. Each table is keyed first by storage system and then by share resource. One table maps a
 * share to its storage object graph and the other maps it to a string. The concurrent dictionaries
 * allow entries to be added from several threads.
 */
using System.Security.Cryptography;
using System.Collections.Concurrent;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
	class CifsShareStorageFootprintBatchRequest
	{
		private ConcurrentDictionary<SDStorageSystemId, ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph>> storageSystemToCifsShareMappings = new ConcurrentDictionary<SDStorageSystemId, ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph>>();
		private ConcurrentDictionary<SDStorageSystemId, ConcurrentDictionary<SDStorageResource, string>> shareToVolumesMappings = new ConcurrentDictionary<SDStorageSystemId, ConcurrentDictionary<SDStorageResource, string>>();

		public ConcurrentDictionary<SDStorageSystemId, ConcurrentDictionary<SDStorageResource, SDStorageObjectGraph>> StorageSystemToCifsShareMappings
		{ get { return storageSystemToCifsShareMappings; } }

		public ConcurrentDictionary<SDStorageSystemId, ConcurrentDictionary<SDStorageResource, string>> ShareToVolumesMappings
		{ get { return shareToVolumesMappings; } }

		/// <summary>
		/// The nullable flag can be left unset (null), which is distinct from an explicit true or
		/// false.
		/// </summary>
		public bool? GetFlexCloneLevel { get; set; }
	}

}
