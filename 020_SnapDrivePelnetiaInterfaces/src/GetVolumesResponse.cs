namespace SnapDrive.Pelnetia.Interfaces
{
	#region using Directives
	using System.Collections.Generic;
	#endregion

	#region Serialization Contracts
	public class GetVolumesResponse
	{
		#region Properties

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.GetVolumesResponse.Result Property (Common SDMessage containing Succeeded/Failed, Error code and Message.)
		/// </summary>
		public SDMessage Result { get; set; }

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.GetVolumesResponse.GetVolumesResult Property (List of GetVolumeResult containing results of GetVolumes.)
		/// </summary>
		public List<GetVolumeResult> GetVolumesResult { get; set; }

		#endregion

		#region GetVolumesResponse Constructors

		public GetVolumesResponse()
		{
			this.Result = new SDMessage();
			this.GetVolumesResult = new List<GetVolumeResult>();
		}

		/// <summary>
		/// The list is stored as passed, so it may be null.
		/// </summary>
		public GetVolumesResponse(SDMessage result, List<GetVolumeResult> listResults)
		{
			this.Result = result;
			this.GetVolumesResult = listResults;
		}

		#endregion
	}
	#endregion
}
