/*
 * Declares a WCF service implementing two versions of the snap-remote contract, hosted as one
 * shared instance whose calls may run at the same time.
 */
using System;
using System.ServiceModel;

namespace SDAPIWCFServices
{
    /// <summary>
    /// With Single instancing and Multiple concurrency, every client call reaches this one object
    /// on parallel threads.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(Name="SDAPIWCFServices.SDAPISnapRemoteService",
                                         ConcurrencyMode=ConcurrencyMode.Multiple,
                                         InstanceContextMode=InstanceContextMode.Single)]
    [Serializable]
    public class SDAPISnapRemoteService : SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10, SDAPIWCFInterfaces.SDSnapRemote_13.SDSnapRemote_v1_3
    {
        /// <summary>
        /// Static, so one reference is shared by the whole process; it starts null.
        /// </summary>
        private static SDAPISnapRemoteService theSDAPISnapRemoteService = null;
        private static int IsDisableAccessCheck = 0;
    }
}
