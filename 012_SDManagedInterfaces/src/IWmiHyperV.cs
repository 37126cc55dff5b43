/*
 * Supplies the Hyper-V WMI namespace, query, property and method names that callers need to add
 * disk resources to a virtual machine and remove them. Each Fill method writes the given string
 * values into the method's ManagementBaseObject input parameters before the call.
 */
using System.Management;

namespace SDManagedInterfaces
{
    public interface IWmiHyperV
    {
        string GetNamespaceString();
        ushort GetDiskResourceTypeValue();
        string GetPhysicalDiskDriveString();
        string GetResourceAddressPropertyName();
        string GetAffectedResourceQuery();
        string GetAddResourceToVMMethodName();
        void FillInAddResourceToVMMethodParameters(ManagementBaseObject target, params string[] parameterValues);
        string GetRemoveResourceFromVMMethodName();
        void FillInRemoveResourceFromVMMethodParameters(ManagementBaseObject target, params string[] parameterValues);
    }
}
