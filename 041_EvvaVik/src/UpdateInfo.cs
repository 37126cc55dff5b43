/*
 * Builds an update description from a string dictionary. The constructor walks every entry and
 * matches its key, ignoring case, against fixed key names, then copies the value into the matching
 * property. Keys it does not know are ignored. The update-present flag can only be set there and
 * is read-only afterwards. SizeInMBs derives megabyte text from the stored byte count on each
 * read.
 */
using System;
using System.Collections.Generic;  // Dictionary...
using System.Globalization;  // CultureInfo...

namespace EvvaVik {

  public class UpdateInfo {

    // Keys and Values used in the Dictionary passed to the constructor
    #region const
    private const string KeyUpdatePresent = "isupdatepresent";
    private const string KeyUuid = "uuid";
    private const string KeyUrl = "url";
    private const string KeyName = "name";
    private const string KeyKbs = "kbs";
    private const string KeyCachedLocation = "cachedLocation";
    private const string KeyFilename = "filename";
    private const string KeyVersion = "version";
    private const string KeyArchitecture = "architecture";
    private const string KeyLanguage = "language";
    private const string KeySize = "sizeinbytes";
    private const string KeyChecksum = "checksum";
    private const string KeyCachedDateTime = "cacheddatetime";
    #endregion 


    private string _size;
    /// <summary>
    /// The default false stands when the key is absent or its value is anything other than "true".
    /// </summary>
    private readonly bool _updatePresent = false;

    public UpdateInfo(int count, Dictionary<string, string> info) {

      // Invariant formatting keeps the count text the same under any current culture.
      this.Count = count.ToString(CultureInfo.InvariantCulture);

      // A null dictionary makes this loop throw. Keys that differ only in case can both be present
      // in a dictionary using the default comparer, and then the entry enumerated last overwrites
      // the earlier one.
      foreach (var item in info) {

        if (string.Compare(KeyUuid, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.Uuid = item.Value;

        } else if (string.Compare(KeyUrl, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.URL = item.Value;

        } else if (string.Compare(KeyName, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.Name = item.Value;

        } else if (string.Compare(KeyKbs, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.KBs = item.Value;

        } else if (string.Compare(KeyCachedLocation, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.CachedLocation = item.Value;

        } else if (string.Compare(KeyFilename, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.Filename = item.Value;

        } else if (string.Compare(KeyVersion, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.Version = item.Value;

        } else if (string.Compare(KeyArchitecture, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.Architecture = item.Value;

        } else if (string.Compare(KeyLanguage, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.Language = item.Value;

        } else if (string.Compare(KeySize, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.SizeInBytes = item.Value;

        } else if (string.Compare(KeyChecksum, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.Checksum = item.Value;

        } else if (string.Compare(KeyCachedDateTime, item.Key, StringComparison.OrdinalIgnoreCase) == 0) {
          this.CachedDateTime = item.Value;

        } else if (string.Compare(KeyUpdatePresent, item.Key, StringComparison.OrdinalIgnoreCase) == 0 &&
            string.Compare(item.Value, "true", StringComparison.OrdinalIgnoreCase) == 0) {

          // Values such as "1" or "yes" do not count, because only "true" in any letter case sets
          // the flag.
          _updatePresent = true;
        }

      }

    }

    public string Count { get; set; }

    public bool UpdatePresent {
      get {
        return _updatePresent;
      }
    }

    public string Name { get; set; }

    public string KBs { get; set; }

    public string Version { get; set; }

    public string Architecture { get; set; }

    public string Language { get; set; }

    public string Uuid { get; set; }

    public string CachedLocation { get; set; }

    public string Filename { get; set; }

    public string SizeInBytes {
      get {
        return _size;
      }
      set {
        _size = value;
      }
    }

    public string SizeInMBs {
      get {
        try {
          // Null, empty, non-digit, negative or too-large text throws here. The catch below turns
          // that into an empty string.
          ulong ul = ulong.Parse(_size);
          // Integer division truncates to whole KB before the conversion to float. For example,
          // 2621440 bytes gives 2560 KB and then 2.5 MB, while 1500 bytes gives 1 KB and about
          // 0.00098 MB.
          float fKb = (float) (ul/1024);
          float fMb = fKb/1024;
          // Invariant formatting always uses '.' as the decimal point.
          return fMb.ToString(CultureInfo.InvariantCulture);
        } catch (Exception) { }

        return string.Empty;
      }
    }

    public string Checksum { get; set; }

    public string CachedDateTime { get; set; }

    public string URL { get; set; }
  }
}
