using System;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace NASafeInvoke
{
    public class NASafeInvokeProvider
    {
        /// <summary>
        /// Fills returnMac from the native helper; the bool result and exceptionCode are passed
        /// back exactly as the helper reports them.
        /// </summary>
        public static bool GetMacFromIpNetTable(string IP, ref string returnMac, ref uint exceptionCode)
        {
            // The 128-space buffer gives the native call room to write into, and its length is
            // passed as the capacity in characters.
            string buffer = new string(' ', 128);
            bool success = NA_GetIpNetTable(IP, buffer, buffer.Length, ref exceptionCode);
            // An empty char array makes TrimEnd and TrimStart strip white space, so the leftover
            // padding spaces are removed.
            returnMac = buffer.TrimEnd(new char[] { }).TrimStart(new char[] { });
            return success;
        }

        /// <summary>
        /// Returns the helper's own code unchanged; the three text results are set even when that
        /// code is not zero.
        /// </summary>
        public static UInt32 NetServerTransportEnum(string IP, ref string domain, ref string computerName, ref string allMacs, ref uint exceptionCode)
        {
            string buffer_mac = new string(' ', 128);
            string buffer_computerName = new string(' ', 128);
            string buffer_domain = new string(' ', 128);

            // Each buffer's length is passed right beside it as its capacity, so all three sizes
            // stay 128.
            uint retCode = NA_NetServerTransportEnum(IP, buffer_domain, buffer_domain.Length, buffer_computerName, buffer_computerName.Length, buffer_mac, buffer_mac.Length, ref exceptionCode);
            allMacs = buffer_mac.TrimEnd(new char[] { });
            computerName = buffer_computerName.TrimEnd(new char[] { });
            domain = buffer_domain.TrimEnd(new char[] { });
            return retCode;
        }

        public static bool NAGetMacFromNetbios(string IP, ref string returnMac, ref uint exceptionCode)
        {
            string buffer = new string(' ', 128);
            bool success = NA_GetMacFromNetbios(IP, buffer, buffer.Length, ref exceptionCode);
            returnMac = buffer.TrimEnd(new char[] { }).TrimStart(new char[] { });
            return success;
        }

        /// <summary>
        /// Cdecl and CharSet.Unicode must match the helper's exports, and strings travel as UTF-16.
        /// </summary>
        [DllImport("NASafeInvokeWrapper.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "NA_GetIpNetTable")]
        private static extern bool NA_GetIpNetTable(string IP, [Out] string returnMac, int returnMacSize, ref uint exceptionCode);

        [DllImport("NASafeInvokeWrapper.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "NA_NetServerTransportEnum")]
        private static extern UInt32 NA_NetServerTransportEnum(string IP, [Out] string domain, int domainSize, [Out] string computerName, int computerNameSize, [Out] string allMacs, int allMacsSize, ref uint exceptionCode);

        [DllImport("NASafeInvokeWrapper.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "NA_GetMacFromNetbios")]
        private static extern bool NA_GetMacFromNetbios(string IP, [Out] string returnMAC, int returnMacSize, ref uint exceptionCode);

        enum COMPUTER_NAME_FORMAT
        {
            ComputerNameNetBIOS = 0,
            ComputerNameDnsHostname = 1,
            ComputerNameDnsDomain = 2,
            ComputerNameDnsFullyQualified = 3,
            ComputerNamePhysicalNetBIOS = 4,
            ComputerNamePhysicalDnsHostname = 5,
            ComputerNamePhysicalDnsDomain = 6,
            ComputerNamePhysicalDnsFullyQualified = 7
        }
    }
}
