/*
 * Exposes transport-protocol operations as one shared WCF service object. Each method forwards its
 * request to the adaptor singleton. Any exception raised on that path becomes an SDResult built
 * from the exception, so failures reach the client as a returned result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using SDManagedInterfaces;
using System.Security.Permissions;
using SDManagedAdaptor;

namespace SDWCFService
{
    #region EVENTS 'n' DATA CONTRACT FOR THE CLASS
    [Serializable]
    [ServiceBehavior(Namespace = "SnapDrive.TransportProtocolService", ConcurrencyMode = ConcurrencyMode.Reentrant, InstanceContextMode = InstanceContextMode.Single)]
    public class TransportProtocolService : ITransportProtocolService
    {
        #region SINGLETON
        private static TransportProtocolService theTransportProtocolService;

        /// <summary>
        /// The first call creates and stores the instance, and each later call returns that stored
        /// object.
        /// </summary>
        public static TransportProtocolService GetUniqueInstance()
        {
            if (theTransportProtocolService == null)
            {
                theTransportProtocolService = new TransportProtocolService();
            }
            return theTransportProtocolService;
        }
        #endregion SINGLETON
        #region ITransportProtocolService Members
        public virtual SDResult AddProtocol(bool bAppend,List<TransportProtocol> pBuffer)
        {
            SDResult oResult = null;
            Exception ex = null;
            CTransportProtocolAdaptor TransportProtocolAdaptor = null;

            // This empty result is only a placeholder. The adaptor's result, or a result built
            // from a caught exception, replaces it before the method returns.
            oResult = new SDResult();

            try
            {
                TransportProtocolAdaptor = CTransportProtocolAdaptor.GetUniqueInstance();
                // bAppend and the list go straight to the adaptor, and this layer does no checking
                // of either.
                oResult = TransportProtocolAdaptor.AddProtocol(bAppend, pBuffer);
            }
            catch (Exception e)
            {
                ex = e;
                oResult = new SDResult(ex);
            }
            finally
            {
            }
            return oResult;
        }
        public virtual SDResult VerifyProtocol(ref TransportProtocol pProtocol)
        {
            SDResult oResult = null;
            Exception ex = null;
            CTransportProtocolAdaptor TransportProtocolAdaptor = null;

            // As in AddProtocol, this default is always overwritten inside the try or the catch.
            oResult = new SDResult();

            try
            {
                TransportProtocolAdaptor = CTransportProtocolAdaptor.GetUniqueInstance();
                oResult = TransportProtocolAdaptor.VerifyProtocol(pProtocol);
                // This runs only after the adaptor has returned. If pProtocol or its aliasNames is
                // null, the exception is caught below and an error result replaces the adaptor's
                // result.
                LogUtility.WriteLog("CTransportProtocolAdaptor method Adding  Alias count " + pProtocol.aliasNames.Count);

            }
            catch (Exception e)
            {
                ex = e;
                oResult = new SDResult(ex);
            }
            finally
            {
            }
            return oResult;
        }

        #endregion
    }
    #endregion
}
