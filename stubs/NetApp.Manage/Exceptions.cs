// Stands in for the exceptions of the vendor's ONTAPI client library NetApp.Manage.
using System;

namespace NetApp.Manage
{
    /// <summary>The server answered the call with status "failed".</summary>
    public class NaApiFailedException : Exception
    {
        public NaApiFailedException(string reason) : base(reason) { }
    }

    /// <summary>The server refused the login (HTTP 401).</summary>
    public class NaAuthException : Exception
    {
        public NaAuthException(string message, Exception inner = null) : base(message, inner) { }
    }

    /// <summary>The transport failed or the reply was no valid ONTAPI document.</summary>
    public class NaProtocolException : Exception
    {
        public NaProtocolException(string message, Exception inner = null) : base(message, inner) { }
    }
}
