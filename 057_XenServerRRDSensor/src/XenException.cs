/*
 * Exception type XenTool throws for its own errors, optionally wrapping a cause.
 */
using System;

namespace XenServerRRDSensor
{
    class XenException : Exception
    {
        public XenException(string Message) : base(Message)
        {
        }

        public XenException(string Message, Exception innerException) : base(Message, innerException)
        {
        }
    }
}
