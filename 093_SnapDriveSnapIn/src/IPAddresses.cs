/*
 * Turns an IPv4 address held in a long into dotted text, printing its lowest byte first.
 */
using System;

namespace SnapDriveSnapIn
{
    #region Helper functions and classes
    internal class IPAddresses
    {
        public static String GetIPAddress(long ipAddress)
        {
            long o4, o3, o2, o1;

            // Example: 0x0100007F prints as 127.0.0.1. Bits above the low 32 are dropped.
            o4 = ipAddress & 0xff;
            o3 = (ipAddress >> 8) & 0xff;
            o2 = (ipAddress >> 16) & 0xff;
            o1 = (ipAddress >> 24) & 0xff;

            return o4.ToString() + "." + o3.ToString() + "." + o2.ToString() + "." + o1.ToString();            
        }
    }

    #endregion
}
