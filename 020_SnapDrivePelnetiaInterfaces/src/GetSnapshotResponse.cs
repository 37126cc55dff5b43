namespace SnapDrive.Pelnetia.Interfaces
{
	#region using Directives
	using System.Collections.Generic;
	#endregion

	public class GetSnapshotResponse
	{
		#region Properties

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.GetSnapshotResponse.Result Property (Common SDMessage containing Succeeded/Failed, Error code and Message.)
		/// </summary>
		public SDMessage Result { get; set; }

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.GetSnapshotResponse.SnapshotResults Property (List of GetSnapshotResult containing results of GetSnapshot.)
		/// </summary>
		public List<GetSnapshotResult> SnapshotResults { get; set; }

		#endregion

		#region GetSnapshotResponse Constructors

		public GetSnapshotResponse()
		{
			this.Result = new SDMessage();
			// Starts as success so only failures need to set an error.
			this.Result.SDError = (int)SDError.Success;
			this.SnapshotResults = new List<GetSnapshotResult>();
		}

		public GetSnapshotResponse(SDMessage result, IEnumerable<GetSnapshotResult> listResults)
		{
			this.Result = result;
			if (listResults == null)
			{
				this.SnapshotResults = new List<GetSnapshotResult>();
			}
			else
			{
				// Copies the given sequence; null gives an empty list.
				this.SnapshotResults = new List<GetSnapshotResult>(listResults);
			}
		}

		#endregion
	}
}
