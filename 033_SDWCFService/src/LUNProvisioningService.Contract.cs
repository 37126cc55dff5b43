using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SDManagedInterfaces;

namespace SDWCFService
{
    // The ILUNProvisioningService(_v11) members this class did not implement against 012's contract.
    public partial class LUNProvisioningService
    {
        // The contract carries bDedicated; the adaptor call does not take it.
        void ILUNProvisioningService.CanCreateVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, out VDCreateInfo vdCreateInfo, bool bDedicated)
        {
            CanCreateVirtualDiskUsingFilerNameAndPath(filername, filerpath, out vdCreateInfo);
        }

        void ILUNProvisioningService.CanConnectVirtualDiskUsingFilerNameAndPath(string filername, string filerpath, out VDConnectInfo pConnectInfo, bool bDedicated)
        {
            CanConnectVirtualDiskUsingFilerNameAndPath(filername, filerpath, out pConnectInfo);
        }

        public virtual void ShrinkVirtualDisk(VDShrinkParam pShrinkParam, out VDInfo pVDInfo)
        {
            VDInfo info = null;
            CallAdaptor("ShrinkVirtualDisk", adaptor => adaptor.ShrinkVirtualDisk(pShrinkParam, out info));
            pVDInfo = info;
        }

        public virtual void GetVSDataStores(bool bShared, out List<VDVSDataStores> pVmfsDataStoreArr)
        {
            List<VDVSDataStores> stores = null;
            CallAdaptor("GetVSDataStores", adaptor => adaptor.GetVSDataStores(bShared, out stores));
            pVmfsDataStoreArr = stores;
        }

        /// <summary>The steps of the other operations: user check, the server's adaptor under the lock, faults.</summary>
        void CallAdaptor(string operation, Func<SDManagedAdaptor.CVirtualDiskAdaptor, SDResult> call)
        {
            LogUtility.WriteLog("Start " + operation + " " + strID);
            try
            {
                ApplicationRole.CheckUserValidity();
                lock (objMutex)
                {
                    if (!virtualDiskAdaptorList.ContainsKey(GetServerID()))
                    {
                        AddToList();
                    }
                    SDResult.CheckSDResult(call(virtualDiskAdaptorList[GetServerID()]));
                }
            }
            catch (COMException comException)
            {
                LogUtility.WriteLog(operation + " thrown an exception Reason:- " + comException.Message);
                throw new System.ServiceModel.FaultException<SDResult>(new SDResult(comException), comException.Message);
            }
            catch (Exception ex)
            {
                LogUtility.WriteLog(operation + " thrown an exception Reason:- " + ex.Message);
                throw new System.ServiceModel.FaultException<SDResult>(new SDResult(ex), ex.Message);
            }
        }
    }

    public partial class iGroupManagementService
    {
        // The contract carries bLocalNode; the adaptor call does not take it.
        void IiGroupManagementService.GetFilerIGroups(string lpszFilerName, out List<IGroupInformation> pIGroupsArr, bool bLocalNode)
        {
            GetFilerIGroups(lpszFilerName, out pIGroupsArr);
        }
    }
}
