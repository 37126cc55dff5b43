/*
 * Wraps three exported functions of the native NASafeInvokeWrapper.dll that look up network
 * details, such as MAC addresses, for an IP address given as a string. Each public method
 * allocates 128-character output buffers, passes each buffer with its capacity to the matching
 * native entry point, and then turns the filled buffers into strings with surrounding white space
 * trimmed. The native result is returned unchanged, and the native side writes any error code back
 * through the ref parameter exceptionCode.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace NASafeInvoke
{
    public class NASafeInvokeProvider
    {
        /// <summary>
        /// Reads a MAC address for IP through the native NA_GetIpNetTable entry. The bool it
        /// returns comes straight from the native call, and returnMac is set even when that call
        /// reports failure.
        /// </summary>
        public static bool GetMacFromIpNetTable(string IP, ref string returnMac, ref uint exceptionCode)
        {
            // The 128-character buffer gives the native call room to write into, and its capacity is
            // passed as the capacity in characters.
            StringBuilder buffer = new StringBuilder(128);
            bool success = NA_GetIpNetTable(IP, buffer, buffer.Capacity, ref exceptionCode);
            // An empty char array makes TrimEnd and TrimStart strip white space, so any leftover
            // spaces are removed.
            returnMac = buffer.ToString().TrimEnd(new char[] { }).TrimStart(new char[] { });
            return success;
        }

        /// <summary>
        /// Fills domain, computerName and allMacs for IP and returns the native uint code as is.
        /// The native call takes the buffers in the order domain, computer name, MACs, which is not
        /// the order of this method's parameters.
        /// </summary>
        public static UInt32 NetServerTransportEnum(string IP, ref string domain, ref string computerName, ref string allMacs, ref uint exceptionCode)
        {
            StringBuilder buffer_mac = new StringBuilder(128);
            StringBuilder buffer_computerName = new StringBuilder(128);
            StringBuilder buffer_domain = new StringBuilder(128);

            // Each buffer's capacity is passed right beside it as its capacity, so all three sizes
            // stay 128.
            uint retCode = NA_NetServerTransportEnum(IP, buffer_domain, buffer_domain.Capacity, buffer_computerName, buffer_computerName.Capacity, buffer_mac, buffer_mac.Capacity, ref exceptionCode);
            // Only trailing white space is removed here, so leading spaces stay, unlike in the two
            // single-MAC methods.
            allMacs = buffer_mac.ToString().TrimEnd(new char[] { });
            computerName = buffer_computerName.ToString().TrimEnd(new char[] { });
            domain = buffer_domain.ToString().TrimEnd(new char[] { });
            return retCode;
        }

        /// <summary>
        /// Has the same shape as GetMacFromIpNetTable but reads the MAC through the native
        /// NA_GetMacFromNetbios entry.
        /// </summary>
        public static bool NAGetMacFromNetbios(string IP, ref string returnMac, ref uint exceptionCode)
        {
            StringBuilder buffer = new StringBuilder(128);
            bool success = NA_GetMacFromNetbios(IP, buffer, buffer.Capacity, ref exceptionCode);
            returnMac = buffer.ToString().TrimEnd(new char[] { }).TrimStart(new char[] { });
            return success;
        }

        /// <summary>
        /// CharSet.Unicode marshals strings as UTF-16, so every size argument counts characters,
        /// not bytes. The [Out] attribute copies what the native code writes back into each
        /// StringBuilder.
        /// </summary>
        [DllImport("NASafeInvokeWrapper.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "NA_GetIpNetTable")]
        private static extern bool NA_GetIpNetTable(string IP, [Out] StringBuilder returnMac, int returnMacSize, ref uint exceptionCode);

        [DllImport("NASafeInvokeWrapper.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "NA_NetServerTransportEnum")]
        private static extern UInt32 NA_NetServerTransportEnum(string IP, [Out] StringBuilder domain, int domainSize, [Out] StringBuilder computerName, int computerNameSize, [Out] StringBuilder allMacs, int allMacsSize, ref uint exceptionCode);

        [DllImport("NASafeInvokeWrapper.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "NA_GetMacFromNetbios")]
        private static extern bool NA_GetMacFromNetbios(string IP, [Out] StringBuilder returnMAC, int returnMacSize, ref uint exceptionCode);

        /// <summary>
        /// The values follow the numbering of the Windows COMPUTER_NAME_FORMAT enumeration used by
        /// GetComputerNameEx.
        /// </summary>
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
