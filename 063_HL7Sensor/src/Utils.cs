/*
 * Shared helpers for the sensor: building the optional debug logger, turning an exception into
 * result text while logging it, and mapping HL7 error codes to text.
 */
using System;
using System.Collections.Generic;
using Lordalix.Xml;
using Lordalix.Config;
using Lordalix.Logging;

namespace HL7Sensor
{
    public static class Utils
    {
        public static Logger CreateLogger(Config cfg)
        {
            String path = cfg["debug"] as string;
            // Without a debug path the logger is created disabled; otherwise every ".txt" in the
            // path becomes ".log", so sensor.txt logs to sensor.log.
            if (path == null) return new Logger(null, false);
            return new Logger(path.Replace(".txt", ".log"), true);
        }

        public static string HandleException(Exception e, Logger log)
        {
            string result;
            // Only a real TimeoutException gets the short text; the timeout in CreateResult is a
            // plain Exception and so reads "Error: No acknowledgment received within 60 seconds".
            if (e is TimeoutException)
            {
                result = "Request timed out";
            }
            else
            {
                result = "Error: " + e.Message;
            }

            // The null-conditional calls let Main report failures that happen before the logger
            // exists.
            log?.Error(result + ": " + e.Message, e);
            log?.Error(e.ToString());
            return result;
        }
        /// <summary>
        /// Only codes listed here can be turned into text; for version 2.5 and later any other
        /// code shows the MSA-3 text instead, for older versions it raises KeyNotFoundException
        /// in ParseResponse.
        /// </summary>
        public static Dictionary<int, string> ErrorCodeToMessage = new Dictionary<int, string>()
    {
        {1,"Message accepted" },
        {100,"Segment sequence error" },
        {101,"Required field missing" },
        {102,"Data type error" },
        {103,"Table value not found" },
        {200,"Unsupported message type" },
        {201,"Unsupported event code" },
        {202,"Unsupported processing id" },
        {203,"Unsupported version id" },
        {204,"Unknown key identifier" },
        {205,"Duplicate key identifier" },
        {206,"Application record locked" },
        {207,"Application internal error" },

    };
    }
}
