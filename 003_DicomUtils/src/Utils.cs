/*
 * Helpers for tool setup. They register the config options and parse the command line, build a
 * logger from the optional debug path, and turn exceptions into short messages while logging them.
 */
using System;
using System.Reflection;
using Dicom.Log;
using Lordalix.Config;

namespace DicomUtils
{
    public static class Utils
    {
        /// <summary>
        /// With no debug path this returns a logger built with a null path and false. Otherwise
        /// every ".txt" in the path becomes ".log", so "run.txt" becomes "run.log".
        /// </summary>
        public static Logger CreateLogger(Config cfg)
        {
            string debugpath = cfg["debug"] as string;
            if (debugpath == null)
            {
                return new Logger(null, false);
            }
            var logfile = debugpath.Replace(".txt", ".log");
            var logger = new Logger(logfile, true);
            logger.Info("Entry Assembly: " + Assembly.GetEntryAssembly().FullName);
            logger.Info($"Now: {DateTime.Now} - UTC-Now: {DateTime.UtcNow}");
            return logger;
        }
        
        /// <summary>
        /// An AggregateException with one inner exception is unwrapped. One with several builds
        /// text such as "Multiple Errors:  - Request timed out - Error: x". Every recursive call
        /// also logs its own part.
        /// </summary>
        public static string HandleException(Exception e, Logger log)
        {
            string message;
            switch (e)
            {
                case TimeoutException _:
                    message = "Request timed out";
                    break;
                case AggregateException exception:
                    if (exception.InnerExceptions.Count == 1)
                    {
                        message = HandleException(exception.InnerException, log);
                    }
                    else
                    {
                        message = "Multiple Errors: ";
                        foreach (var innerException in exception.InnerExceptions)
                        {
                            message += " - " + HandleException(innerException, log);
                        }
                    }

                    break;
                default:
                    message = "Error: " + e.Message;
                    break;
            }

            // Braces are doubled because Logger passes the message through string.Format. A null
            // log skips logging, but the message is still returned.
            log?.Error((message + ": " + e.Message).Replace("{", "{{").Replace("}", "}}"), e);
            return message;
        }
        
        /// <summary>
        /// Registers the six options, then parses the arguments. Port is limited to 1–65535 with a
        /// default of 104, and timeout defaults to 60 s, which Client.Create uses.
        /// </summary>
        public static void LoadConfig(ref Config config, string[] args)
        {
            string invalid_args = "";
                
            //info item: host
            config.Items.Add(new ConfigItem("Host", "host", "Host address of the DICOM server", true));
                
            //info item: port
            config.Items.Add(new ConfigItemInteger("Port", "port", "Port of the DICOM interface", 104)
                {Minimum = 1, Maximum = 65535});
                
            //info item: Source AET (Application Entity Title)
            config.Items.Add(new ConfigItem("SourceAET", "SourceAET", "Application Entity Title (AET) of TELBETO",
                true));
            
            //info item: Target AET (Application Entity Title)
            config.Items.Add(new ConfigItem("TargetAET", "TargetAET",
                "Application Entity Title (AET) of target system", true));
            
            //info item: Debug
            config.Items.Add(new ConfigItem("Debug", "debug", 
                "Path to debug log", false));
            
            //info item: timeout
            config.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
                
            // Any arguments the parser does not recognise are collected into invalid_args. If it
            // is not empty, an exception is thrown.
            config.parseArguments(args, out invalid_args);
            
            if (invalid_args != "")
            {
                throw new Exception("Invalid arguments: " + invalid_args);
            }
        }
    }
}
