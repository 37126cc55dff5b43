/*
 * Turns any exception from a service call into an SDResult and logs its message, so callers read
 * one result type whatever failed. The checks run from most to least specific:
 * FaultException<SDResult> derives from FaultException, which derives from CommunicationException,
 * so reordering them would lose the service's own SDResult detail.
 */
using System;
using System.ServiceModel;

namespace SDManagedInterfaces
{
    public class SDExceptionHandler
    {
        SDResult result;

        public SDResult sdResult
        {
            get { return result; }
        }

        public string Message
        {
            // Yields an empty string instead of failing when no result is held.
            get 
            {
                string szOut = "";
                if (result != null)
                {
                    szOut = result._message;
                }
                return szOut;
            }
        }
        public SDExceptionHandler(Exception exception)
        {
            if (exception is FaultException<SDResult>)
            {
                FaultException<SDResult> exceptionSDResult = (FaultException<SDResult>)exception;
                // The service's own SDResult is used as is; a fault with a null detail leaves
                // sdResult null and Message empty.
                result = exceptionSDResult.Detail;

                LogUtility.WriteLog("SDExceptionHandler::FaultException<SDResult> called and message = " + (result != null?result._message : "sdresult is null"));
        
            }
            else if (exception is FaultException)
            {
                FaultException exceptionFault = (FaultException)exception;

                result = new SDResult(exceptionFault.Message);
                LogUtility.WriteLog("SDExceptionHandler::FaultException called and message = " + (result!=null ? result._message : "sdresult is null"));
            }
            else if (exception is CommunicationException)
            {
                CommunicationException exceptionCommnction = (CommunicationException)exception;

                result = new SDResult(exceptionCommnction.Message);
                LogUtility.WriteLog("SDExceptionHandler::CommunicationException called and message = " + (result!=null ? result._message : "sdresult is null"));
        }
            else if (exception != null)
            {
                result = new SDResult(exception.Message);
                LogUtility.WriteLog("SDExceptionHandler::Exception called and message = " + (result!=null ? result._message : "sdresult is null"));
        }
            else
            {
                // A null exception still gives a non-null result with a fixed message.
                result = new SDResult("Unknown Exception");
                LogUtility.WriteLog("SDExceptionHandler called and message = " + (result!=null ? result._message : "sdresult is null"));
        }
        }
    }
}
