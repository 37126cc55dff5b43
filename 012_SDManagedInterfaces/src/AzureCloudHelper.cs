using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using System.ServiceModel;
using System.ServiceProcess;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Azure is reported only when the vmbus driver is running and some DHCP-enabled IPv4 Ethernet
    /// adapter returns exactly four bytes for DHCP option 245.
    /// </summary>
    public class AzureCloudHelper
    {
        /// <summary>Determines whether running inside Azure VM.</summary>
        /// <returns>True if we are running inside Azure</returns>
         public static bool IsAzureVM()
         {
             try
             {
                 LogUtility.WriteLog("IsAzureVM - Enter");

                 // vmbus is a driver, and GetDevices lists drivers. GetServices would not include
                 // it.
                 ServiceController[] services = ServiceController.GetDevices();
                 ServiceController service = null;

                 // check for "vmbus" service , this is available if we are 
                 // running in MS Azure
                 foreach (var svc in services)
                 {
                     if (svc.ServiceName == "vmbus")
                     {
                         service = svc;
                         break;
                     }
                 }

                 if (service == null)
                 {
                     return false;
                 }

                 // A vmbus that is present but not running gives false without querying DHCP.
                 if (service.Status == ServiceControllerStatus.Running)
                 {
                     // A failure inside DhcpClient's constructor is a Win32Exception, which the
                     // outer catch turns into false.
                     using (DhcpClient dhcpClient = new DhcpClient())
                     {
                         try
                         {
                             // Get the network interface IDs of all the network adapters
                             // on this machine 
                             foreach (NetworkInterface nic in DhcpClient.GetDhcpInterfaces())
                             {
                                 // special-case look-up the "unknown" 245 option for Dhcp Offer
                                 byte[] data = dhcpClient.DhcpRequestParams(nic.Id, 245);

                                 // A payload of any other length moves on to the next adapter.
                                 if ((data != null) && (data.Length == 4) )
                                 {
                                     LogUtility.WriteLog("Found Azure as DHSPInterface");
                                     return true;
                                 }
                             }
                         }
                         catch (Exception ex)
                         {
                             // This call fails on Windows Vista and Windows Server 2008 running
                             // within KVM, so we'll ignore errors and return false.
                         }
                     }
                 }
             }
             catch (Exception ex)
             {
                 if (!string.IsNullOrEmpty(ex.Message))
                 {
                     LogUtility.WriteLog("Exception message: " + ex.Message);
                 }
                 if (!string.IsNullOrEmpty(ex.StackTrace))
                 {
                     LogUtility.WriteLog("Exception stack trace: " + ex.StackTrace);
                 }
             }
             // Every failure also ends as false, so callers cannot tell "not Azure" apart from
             // "detection failed".
             return false;
         }
    }
}
