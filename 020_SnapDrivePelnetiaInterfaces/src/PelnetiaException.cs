/*
 * An exception type that carries an optional resolution text and a numeric error code, and renders
 * itself as a multi-line text. Description joins the exception's own message with that of one
 * inner exception, then the resolution, then whatever a subclass returns from GetExceptionDetails.
 * ToString returns Description, and the implicit conversion to SDMessage copies it into Message.
 * Constructors that wrap another exception also copy that exception's HelpLink and Source. The
 * static helpers format any exception, and ProcessPstException builds a new instance from a caller
 * message plus the most deeply nested non-empty message, looking at most two inner levels down.
 */
using System;

using SnapDrive.Resources;
using System.Management.Automation;

namespace SnapDrive.Pelnetia.Interfaces
{
    public class PelnetiaException : Exception
    {

        /// <summary>
        /// Added to Description only when it is neither null nor empty.
        /// </summary>
        public string ErrorResolution { get; set; }
        /// <summary>
        /// Stays 0 unless a constructor or caller sets it; the SDMessage conversion sends 0 as -1.
        /// </summary>
        public int ErrorCode { get; set; }

        public PelnetiaException()
            : base()
        {

        }

        public PelnetiaException(string errorMessage)
            : base(errorMessage)
        {

        }
        public PelnetiaException(string errorMessage, string errorResolution)
            : base(errorMessage)
        {
            ErrorResolution = errorResolution;
        }
       
        /// <summary>
        /// ex must not be null, because its Message is read while calling the base constructor.
        /// </summary>
        public PelnetiaException(System.Exception ex)
            : base(ex.Message, ex)
        {
            HelpLink = ex.HelpLink;
            Source = ex.Source;
        }

        public PelnetiaException(string errorMessage, System.Exception ex)
            : base(errorMessage, ex)
        {
            HelpLink = ex.HelpLink;
            Source = ex.Source;
        }

        public PelnetiaException(string errorMessage, System.Exception ex, string resolution)
            : base(errorMessage, ex)
        {
            HelpLink = ex.HelpLink;
            Source = ex.Source;
            ErrorResolution = resolution;
        }

        public PelnetiaException(string errorMessage, System.Exception ex, int errorCode)
            : base(errorMessage, ex)
        {
            HelpLink = ex.HelpLink;
            Source = ex.Source;
            ErrorCode = errorCode;
        }

        public PelnetiaException(string errorMessage, System.Exception ex, string resolution, int errorCode)
            : base(errorMessage, ex)
        {
            HelpLink = ex.HelpLink;
            Source = ex.Source;
            ErrorResolution = resolution;
            ErrorCode = errorCode;
        }


        //Read-only desc
        public override string ToString() { return Description; }

        //Detailed description
        public string Description
        {
            get
            {
                // Passes false, so only messages appear here, never stack traces, sources or help
                // links.
                string str = GetErrorDescriptionEx(this, false);

                if (!string.IsNullOrEmpty(ErrorResolution)) str += string.Format(SDResources.NSFEXCEP_ERRORRESOL_478, ErrorResolution) + Environment.NewLine;


                //Detailed Info for Specific cmdlet errors
                string sAdditionaleDetails = GetExceptionDetails(); if (!string.IsNullOrEmpty(sAdditionaleDetails)) str += sAdditionaleDetails; return str;
            }
        }

        /// <summary>
        /// SDError takes ErrorCode when it is non-zero and -1 otherwise: ErrorCode 0 gives -1,
        /// ErrorCode 5 gives 5.
        /// </summary>
        public static implicit operator SDMessage(PelnetiaException pelnetiaError)
        {
            return
                new SDMessage()
                    {
                        Message = pelnetiaError.Description,
                        Source = pelnetiaError.Source,
                        SDError =pelnetiaError.ErrorCode!=0 ? pelnetiaError.ErrorCode:-1
                    };
        }
        /// <summary>
        /// Returns additional Exception Details, empty by default
        /// </summary>

        public virtual string GetExceptionDetails()
        {
            // Subclasses override this to append cmdlet-specific text at the end of Description.
            return string.Empty;
        }

        public static string GetErrorDescription(System.Exception ex, bool detailed = false)
        {
            string msg = string.Empty;

            // A null exception yields only the unknown-error resource text.
            if (ex == null) { msg += SDResources.COMMONUT_UNKNOWNERR_198; return msg; }

            if (!string.IsNullOrEmpty(ex.Message)) msg += ex.Message + Environment.NewLine;

            // Stack trace, source and help link are each added on their own line, and only when
            // non-empty.
            if (detailed == true)
            {
                if (!string.IsNullOrEmpty(ex.StackTrace)) msg += string.Format("StackTrace: {0}", ex.StackTrace) + Environment.NewLine;

                if (!string.IsNullOrEmpty(ex.Source)) msg += string.Format(SDResources.NSFEXCEP_SOURCE0_479, ex.Source) + Environment.NewLine;

                if (!string.IsNullOrEmpty(ex.HelpLink)) msg += string.Format(SDResources.NSFEXCEP_HELPLINK0_480, ex.HelpLink) + Environment.NewLine;

            }

            return msg;
        }

        /// <summary>
        /// Gets string description of Ex, including its InnerExceptions
        /// </summary>
        public static string GetErrorDescriptionEx(System.Exception ex, bool detailed = false)
        {
            string str = string.Empty;

            str = GetErrorDescription(ex, detailed);

            // Only the first inner exception is described; deeper ones are not walked here.
            if (ex == null || ex.InnerException == null)
                return str;

            string sInnerEx = GetErrorDescription(ex.InnerException, detailed);

            if (string.IsNullOrEmpty(sInnerEx))
                return str;

            // The inner text follows a newline and a space after the outer text.
            str += string.Format("{0} {1}", Environment.NewLine, sInnerEx);

            return str;
        }

        public static PelnetiaException ProcessPstException(System.Exception ex, string message = "")
        {
            string _msg = string.Empty;
            string _details = string.Empty;

            // If ex wraps A, A wraps B, and B's message is "disk busy", the details are "disk
            // busy"; if B's message is empty, A's message is used, and otherwise ex.Message. ex
            // itself must not be null.
            if (ex.InnerException != null && ex.InnerException.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.InnerException.Message))
                _details = ex.InnerException.InnerException.Message;
            else if (ex.InnerException != null && !string.IsNullOrEmpty(ex.InnerException.Message))
                _details = ex.InnerException.Message;
            else
                _details = ex.Message;
            
            // With message "Connect failed" and details "disk busy" the result is "Connect
            // failed", a newline, then "disk busy"; with an empty message the text starts with
            // that newline.
            if (!string.IsNullOrEmpty(message))
                _msg = message;
            if (!string.IsNullOrEmpty(_details))
                _msg += Environment.NewLine + _details;

            return new PelnetiaException(_msg);
        }
    }
}
