using System;
using System.Runtime.InteropServices;
using SDManagedInterfaces;

namespace SDManagedAdaptor
{
    /// <summary>
    /// How every adaptor operation reports: start and finish are logged, a COM failure of the storage
    /// service keeps its HRESULT in the result, any other failure its message.
    /// </summary>
    internal static class AdaptorCall
    {
        public static SDResult Run(string operation, Action call)
        {
            LogUtility.WriteLog("Start " + operation);
            try
            {
                call();
                return new SDResult();
            }
            catch (COMException comException)
            {
                LogUtility.WriteLog(operation + " method failed to execute: Reason" + comException.Message);
                return new SDResult(comException);
            }
            catch (Exception exception)
            {
                LogUtility.WriteLog(operation + " method failed to execute: Reason" + exception.Message);
                return new SDResult(exception);
            }
            finally
            {
                LogUtility.WriteLog("Finish " + operation);
            }
        }
    }
}
