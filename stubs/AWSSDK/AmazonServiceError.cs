// Replacement for the cloud provider's SDK 1.3.19 (AWSSDK_v1.3.19.0.dll, not served by any
// registry): its assembly identity, and the error that its clients throw.
using System;
using System.Net;
using System.Reflection;

[assembly: AssemblyVersion("1.3.19.0")]
[assembly: AssemblyTitle("AWSSDK")]

namespace Amazon.Util
{
    /// <summary>A service's error answer: its message, code and HTTP status.</summary>
    public class AmazonServiceError : Exception
    {
        public string ErrorCode { get; private set; }
        public HttpStatusCode StatusCode { get; private set; }

        public AmazonServiceError(string message, string errorCode, HttpStatusCode statusCode) : base(message)
        {
            ErrorCode = errorCode;
            StatusCode = statusCode;
        }
    }
}
