/*
 * Hides the differences between the two Hyper-V WMI namespaces behind IWmiHyperV. One class
 * supplies namespace, class, method and property names for root\virtualization, the other for
 * root\virtualization\v2. Each class also fills add and remove method arguments under the names
 * its namespace uses. WmiHyperV picks one class once, in its static constructor, from the Windows
 * version recorded in the registry, and exposes it through Instance. Callers build their WMI
 * queries and calls from the strings it returns. A separate check reports whether the local
 * machine identifies itself as a virtual machine.
 */
using System;
using Microsoft.Win32;
using System.Management;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Chosen by WmiHyperV when the registry CurrentVersion is anything other than "6.3", including
    /// missing.
    /// </summary>
    class WmiHyperVNon2012R2 : IWmiHyperV
    {
        public string GetNamespaceString()
        {
            return "root\\virtualization";
        }

        /// <summary>
        /// The two classes return different numbers (22 here, 17 in WmiHyperV2012R2), so callers
        /// must read this value through Instance rather than fix either one.
        /// </summary>
        public ushort GetDiskResourceTypeValue()
        {
            return 22;
        }

        public string GetPhysicalDiskDriveString()
        {
            return "Microsoft Physical Disk Drive";
        }

        public string GetAddResourceToVMMethodName()
        {
            return "AddVirtualSystemResources";
        }

        public string GetResourceAddressPropertyName()
        {
            return "Address";
        }

        public string GetAffectedResourceQuery()
        {
            // A format string whose {0} callers fill with the VM's element name. This class
            // queries Msvm_ComputerSystem, while the v2 class queries
            // Msvm_VirtualSystemSettingData, so the object found depends on the namespace.
            return "SELECT * FROM Msvm_ComputerSystem WHERE ElementName = '{0}'";
        }

        public string GetRemoveResourceFromVMMethodName()
        {
            return "RemoveVirtualSystemResources";
        }

        /// <summary>
        /// Requires exactly two values: [0] goes to TargetSystem, and [1] goes into a one-element
        /// ResourceSettingData array. A null target throws ArgumentNullException, and any other
        /// count throws ArgumentException.
        /// </summary>
        public void FillInAddResourceToVMMethodParameters(System.Management.ManagementBaseObject target, params String[] parameterValues)
        {
            if (null == target)
            {
                throw new ArgumentNullException("target");
            }
            if (parameterValues.Length != 2)
            {
                throw new ArgumentException("The array must contain only two elements", "parameterValues");
            }
            target["TargetSystem"] = parameterValues[0];
            // resource setting data is an array
            String[] szResourceSettingArray = new String[1] { parameterValues[1] };
            target["ResourceSettingData"] = szResourceSettingArray;
        }

        /// <summary>
        /// Uses the same argument layout for removal as for adding in this namespace.
        /// </summary>
        public void FillInRemoveResourceFromVMMethodParameters(
            System.Management.ManagementBaseObject target, params String[] parameterValues)
        {
            if (null == target)
            {
                throw new ArgumentNullException("target");
            }
            if (parameterValues.Length != 2)
            {
                throw new ArgumentException("The array must contain only two elements", "parameterValues");
            }

            target["TargetSystem"] = parameterValues[0];
            String[] szResourceSettingArray = new String[1] { parameterValues[1] };
            target["ResourceSettingData"] = szResourceSettingArray;
        }
    }

    /// <summary>
    /// Chosen only when the registry CurrentVersion equals "6.3".
    /// </summary>
    class WmiHyperV2012R2 : IWmiHyperV
    {
        public string GetNamespaceString()
        {
            return "root\\virtualization\\v2";
        }

        public ushort GetDiskResourceTypeValue()
        {
            return 17;
        }

        public string GetPhysicalDiskDriveString()
        {
            return "Microsoft:Hyper-V:Physical Disk Drive";
        }

        public string GetAddResourceToVMMethodName()
        {
            return "AddResourceSettings";
        }

        public string GetResourceAddressPropertyName()
        {
            return "AddressOnParent";
        }

        public string GetAffectedResourceQuery()
        {
            return "SELECT * FROM Msvm_VirtualSystemSettingData WHERE ElementName = '{0}'";
        }

        public string GetRemoveResourceFromVMMethodName()
        {
            return "RemoveResourceSettings";
        }

        public void FillInAddResourceToVMMethodParameters(System.Management.ManagementBaseObject target, params String[] parameterValues)
        {
            if (null == target)
            {
                throw new ArgumentNullException("target");
            }
            if (parameterValues.Length != 2)
            {
                throw new ArgumentException("The array must contain only two elements", "parameterValues");
            }
            // The v2 add method takes the first value as AffectedConfiguration instead of
            // TargetSystem, and the setting array as ResourceSettings.
            target["AffectedConfiguration"] = parameterValues[0];
            // resource setting data is an array
            String[] szResourceSettingArray = new String[1] { parameterValues[1] };
            target["ResourceSettings"] = szResourceSettingArray;
        }

        /// <summary>
        /// Still requires two values but writes only [1]. This lets callers pass the same pair to
        /// either class.
        /// </summary>
        public void FillInRemoveResourceFromVMMethodParameters(
            System.Management.ManagementBaseObject target, params String[] parameterValues)
        {
            if (null == target)
            {
                throw new ArgumentNullException("target");
            }
            if (parameterValues.Length != 2)
            {
                throw new ArgumentException("The array must contain only two elements", "parameterValues");
            }
            String[] szResourceSettingArray = new String[1] { parameterValues[1] };
            target["ResourceSettings"] = szResourceSettingArray;
        }
    }

    public class WmiHyperV
    {
        /// <summary>
        /// Compared against lowercased WMI values, so the manufacturer and model match regardless
        /// of case.
        /// </summary>
        public static readonly string MicrosoftCorporationStrInLwr = "microsoft corporation";
        public static readonly string VirtualMachineStrInLwr = "virtual machine";

        /// <summary>
        /// Assigned once by the static constructor and never reassigned.
        /// </summary>
        private static readonly IWmiHyperV sWmiHyperV;

        /// <summary>
        /// Queries Win32_ComputerSystem on the local machine and returns true if any row has both
        /// manufacturer and model matching the constants. Rows with a null or empty value are
        /// skipped. Any exception is logged and the result is false.
        /// </summary>
        public static bool IsVirtualMachine()
        {
            LogUtility.WriteLog("IsVirtualMachine - Enter");

            bool retVal = false;
            try
            {
                // Builds \\.\ROOT\cimv2, the local machine's cimv2 namespace.
                string szQueryScope = "\\\\" + "." + "\\" + "ROOT" + "\\" + "cimv2";
                string szQueryString = "Select Manufacturer, Model from Win32_ComputerSystem";

                ManagementObjectSearcher szManagementSearcher = new ManagementObjectSearcher(szQueryScope, szQueryString);
                ManagementObjectCollection ManagementCollection = szManagementSearcher.Get();

                foreach (ManagementObject ManagementObj in ManagementCollection)
                {
                    string manufacturer = ManagementObj["Manufacturer"] as string;
                    string model = ManagementObj["Model"] as string;

                    if (!String.IsNullOrEmpty(manufacturer) && !String.IsNullOrEmpty(model))
                    {
                        if (manufacturer.ToLower().Equals(WmiHyperV.MicrosoftCorporationStrInLwr) &&
                            model.ToLower().Equals(WmiHyperV.VirtualMachineStrInLwr))
                        {
                            retVal = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!String.IsNullOrEmpty(ex.Message))
                {
                    LogUtility.WriteLog("Exception message: " + ex.Message);
                }
                if (!String.IsNullOrEmpty(ex.StackTrace))
                {
                    LogUtility.WriteLog("Exception stack trace: " + ex.StackTrace);
                }
            }

            LogUtility.WriteLog("IsVirtualMachine - Exit : " + retVal);

            return retVal;
        }

        private static bool IsWindows2012R2OrLater()
        {
            // Registry.GetValue returns the String.Empty default when the value is missing, and
            // null when the key is missing. Both cases make the result false.
            String szVersion = (String)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "CurrentVersion", String.Empty);


            bool retVal = false;

            // Exact string equality: "6.3" gives true, while "6.2" or any other text gives false.
            if (!String.IsNullOrEmpty(szVersion) && szVersion.Equals("6.3"))
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Runs once per application domain, before the first use of any static member, so even a
        /// call to IsVirtualMachine triggers the registry read and the selection.
        /// </summary>
        static WmiHyperV()
        {
            if (IsWindows2012R2OrLater())
            {
                sWmiHyperV = new WmiHyperV2012R2();
            }
            else
            {
                sWmiHyperV = new WmiHyperVNon2012R2();
            }
        }

        public static IWmiHyperV Instance
        {
            get
            {
                return sWmiHyperV;
            }
        }
    }
}
