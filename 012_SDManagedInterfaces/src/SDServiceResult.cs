/*
 * A data-contract, COM-visible struct that carries an error message and code. The constructors
 * fill it from a caught exception, and CheckSDServiceResult turns a result with a non-empty
 * message or a positive code back into a thrown Exception.
 */
namespace SDManagedInterfaces
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

#pragma warning disable 1591 // To disable warnings for method without comment block
    [DataContract]
    [ComVisible(true)]
    public struct SDServiceResult
    {
        public string _message;

        public int _errorCode;

        /// <summary>
        /// This method checks SDServiceResult structure's if the fields of service is set or not.
        /// </summary>
        /// <param name="sd">SDServiceResult Object</param>
        public static void CheckSDServiceResult(SDServiceResult sd)
        {
            bool success = true;

            if (!string.IsNullOrEmpty(sd._message))
            {
                success = false;
            }
            // Negative codes do not count here, and a failing COM HRESULT read as an int is
            // negative. Such a result throws only if its message is non-empty.
            if (sd._errorCode > 0)
            {
                success = false;
            }

            if (!success)
            {
                throw new Exception(sd._message);
            }
        }

        public SDServiceResult(Exception e)
        {
            _message = e.Message;
            // A general exception is stored with code 0, so CheckSDServiceResult sees this failure
            // only through a non-empty message.
            _errorCode = 0;
        }

        public SDServiceResult(COMException e)
        {
            _message = e.Message;
            _errorCode = e.ErrorCode;
        }
    }
}
