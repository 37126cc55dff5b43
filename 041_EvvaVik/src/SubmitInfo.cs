/*
 * Holds submission details as plain text values plus one recache flag, each behind a get/set
 * property that does no checking. Only Count is filled by the constructor, from the int it is
 * given. Every other value stays null, and Recache stays false, until a caller sets it.
 */
#region using...
using System;
using System.Globalization;  // CultureInfo...
#endregion

namespace EvvaVik {

  internal class SubmitInfo {

    private string _count;
    private string _uuid;
    private string _url;
    private string _filename;
    private string _name;
    /// <summary>
    /// The size is kept as text and never parsed here, so any string is accepted.
    /// </summary>
    private string _sizeNeededInBytes;
    private string _kbs;
    private string _version;
    private string _architecture;
    private string _language;
    private bool _recache;

    // Constructors ...
    public SubmitInfo(int count) {
      // Invariant formatting keeps the text independent of the current culture's number settings,
      // such as its negative sign.
      _count = count.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The setter can replace the formatted constructor value with any text, including text that is
    /// not a number.
    /// </summary>
    public string Count {
      get {
        return _count;
      }
      set {
        _count = value;
      }
    }

    public string UUID {
      get {
        return _uuid;
      }
      set {
        _uuid = value;
      }
    }

    public string URL {
      get {
        return _url;
      }
      set {
        _url = value;
      }
    }

    public string Name {
      get {
        return _name;
      }
      set {
        _name = value;
      }
    }

    public string SizeNeededInBytes {
      get {
        return _sizeNeededInBytes;
      }
      set {
        _sizeNeededInBytes = value;
      }
    }

    public string Filename {
      get {
        return _filename;
      }
      set {
        _filename = value;
      }
    }

    public string Kbs {
      get {
        return _kbs;
      }
      set {
        _kbs = value;
      }
    }

    public string Version {
      get {
        return _version;
      }
      set {
        _version = value;
      }
    }

    public string Architecture {
      get {
        return _architecture;
      }
      set {
        _architecture = value;
      }
    }

    public string Language {
      get {
        return _language;
      }
      set {
        _language = value;
      }
    }

    public bool Recache {
      get {
        return _recache;
      }
      set {
        _recache = value;
      }
    }
  }

}
