namespace SnapDrive.Pelnetia.Interfaces
{
	#region using Directives
	using System;
	using System.Collections.Generic;
	#endregion
	#region Serialization Contracts.
	public class GetVolumesRequest
	{
		#region Properties

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.GetVolumesRequest.StorageSystemId Property (Storage Controller.)
		/// </summary>
		public string StorageSystemId { get; set; }

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.GetVolumesRequest.Volumes Property (Collection of Volume(s))
		/// </summary>
		public List<string> Volumes { get; set; }

		/// <summary>
		/// Name - GetVolumesRequest.JunctionPath, FileSystem Path of the volume on the storage system.
		/// </summary>
		public string JunctionPath { get; set; }

		/// <summary>
		/// Name - GetVolumesRequest.GetNestJunctionPath, If set, tries to find out all nested volumes belonging to the specified volume.
		/// </summary>
		public bool GetNestJunctionPath { get; set; }

		/// <summary>
		///  SnapDrive.Pelnetia.Interfaces.GetVolumesRequest.GetFlexCloneLevel (DFM returns FlexCloneLevel of volume(s))
		/// </summary>
		public Boolean? GetFlexCloneLevel { get; set; }

		#endregion

		#region GetVolumesRequest Constructors

		/// <summary>
		/// Volumes starts empty; the other constructors may leave it null.
		/// </summary>
		public GetVolumesRequest()
		{
			this.Volumes = new List<string>();
			this.GetNestJunctionPath = false;
		}

		//Gets Volumes and Storage Controller information
		public GetVolumesRequest(string storageSystemId, IEnumerable<string> volumes)
		{
			// A null volume list leaves Volumes null, unlike the default constructor.
			if (volumes != null)
			{
				this.Volumes = new List<string>();
				this.Volumes.AddRange(volumes);
			}

			this.StorageSystemId = storageSystemId;
			GetNestJunctionPath = false;
		}

		//Gets Volumes and Storage Controller information for a given Filer Path (With or without NestedMountInfo)
		public GetVolumesRequest(String storageSystemId, String junctionPath)
		{
			this.StorageSystemId = storageSystemId;
			// The nested lookup is switched on only when a junction path is given; Volumes stays
			// null on this path.
			if (!String.IsNullOrEmpty(junctionPath))
			{
				this.JunctionPath = junctionPath;
				GetNestJunctionPath = true;
			}
			else
			{
				GetNestJunctionPath = false;
			}
		}
		#endregion Constructors
	}
}
#endregion
