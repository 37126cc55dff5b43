/*
 * Wraps the native DHCP client API so managed code can ask the DHCP server for one option value on
 * a given adapter. The constructor initializes the API and Dispose cleans it up, so an instance
 * belongs in a using block around its requests, as IsAzureVM uses it. GetDhcpInterfaces picks the
 * adapters worth asking, and DhcpRequestParams is then called with each adapter's Id and an option
 * number, returning the raw option bytes.
 */
using System;
using System.Collections.Generic;

using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SDManagedInterfaces
{
    public class DhcpClient : IDisposable
    {
        public DhcpClient()
        {
            uint dhcpApiVersion;
            int rc;

            // A nonzero return code becomes a Win32Exception, so the constructor never yields an
            // object whose Dispose would clean up an API that was not initialized.
            rc = NativeMethods.DhcpCApiInitialize(out dhcpApiVersion);
            if (rc != 0) throw new Win32Exception(rc);
        }

        public void Dispose()
        {
            // Undoes the DhcpCApiInitialize call made in the constructor.
            NativeMethods.DhcpCApiCleanup();
        }

        /// <summary>
        /// Lazily yields Ethernet adapters that support IPv4 and have DHCP enabled; the filters run
        /// as the caller enumerates, so a Wi-Fi or loopback adapter, or one with a static IPv4
        /// address, is skipped.
        /// </summary>
        public static IEnumerable<NetworkInterface> GetDhcpInterfaces()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Ethernet)
                    continue;

                if (!nic.Supports(NetworkInterfaceComponent.IPv4))
                    continue;

                // An adapter with no IP or IPv4 properties is skipped rather than ending the
                // enumeration.
                IPInterfaceProperties ipProperties = nic.GetIPProperties();
                if (ipProperties == null)
                    continue;

                IPv4InterfaceProperties ipV4Properties = ipProperties.GetIPv4Properties();
                if (ipV4Properties == null)
                    continue;

                if (!ipV4Properties.IsDhcpEnabled)
                    continue;

                yield return nic;
            }
        }

        /// <summary>Requests the specified options.</summary>
        /// <param name="adapterName">Name of the adapter.</param>
        /// <param name="optionId">The option id.</param>
        /// <returns>The option data, or null if no data was returned</returns>
        public byte[] DhcpRequestParams(string adapterName, System.UInt32 optionId)
        {
            int requestResult;
            IntPtr outBufPtr;
            IntPtr outParamsPtr;

            // Starting size of the native output buffer; it grows below whenever the call reports
            // ERROR_MORE_DATA.
            System.UInt32 outBufSize = 1024;

            // Each pass allocates a fresh buffer of outBufSize bytes; the loop only exits by
            // returning the option data or null, or by throwing.
            while (true)
            {
                outBufPtr = Marshal.AllocHGlobal((int)outBufSize);

                try
                {
                    // Nothing is sent besides the request itself, so the send array is empty.
                    NativeMethods.DHCPCAPI_PARAMS_ARRAY sendParams = new NativeMethods.DHCPCAPI_PARAMS_ARRAY();
                    sendParams.nParams = 0;
                    sendParams.Params = IntPtr.Zero;

                    // A single receive slot for the requested option, marked non-vendor and
                    // holding no data yet; the native call fills in Data and nBytesData.
                    NativeMethods.DHCPCAPI_PARAMS receiveParam = new NativeMethods.DHCPCAPI_PARAMS();
                    receiveParam.Flags = 0;
                    receiveParam.OptionId = optionId;
                    receiveParam.IsVendor = false;
                    receiveParam.Data = IntPtr.Zero;
                    receiveParam.nBytesData = 0;

                    outParamsPtr = Marshal.AllocHGlobal(Marshal.SizeOf(receiveParam));

                    try
                    {
                        // The structure is copied into native memory because the API reads and
                        // writes the slot through the Params pointer.
                        Marshal.StructureToPtr(receiveParam, outParamsPtr, false);

                        NativeMethods.DHCPCAPI_PARAMS_ARRAY receiveParams = new NativeMethods.DHCPCAPI_PARAMS_ARRAY();
                        receiveParams.nParams = 1;
                        receiveParams.Params = outParamsPtr;

                        NativeMethods.DhcpRequestFlags sendFlags = NativeMethods.DhcpRequestFlags.DHCPCAPI_REQUEST_SYNCHRONOUS;
                        // Synchronous request on the named adapter; outBufSize is passed by ref,
                        // so the call can change it before the size check below.
                        requestResult = NativeMethods.DhcpRequestParams(sendFlags,
                                                                        IntPtr.Zero,
                                                                        adapterName,
                                                                        IntPtr.Zero,
                                                                        sendParams,
                                                                        receiveParams,
                                                                        outBufPtr,
                                                                        ref outBufSize,
                                                                        null);

                        // Both finally blocks free the current buffers before the loop runs again
                        // with twice the size; for example, if outBufSize is still 1024 after the
                        // call, the next pass allocates 2048 bytes.
                        if (requestResult == NativeMethods.ERROR_MORE_DATA)
                        {
                            outBufSize *= 2;
                            continue;
                        }

                        else if (requestResult != 0)
                        {
                            throw new Win32Exception(requestResult);
                        }

                        // Reads the slot back, since the native call updated Data and nBytesData
                        // in native memory and not in the managed copy.
                        receiveParam = (NativeMethods.DHCPCAPI_PARAMS)Marshal.PtrToStructure(outParamsPtr,
                                                                                             typeof(NativeMethods.DHCPCAPI_PARAMS));

                        // No data for the option yields null rather than an empty array.
                        if (receiveParam.Data == IntPtr.Zero)
                            return null;

                        else
                        {
                            // The bytes are copied into a managed array before the finally blocks
                            // free the native memory, so the result stays valid after return.
                            byte[] result = new byte[receiveParam.nBytesData];
                            Marshal.Copy(receiveParam.Data, result, 0, (int)receiveParam.nBytesData);

                            return result;
                        }
                    }

                    finally
                    {
                        Marshal.FreeHGlobal(outParamsPtr);
                    }
                }

                finally
                {
                    Marshal.FreeHGlobal(outBufPtr);
                }
            }
        }
    }
}
