namespace SnapDrive.Pelnetia.Interfaces
{
	using System;
	using System.Collections.Generic;

    /// <summary>
    /// SnapDrive.Pelnetia.Interfaces.GetSnapshotResult (Class to convey the response of GetSnapshot)
    /// </summary>
	public class GetSnapshotResult : SDMessage
	{
		#region Properties

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.Volume Property (Name of the Volume for which the response is returned.)
		/// </summary>
		public string Volume { get; set; }

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces. Snapshots Property (Details of the snapshots.)
		/// </summary>
		public List<SDSnapshot> Snapshots { get; set; }

		#endregion

		#region GetSnapshotResult Constructors

		/// <summary>
		/// Each per-volume result starts as success with no snapshots.
		/// </summary>
		public GetSnapshotResult()
		{
			this.SDError = 0;
			this.Snapshots = new List<SDSnapshot>();
		}

		public GetSnapshotResult(String volume)
		{
			this.SDError = 0;
			this.Volume = volume;
			this.Snapshots = new List<SDSnapshot>();
		}

		public GetSnapshotResult(String volume, IEnumerable<SDSnapshot> snapshots)
		{
			this.SDError = 0;
			this.Volume = volume;
			if (snapshots == null)
			{
				this.Snapshots = new List<SDSnapshot>();
			}
			else
			{
				// Copies the snapshots so the caller's collection is not shared.
				this.Snapshots = new List<SDSnapshot>(snapshots);
			}
		}

		#endregion
	}
}
