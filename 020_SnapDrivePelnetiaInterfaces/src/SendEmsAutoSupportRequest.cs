/*
 * Carries an event to log on a storage system and optionally send with AutoSupport. It holds the
 * storage system, application version, source, category, computer name, description, event id and
 * log level, with most value fields nullable. ToString writes the set fields as a command-line
 * style string of -Name value pairs.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    using System.Text;

    /// <summary>
    /// SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportRequest (Class to convey the request to SendEMSAutoSupport web method)
    /// </summary>
    public class SendEmsAutoSupportRequest
	{
		#region Property
		public String StorageSystem { get; set; }
		public String ApplicationVersion { get; set; }
		public String EventSource { get; set; }
		public Boolean? AutoSupport { get; set; }
		public String Category { get; set; }
		public String ComputerName { get; set; }
		public String EventDescription { get; set; }
		public Int32? EventId { get; set; }
		public uint? LogLevel { get; set; }
		#endregion

		#region  SendEmsAutoSupportRequest Constructors

		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportRequest (Default constructor for SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportRequest)
		/// </summary>
		public SendEmsAutoSupportRequest()
		{
			// AutoSupport starts false and LogLevel 3; the other fields stay null.
			this.AutoSupport = false;
			this.LogLevel = 3;
		}

		/// <summary>
		/// Takes a non-nullable flag, id and level, so all three nullable properties get a value,
		/// while the strings may still be null.
		/// </summary>
		public SendEmsAutoSupportRequest(String storageSystem, String appVersion, String eventSource, Boolean autoSupport, String category, String computerName, String eventDescription, Int32 eventId, uint logLevel)
		{
			this.StorageSystem = storageSystem;
			this.ApplicationVersion = appVersion;
			this.EventSource = eventSource;
			this.AutoSupport = autoSupport;
			this.Category = category;
			this.ComputerName = computerName;
			this.EventDescription = eventDescription;
			this.EventId = eventId;
			this.LogLevel = logLevel;
		}
		#endregion
		#region Methods
		/// <summary>
		/// SnapDrive.Pelnetia.Interfaces.SendEmsAutoSupportRequest.ToString (Returns a formatted string of current SendEmsAutoSupportRequest object)
		/// </summary>
		/// <returns>Formatted string</returns>
		public override String ToString()
		{
			StringBuilder displayString = new StringBuilder();
			// Null or empty strings are left out entirely, so their flag names do not appear.
			if (!String.IsNullOrEmpty(this.StorageSystem))
				displayString.Append(" -StorageSystem " + this.StorageSystem);
			if (!String.IsNullOrEmpty(this.ApplicationVersion))
				displayString.Append(" -AppVersion " + this.ApplicationVersion);
			if (!String.IsNullOrEmpty(this.EventSource))
				displayString.Append(" -EventSource " + this.EventSource);
			if (!String.IsNullOrEmpty(this.Category))
				displayString.Append(" -Category " + this.Category);
			if (!String.IsNullOrEmpty(this.ComputerName))
				displayString.Append(" -ComputerName " + this.ComputerName);
			if (!String.IsNullOrEmpty(this.EventDescription))
				displayString.Append(" -EventDescription " + this.EventDescription);
			// The nullable values are always appended; a null one prints as an empty string, so
			// the default object gives " -EventId  -LogLevel 3 -AutoSupport False".
			displayString.Append(" -EventId " + this.EventId.ToString());
			displayString.Append(" -LogLevel " + this.LogLevel.ToString());
			displayString.Append(" -AutoSupport " + this.AutoSupport.ToString());
			return displayString.ToString();
		} 
		#endregion
	}
}
