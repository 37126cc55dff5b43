/*
 * Names the running operating system as a display string, using the version .NET reports together
 * with the product type read from the native GetVersionEx call. The product type tells workstation
 * releases from server releases that share a version number. On non-Windows platforms or when the
 * native call fails, the failure is logged and the product type keeps its initial value. Any
 * platform or version the switches don't list returns "UNKNOWN".
 */
using System;
using System.Runtime.InteropServices;

namespace SDManagedInterfaces
{
    public class OSInfo
    {
        public const string WINDOWS_SERVER_2000 = "Windows Server 2000";
        public const string WINDOWS_SERVER_2003 = "Windows Server 2003";
        public const string WINDOWS_SERVER_2008 = "Windows Server 2008";
        public const string WINDOWS_XP = "Windows XP";
        public const string WINDOWS_VISTA = "Windows Vista";

        [DllImport("kernel32")]
        private static extern bool GetVersionEx(ref OSVERSIONINFO osvi);

        public static string GetOSName()
        {
            OSVERSIONINFO verInfo = new OSVERSIONINFO();
            // The size field must be filled in before the call, because the native API reads it to
            // learn which structure layout it was given.
            verInfo.dwOSVersionInfoSize = (uint)(Marshal.SizeOf(verInfo));
            // kernel32 exists on Windows only; elsewhere the product type stays 0.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || !GetVersionEx(ref verInfo))
            {
                LogUtility.WriteLog("Failed to Pinvoke GetVersionEx. Error  " + Marshal.GetLastWin32Error());
            }
            else
            {
                LogUtility.WriteLog("invoke GetVersionEx. wProductType =   " + verInfo.wProductType);
            }
            // Narrowed to short so it can be compared against the enum cast to int below.
            short osProductType = (short)verInfo.wProductType;

            //Get operating system information.
            OperatingSystem osInfo = System.Environment.OSVersion;
            string strOS = "UNKNOWN";
            // The platform decides which version part is read: the minor number for Win32Windows,
            // the major number for Win32NT; any other platform, e.g. Unix, returns "UNKNOWN".
            switch (osInfo.Platform)
            {
                //Platform is Windows 95, Windows 98,
                //Windows 98 Second Edition, or Windows Me.
                case PlatformID.Win32Windows:

                    // Only minors 0, 10 and 90 are named; any other minor leaves "UNKNOWN".
                    switch (osInfo.Version.Minor)
                    {
                        case 0:
                            strOS = "Windows 95";
                            break;

                        case 10:

                            if (osInfo.Version.Revision.ToString() == "2222A")
                                strOS = "Windows 98 Second Edition";
                            else
                                strOS = "Windows 98";
                            break;

                        case 90:
                            strOS = "Windows Me";
                            break;
                    }
                    break;

                //Platform is Windows NT 3.51, Windows NT 4.0, Windows 2000, or Windows XP.
                case PlatformID.Win32NT:
                    // Only majors 3 to 6 are named, so e.g. version 10.0 returns "UNKNOWN".
                    switch (osInfo.Version.Major)
                    {
                        case 3:
                            strOS = "Windows NT 3.51";
                            break;

                        case 4:

                            strOS = "Windows NT 4.0";
                            break;

                        case 5:
                            // [Begin change for CSDOTNET-772]
                            // we will check both osInfo.Version.Minor and osProductType to determine the OS, as 
                            // on a Win2k3 x64 machine, the osInfo is returning version as 5.2 and productType as workstation while we require it to be 5.2 and server.

                            LogUtility.WriteLog("osInfo.Version.Major " + osInfo.Version.Major.ToString());
                            LogUtility.WriteLog("osInfo.Version.Minor " + osInfo.Version.Minor.ToString());
                            // Checked in order, so 5.2 with a workstation product type is named
                            // Windows XP before the 2003 test; 5.2 otherwise gives Windows Server
                            // 2003, and minors above 2 leave "UNKNOWN".
                            if (osInfo.Version.Minor == 0)
                            {
                                strOS = WINDOWS_SERVER_2000;
                            }
                            else if (osInfo.Version.Minor == 1 || (osInfo.Version.Minor == 2 && osProductType == (int)OSVersionInfoEx.VER_NT_WORKSTATION))
                            {
                                strOS = WINDOWS_XP;
                            }
                            else if (osInfo.Version.Minor == 2)
                            {
                                strOS = WINDOWS_SERVER_2003;
                            }

                            LogUtility.WriteLog("osInfo.osName = " + strOS);
                            //[End change for CSDOTNET-772]
                            break;

                        case 6:
                            LogUtility.WriteLog("osInfo.Version.Major " + osInfo.Version.Major.ToString());
                            LogUtility.WriteLog("osInfo.Version.Minor " + osInfo.Version.Minor.ToString());
                            // The minor number is not examined, so every 6.x version is split by
                            // product type alone: workstation gives Windows Vista, anything else,
                            // e.g. 6.1 server, gives Windows Server 2008.
                            if (osProductType == (int)OSVersionInfoEx.VER_NT_WORKSTATION)
                            {
                                strOS = WINDOWS_VISTA;
                            }
                            else
                            {
                                strOS = WINDOWS_SERVER_2008;
                            }
                            LogUtility.WriteLog("osInfo.osName = " + strOS);
                            break;
                    }
                    break;
            }
            return strOS;

        }
    }
}
