namespace SnapDrive.Pelnetia.Interfaces
{
	using System;
	using System.Text;

	/// <summary>
	/// SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportResponse (Class to convey the response from SendEMSAutoSupport web method)
	/// </summary>
	public class SendEmsAutoSupportResponse
	{
		#region Property
		public SDMessage Result { get; set; }
		public String StorageSystem { get; set; }
		#endregion
		#region SendEmsAutoSupportResponse Constructors
		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportResponse (Default constructor for SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportResponse)
		/// </summary>
		public SendEmsAutoSupportResponse()
		{
			Result = new SDMessage();
		}

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportResponse (Constructor for SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportResponse)
		/// </summary>
		/// <param name="result">[in]Result to be assigned.</param>
		public SendEmsAutoSupportResponse(SDMessage result)
		{
			this.Result = result;
		}

		#endregion

		#region Methods
		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportResponse.ToString (Returns a formatted string of current SendEmsAutoSupportResponse object)
		/// </summary>
		/// <returns>Formatted string</returns>
		public override String ToString()
		{
			StringBuilder displayString = new StringBuilder();
			// Throws if Result was set to null through the property or constructor.
			if (this.Result.SDError != 0)
			{
				displayString.AppendFormat("Error Message: {0}, Error Code: {1}", this.Result.Message, this.Result.SDError);
			}
			else
			{
				displayString.AppendFormat("Success.");
			}

			return displayString.ToString();
		} 
		#endregion
	}
}
