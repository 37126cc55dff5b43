using System;
using System.Runtime.InteropServices;

namespace DiskServiceLoggingHelper {
  /// <summary>
  /// StringMarshaler class
  /// </summary>
  public class StringMarshaler {
    /// <summary>
    /// Converts a unmanaged string into .NET string
    /// </summary>
    /// <param name="strNative"></param>
    public static unsafe string NativeToManagedString(char* strNative) {
      String strManaged = null;
      Exception ex = null;

      // Set before the try, so a failed conversion returns an empty string rather than null.
      strManaged = String.Empty;

      try {
        // Convert unmanaged string to managed
        if (strNative == null)
          return (null);

        // The native text must be a null-terminated UTF-16 string.
        strManaged = Marshal.PtrToStringUni((IntPtr)strNative);
      }
      catch (Exception e) {
        ex = e;
        System.Console.WriteLine(ex.Message);
      }
      return (strManaged);
    }
  }
}
