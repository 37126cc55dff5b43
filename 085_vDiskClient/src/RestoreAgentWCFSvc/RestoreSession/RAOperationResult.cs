/*
 * Waits for an asynchronous hypervisor storage operation by querying its status through the WCF
 * executor until the service reports that it succeeded or failed.
 */
using System;
using System.Threading;
using vDiskClient;
using RestoreAgentUtils;

namespace RestoreAgentWCFSvc.RestoreSession
{
    public static class RAOperationResult
    {
        /// <summary>
        /// Returns true on Succeeded and false on Failed, and hands back the last OperationInfo
        /// either way so callers can read Result or Error; there is no timeout, so the loop ends
        /// only on one of those two states.
        /// </summary>
        public static bool GetOperationResult(
            vDiskClient.OperationReference opRef,
            VDiskExecutor wcfExecutor,
            int pollingInterval,
            out vDiskClient.OperationInfo opInfo)
        {
            bool returnValue = false;
            if (opRef == null || wcfExecutor == null)
            {
                throw new ArgumentNullException();
            }

            vDiskClient.OperationInfo opInfo_local = null;
            while (true)
            {
                wcfExecutor.Execute(
                   new WCFExecutor <
                   HyperVisorStorageServiceClient, HyperVisorStorageService,
                   SingleWCFClientProvider<HyperVisorStorageServiceClient, HyperVisorStorageService> >
                   .WCFMethod((HyperVisorStorageServiceClient svcClient) => 
                   {
                       opInfo_local = svcClient.OperationQuery(
                                   wcfExecutor.vDiskVersionHeader,
                                   wcfExecutor.vDiskClientHeader,
                                   wcfExecutor.GuestHeader,
                                   wcfExecutor.AuthHeader,
                                   opRef);
                   }));
                // A null reply is queried again right away, without the sleep.
                if (opInfo_local != null)
                {
                    if (opInfo_local.Status == OperationStatus.Failed)
                    {
                        returnValue = false;
                        break;
                    }

                    else if (opInfo_local.Status == OperationStatus.Succeeded)
                    {
                        returnValue = true;
                        break;
                    }
                    // pollingInterval is in milliseconds; the callers shown pass 30.
                    Thread.Sleep(pollingInterval);
                }
            }

            opInfo = opInfo_local;
            return returnValue;
        }
    }
}
