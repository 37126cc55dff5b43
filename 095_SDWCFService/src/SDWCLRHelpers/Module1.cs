using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace SDWCLRHelpers
{

	[global::System.Serializable]
	public class DnsHelper
	{
		private DnsHelper()
		{
		}
		
		public static List<string> GetFilerNameAndIPaddresses(string lpszFilerName)
		{
			IPHostEntry ipHostEntry = null;
			string lpszHostName = null;
			
			List<string> IPaddrList = new List<string>();
			int iPos;
			int i;
			
			try
			{
				DnsPermission perm;
				perm = new DnsPermission(PermissionState.Unrestricted);
				
				ipHostEntry = null;
				try
				{
					// First tries a forward lookup; any failure is swallowed so the address
					// lookups below can still run, leaving ipHostEntry null.
					ipHostEntry = Dns.GetHostEntry(lpszFilerName);
				}
				catch (Exception err1)
				{
					err1.GetType();
				}
				
				try
				{
					// Reverse lookup by address is only attempted when the forward lookup produced
					// nothing.
					if (ipHostEntry == null)
					{
						ipHostEntry = Dns.GetHostByAddress(lpszFilerName);
					}
				}
				catch (Exception err2)
				{
					err2.GetType();
				}
				
				if (ipHostEntry == null)
				{
					// Last attempt is not guarded locally, so its failure falls to the outer catch
					// and an empty list is returned.
					ipHostEntry = Dns.GetHostByName(lpszFilerName);
				}
				
				// The list always starts with the host name (when one is added) followed by every
				// address, so callers can treat element 0 as the name only when the name was kept.
				lpszHostName = ipHostEntry.HostName;
				iPos = lpszHostName.IndexOf(".");
				// A leading dot (iPos == 0) is treated like no dot, so the full name is kept.
				if (iPos > 0)
				{
					lpszHostName = lpszHostName.Substring(0, iPos);
					try
					{
						int iDC = Convert.ToInt32(lpszHostName, 10);
						if (iDC == 0)
						{
							IPaddrList.Add(lpszHostName);
						}
					}
					catch (Exception)
					{
						// A non-numeric label such as "filer1" from "filer1.corp.local" is kept as
						// the short name.
						if (lpszHostName.Length > 0)
						{
							IPaddrList.Add(lpszHostName);
						}
					}
				}
				else
				{
					IPaddrList.Add(lpszHostName);
				}
				
				for (i = 0; i < ipHostEntry.AddressList.Length; i++)
				{
					IPaddrList.Add(ipHostEntry.AddressList.GetValue(i).ToString());
				}
			}
			catch (Exception e)
			{
				// Any unhandled failure yields whatever was collected so far, possibly an empty
				// list, instead of an exception.
				e.GetType();
			}
			return IPaddrList;
		}
	}

	// Summary:
	// Provides marshalling methods for managed strings and character arrays
	// Marshal managed CLR strings to native strings and vice versa
	public class StringMarshaler
	{
	// An overloaded method for converting managed string to COM/Win32 Api wide string.
	// This method will allocate memory for native/Win32 API(LPWSTR - wide string) 
	// and will copy the contents of managed string to native(LPWSTR).
	// It is necessary to clean(deallocate memory) the native/Win32 Api(LPWSTR) 
	// wide string after function returns or not otherwise it may lead into memory leak.
	// Param-strCLR - Managed string object.
	// Returns LPWSTR - native Win32 wide string is returned.
	public static unsafe ushort* ManagedToNativeComString(string strCLR)
	{
		if(strCLR == null) 
		{
			return null;
		}
		
		// Memory comes from the COM task allocator and must be released with
		// CleanUpNativeComString; null input returns null and allocates nothing.
		ushort* pTemp = (ushort*)Marshal.StringToCoTaskMemUni(strCLR).ToPointer(); 
		return pTemp;
	}

	// An overloaded method for converting managed string to Win32 Api ANSI string.
	// This method will allocate memory for native/Win32 API(LPSTR|PSTR - ANSI string) 
	// and will copy the contents of managed string to native(LPSTR)
	// It is necessary to clean(deallocate memory) the native/Win32 Api(LPSTR) 
	// ANSI string after function returns or not otherwise it may lead into memory leak.
	// Param-strCLR - Managed string object.
	// Returns LPSTR - native Win32 ANSI string is returned.
	public static unsafe byte* ManagedToNativeAnsiString(string strCLR)
	{
		if(strCLR == null) 
		{
			return null;
		}
		
		// Characters with no ANSI mapping for the current code page are replaced during
		// conversion; release with CleanUpNativeAnsiString.
		byte* pTemp = (byte*)Marshal.StringToCoTaskMemAnsi(strCLR).ToPointer();
		return pTemp;
	}

	// An overloaded method for deallocating native/Win32 Api strings.
	// This deallocates memory for native/Win32 Api wide string(LPWSTR).
	// Param-strNative - native/Win32 Api wide string.
	public static unsafe void CleanUpNativeComString(ushort* strNative)
	{
		if(strNative == null)
		{
			return;
		}
		
		// Only pointers from the COM task allocator may be passed here; a null pointer is ignored.
		Marshal.FreeCoTaskMem((IntPtr)(void*)strNative);
	}

	// An overloaded method for deallocating native/Win32 Api strings.
	// This deallocates memory for native/Win32 Ap ANSI string(LPSTR|PSTR).
	// Param-strNative - native/Win32 Api ANSI string.
	public static unsafe void CleanUpNativeAnsiString(byte* strNative)
	{
		if(strNative == null)
		{
			return;
		}
		Marshal.FreeCoTaskMem((IntPtr)(void*)strNative);
	}

	// An overloaded method to convert a native/Win32 Api ANSI string(LPSTR) 
	// to canonical/normal managed understood string.
	// Param-strNative - PCSTR native string.
	// Returns Managed string.
	public static unsafe string NativeToManagedString(byte* strNative)
	{
		string strManaged = null;
		// Returns null for a null pointer, and an empty string if the conversion throws, so
		// callers can tell the two apart.
		strManaged = string.Empty;
		try
		{
			if(strNative == null)
			{
				return null;
			}
			
			strManaged = Marshal.PtrToStringAnsi((IntPtr)(void*)strNative);
		}
		catch(Exception ex)
		{
			Console.WriteLine(ex.Message);
		}
		
		return strManaged;
	}

	// An overloaded method to convert a unmanaged byte streams(LPCSTR) 
	// to canonical/normal managed understood string.
	// Param-strNative - native byte stream.
	// Param-iCount - number of bytes to be copied along with byte stream
	// Returns Managed string.
	public static unsafe string NativeToManagedString(sbyte* strNative, int iCount)
	{
		string strManaged = null;
		strManaged = string.Empty;
		
		try
		{
			if(strNative == null)
			{
				return null;
			}
			// iCount bytes are read as given, including any embedded zero bytes, so the buffer
			// must hold at least that many.
			strManaged = Marshal.PtrToStringAnsi((IntPtr)(void*)strNative, iCount);
		}
		catch(Exception ex)
		{
			Console.WriteLine(ex.Message);
		}
		
		return strManaged;
	}

	// An overloaded method to convert native/Win32 Api ANSI string(LPCSTR) 
	// to canonical/normal managed understood string.
	// Param-strNative - native string of type LPCSTR.
	// Returns Managed string.
	public static unsafe string NativeToManagedString(sbyte* strNative)
	{
		string strManaged = null;
		strManaged = string.Empty;
		try
		{
			if(strNative == null)
			{
				return null;
			}
			strManaged = Marshal.PtrToStringAnsi((IntPtr)(void*)strNative);
		}
		catch(Exception ex)
		{
			Console.WriteLine(ex.Message);
		}
		return strManaged;
	}

	// An overloaded method to convert native/Win32 Api string(LPCWSTR) 
	// to canonical/normal managed understood string.
	// Param-strNative - native string of type LPCWSTR.
	// Returns Managed string.
	public static unsafe string NativeToManagedString(ushort* strNative)
	{
		string strManaged = null;
		strManaged = string.Empty;
		try
		{
			if(strNative == null)
			{
				return null;
			}
			strManaged = Marshal.PtrToStringUni((IntPtr)(void*)strNative);
		}
		catch(Exception ex)
		{
			Console.WriteLine(ex.Message);
		}
		return strManaged;
	}
	}

	public class ArrayStringMarshaler
	{
	}
}
