using System;

namespace AWS_Sensor
{
    /// <summary>
    /// Error of the sensor. IsUserMessage tells whether the text is meant for the user as it is
    /// (true) or is an internal error code (false); the message carries the cause's message after
    /// it, so the error result names what went wrong.
    /// </summary>
    class ACException : Exception
    {
        public bool IsUserMessage { get; private set; }

        public ACException(string message, bool isUserMessage) : base(message)
        {
            IsUserMessage = isUserMessage;
        }

        public ACException(string message, Exception innerException, bool isUserMessage) : base(message, innerException)
        {
            IsUserMessage = isUserMessage;
        }

        public override string Message
        {
            get { return InnerException == null ? base.Message : base.Message + " (" + InnerException.Message + ")"; }
        }
    }
}
