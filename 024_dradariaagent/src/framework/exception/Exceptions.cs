using System;

namespace dradaria.agent.framework.exception
{
    /// <summary>A required task parameter is absent; modules answer "101 ...".</summary>
    public class MissingParameterException : Exception
    {
        public MissingParameterException(string message) : base(message) { }
        public MissingParameterException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>A task parameter has a value that can't be used; modules answer "102 ...".</summary>
    public class InvalidParameterException : Exception
    {
        public InvalidParameterException(string message) : base(message) { }
        public InvalidParameterException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>Any other failure of a scan; modules answer "201 ...".</summary>
    public class GenericException : Exception
    {
        public GenericException(string message) : base(message) { }
        public GenericException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>The scan has no result yet and gives one at the next poll (rates from two samples).</summary>
    public class WaitForNextPollingException : Exception
    {
        public WaitForNextPollingException(string message) : base(message) { }
    }

    /// <summary>The remote WMI service refused the credentials.</summary>
    public class WMIAccessDenyException : Exception
    {
        public WMIAccessDenyException() { }
        public WMIAccessDenyException(string message) : base(message) { }
        public WMIAccessDenyException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>The remote WMI service can't be reached.</summary>
    public class WMIUnreachableException : Exception
    {
        public WMIUnreachableException() { }
        public WMIUnreachableException(string message) : base(message) { }
        public WMIUnreachableException(string message, Exception inner) : base(message, inner) { }
    }
}
