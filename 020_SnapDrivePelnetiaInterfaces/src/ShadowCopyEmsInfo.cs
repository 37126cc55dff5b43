/*
 * Holds one EMS event record as a serializable data contract, with its numeric and time fields
 * nullable so a missing value stays distinct from zero.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region Using directives

    using System;
    using System.Runtime.Serialization;

    #endregion

    #region Serialization Contracts

    [DataContract]
	public class ShadowCopyEmsInfo
	{

		[DataMember]
		public string StorageSystem { get; set; }

		[DataMember]
		public string EmsSeverity { get; set; }

		/// <summary>
		/// Detailed Ems data String
		/// </summary>
		[DataMember]
		public String Event { get; set; }

		[DataMember]
		public Nullable<long> EventXmlLen { get; set; }

		[DataMember]
		public Nullable<decimal> KernelGen { get; set; }

		[DataMember]
		public Nullable<decimal> KernelSeqNum { get; set; }

		[DataMember]
		public String MessageName { get; set; }

		[DataMember]
		public String Node { get; set; }

		[DataMember]
		public Nullable<long> NumSuppressedSinceLast { get; set; }

		[DataMember]
		public Nullable<long> SeqNum { get; set; }

		[DataMember]
		public string Severity { get; set; }

		/// <summary>
		/// File path from where message is fetched
		/// </summary>
		[DataMember]
		public String Source { get; set; }

		/// <summary>
		/// Null when the record has no time, rather than DateTime.MinValue.
		/// </summary>
		[DataMember]
		public Nullable<DateTime> TimeDT { get; set; }
	}

    #endregion
}
