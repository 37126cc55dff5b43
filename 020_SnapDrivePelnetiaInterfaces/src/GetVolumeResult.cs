namespace SnapDrive.Pelnetia.Interfaces
{
	#region using Directives
    #endregion

    public class GetVolumeResult : SDMessage
	{
		#region Properties

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.GetVolumeResult.Volume Property (Volume for which the response is returned.)
		/// </summary>
		public SDStorageVolume Volume { get; set; }

		#endregion

		#region GetVolumesResult Constructors

		/// <summary>
		/// Volume starts as an empty object, never null; the other constructor keeps whatever it is
		/// given.
		/// </summary>
		public GetVolumeResult()
		{
			this.Volume = new SDStorageVolume();
		}

		public GetVolumeResult(SDStorageVolume volume)
		{
			this.Volume = volume;
		}
        #endregion
    }
}
