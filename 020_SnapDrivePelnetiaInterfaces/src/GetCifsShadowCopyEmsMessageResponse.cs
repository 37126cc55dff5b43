namespace SnapDrive.Pelnetia.Interfaces
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Runtime.Serialization;

	#region Serialization Contracts
	[DataContract]
	public class GetCifsShadowCopyEmsMessageResponse
	{
		[DataMember]
		public SDMessage Result { get; set; }

		/// <summary>
		/// The wire form is the private results list, so this property is not serialized itself.
		/// </summary>
		public IEnumerable<ShadowCopyEmsInfo> ShadowCopyEmsInfoList
		{
			get
			{
				return results;
			}

			set
			{
				// Any sequence that is not a List, such as an array, is copied into a new List.
				results = value as List<ShadowCopyEmsInfo> ?? (value == null ? null : new List<ShadowCopyEmsInfo>(value));
			}
		}

		/// <summary>
		/// Serialized in place of ShadowCopyEmsInfoList and created up front so the Add methods
		/// work after the default constructor.
		/// </summary>
		[DataMember]
		private List<ShadowCopyEmsInfo> results = new List<ShadowCopyEmsInfo>();
		#region GetCifsShadowCopyEMSMessageResponse Constructors
		public GetCifsShadowCopyEmsMessageResponse()
		{
			this.Result = new SDMessage();
		}

		public GetCifsShadowCopyEmsMessageResponse(SDMessage result)
		{
			this.Result = result;
		}
        #endregion

        #region public methods
        public void AddShadowCopyEmsMessageInfo(ShadowCopyEmsInfo info)
		{
			// A null item is skipped rather than stored.
			if (info == null)
				return;

			// Throws if results was set to null through the property.
			results.Add(info);
		}

		public void AddShadowCopyEmsMessageInfo(IEnumerable<ShadowCopyEmsInfo> infoList)
		{
			if (infoList == null)
				return;

			// AddRange takes the whole sequence, including any null entries it holds.
			results.AddRange(infoList);
		}

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.GetCifsShadowCopyEmsMessageResponse.ToString (Returns a formatted string of current GetCifsShadowCopyEmsMessageResponse object)
		/// </summary>
		/// <returns>Formatted string</returns>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			// Count() walks the sequence; the null check covers a property set to null.
			if (ShadowCopyEmsInfoList != null && ShadowCopyEmsInfoList.Count() > 0)
			{
				foreach (ShadowCopyEmsInfo info in ShadowCopyEmsInfoList)
				{
					// Only the Event text of each message is written, one per line.
					sb.Append(String.Format("ShadowCopyEmsInfoList Info: {0}\r\n", info.Event));
				}
			}

			//add result
			if (this.Result != null)
			{
				// Printed only when Result is set; a null Message shows as empty.
				sb.Append(String.Format("Details: ID={0}, LogLevel={1}, SDError={2}, Message={3}\r\n",
					this.Result.ID.ToString(), this.Result.LogLevel.ToString(), this.Result.SDError.ToString(), this.Result.Message));
			}

			return sb.ToString();
		}
        #endregion
    }
    #endregion
}
