/*
 * Builds an update record from an XML element. The text of each named child element is copied into
 * a string property, and the attempt count is parsed as an integer.
 */
using System;
using System.Xml.Linq;

namespace TorraNix
{
	public class Update
	{
		public string Uuid { get; set; }
		public string Url { get; set; }
		public string Filename { get; set; }
		public string Name { get; set; }
		public string SizeNeededInBytes { get; set; }
		public string KBs { get; set; }
		public string Version { get; set; }
		public string Architecture { get; set; }
		public string Language { get; set; }
		public string CachedDateTime { get; set; }
		public string CachedLocation { get; set; }
		public string SizeInBytes { get; set; }
		public string Checksum { get; set; }
		public string DownloadError { get; set; }
		public int DownloadAttempts { get; set; }

		public Update(XContainer update)
		{
			Uuid = GetElementValue(update, "Uuid");
			Url = GetElementValue(update, "Url");
			Filename = GetElementValue(update, "Filename");
			Name = GetElementValue(update, "Name");
			SizeNeededInBytes = GetElementValue(update, "SizeNeededInBytes");
			KBs = GetElementValue(update, "KBs");
			Version = GetElementValue(update, "Version");
			Architecture = GetElementValue(update, "Architecture");
			Language = GetElementValue(update, "Language");
			CachedDateTime = GetElementValue(update, "CachedDateTime");
			CachedLocation = GetElementValue(update, "CachedLocation");
			SizeInBytes = GetElementValue(update, "SizeInBytes");
			Checksum = GetElementValue(update, "Checksum");
			DownloadError = GetElementValue(update, "DownloadError");
			// GetElementValue returns empty text for a missing element, and TryParse then leaves
			// the count at 0; for example a DownloadAttempts of "3" gives 3, while "abc" or no
			// element gives 0.
			int downloadAttempts = 0;
			if (GetElementValue(update, "DownloadAttempts") != null)
				int.TryParse(GetElementValue(update, "DownloadAttempts"), out downloadAttempts);
			DownloadAttempts = downloadAttempts;
		}

		/// <summary>
		/// Reads only a direct child with that unqualified name; a null container or a missing
		/// child yields an empty string, so no property is set to null here.
		/// </summary>
		private string GetElementValue(XContainer element, string name)
		{
			if (element == null || element.Element(name) == null)
				return string.Empty;
			return element.Element(name).Value;
		}
	}
}
