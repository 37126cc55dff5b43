/*
 * Runs a single HL7 check: Main loads settings from the command line, builds the logger and calls
 * CreateResult, which reads a message file, overwrites its MSH sender, receiver and time fields,
 * sends it over MLLP and waits up to the timeout for an acknowledgment. ParseResponse turns that
 * acknowledgment into result channels: response time on 0, acknowledgment status on 1 and a
 * control-ID match flag on 2. Settings and the logger live in static fields that Main sets before
 * CreateResult runs. Any exception along the way ends in Main as an error result, and one result
 * is printed either way.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO;
using System.Threading.Tasks;
using Lordalix.Xml;
using Lordalix.Config;
using Lordalix.Logging;
using NHapiTools.Base;
using NHapi.Base.Util;
using NHapi.Base.Model;
using NHapi.Base.Parser;
using NHapiTools.Base.Net;

namespace HL7Sensor
{
    class HL7Sensor
    {
        private static Config _config;

        /// <summary>
        /// Stays null until Main creates it after argument parsing, so failures before that reach
        /// HandleException with no logger.
        /// </summary>
        static Logger _logger;
        
        

        /// <summary>
        /// Original-mode and enhanced-mode codes share values, so AA and CA give 0, AE and CE give
        /// 1, AR and CR give 2 on the status channel.
        /// </summary>
        enum AcknowledgmentCode { AA=0, AE=1, AR=2, CA=0, CE=1, CR=2 };

        static Config LoadConfig(string[] args)
        {
            Config cfg = Config.Instance;
            cfg.Items.Add(new ConfigItem("Host", "host", "The host address of the server", true));
            // Port defaults to 2575 and is held to 1–65535; Timeout defaults to 60 and is read as
            // seconds in CreateResult.
            cfg.Items.Add(new ConfigItemInteger("Port", "port", "The port of the server", 2575) { Minimum = 1, Maximum = 65535 });
            cfg.Items.Add(new ConfigItem("SendingApplication", "sendapp", "Name of the sending application", false));
            cfg.Items.Add(new ConfigItem("SendingFacility", "sendfac", "Name of the sending facility", false));
            cfg.Items.Add(new ConfigItem("ReceivingApplication", "recvapp","Name of the receiving application", false));
            cfg.Items.Add(new ConfigItem("ReceivingFacility", "recvfac", "Name of the receiving facility", false));
            cfg.Items.Add(new ConfigItemInteger("Timeout", "timeout", "Timeout limit", 60));
            cfg.Items.Add(new ConfigItem("Debug", "debug", "Path to debug log", false));
            cfg.Items.Add(new ConfigItem("HL7Message", "message", "Path to HL7 message file with ends with .hl7", true));
            return cfg;
        }

        static Telbeto CreateResult()
        {
            // The file text goes through HL7Message so MSH fields can be replaced before it is
            // turned back into text.
            HL7Message queryMessage = new HL7Message(ReadHl7MessageFromDisk());
            SetHeaderFields(queryMessage);       
            string hostname = _config["host"] as string;
            int port = (int)_config["port"];
            PipeParser pipeparser = new PipeParser();

            string strMessage = queryMessage.ToString();
            // Parsing the edited text yields the IMessage the MLLP client sends; a file PipeParser
            // rejects fails here, before any connection is opened.
            var parsedMessage = pipeparser.Parse(strMessage);
            _logger.Debug("Sending Request");
            _logger.Debug(strMessage);
            // The start time is kept as a binary DateTime and subtracted after the acknowledgment
            // arrives, so the measured time covers connecting, sending and receiving.
            long requestStopWatch = System.DateTime.Now.ToBinary();
            int timeout = (int)_config["timeout"];
            var sendTask = Task.Run(() => new SimpleMLLPClient(hostname, port, Encoding.Default).SendHL7Message(parsedMessage));
            // Running the send on a task lets the wait be bounded: if the delay finishes first,
            // the check fails with the timeout message, 60 seconds with the default.
            if (Task.WhenAny(sendTask, Task.Delay(TimeSpan.FromSeconds(timeout))).Result != sendTask)
            {
                throw new Exception("No acknowledgment received within " + timeout + " seconds");
            }
            // GetAwaiter().GetResult() rethrows the task's own exception instead of wrapping it in
            // an AggregateException, so Main sees the original error.
            var resultMessage = sendTask.GetAwaiter().GetResult();
            TimeSpan responseTime = System.DateTime.Now.Subtract(DateTime.FromBinary(requestStopWatch));
            _logger.Debug($"Received respone within {(long)responseTime.TotalMilliseconds} ms");
            
            // parse the result and get the statuscode and statusmessage
            Telbeto result = ParseResponse(resultMessage, parsedMessage);
            // Channel 0 carries the round-trip time in whole milliseconds.
            result.AddResult(0, (long)responseTime.TotalMilliseconds);
            return result;
        }

        private static string ReadHl7MessageFromDisk()
        {
            string savedMessagePath = _config["HL7Message"] as string;
            string rawFileContents = "";
            try
            {
                _logger.Debug("Reading HL7 file: " + savedMessagePath);
                // A read failure is logged and replaced with an exception naming the path, which
                // Main turns into the error text.
                rawFileContents = File.ReadAllText(savedMessagePath, Encoding.UTF8);
                return rawFileContents;
            }
            catch (Exception e)
            {
                Utils.HandleException(e, _logger);
                throw new Exception("Failed to read HL7message file " + savedMessagePath);
            }
        }

        private static void SetHeaderFields(HL7Message queryMessage)
        {
            try
            {
                string sendApp = _config["SendingApplication"] as string;
                string sendFac = _config["SendingFacility"] as string;
                string recApp = _config["ReceivingApplication"] as string;
                string recFac = _config["ReceivingFacility"] as string;               
                // The message time is always replaced, to the minute; the other four fields keep
                // the file's values when their setting is absent.
                queryMessage.DateTimeofMessage = DateTime.Now.ToString("yyyyMMddHHmm");

                if (sendApp != null)
                { queryMessage.SendingApplication = sendApp; }

                if (sendFac != null)
                { queryMessage.SendingFacility = sendFac; }

                if (recApp != null)
                { queryMessage.ReceivingApplication = recApp; }

                if (recFac != null)
                { queryMessage.ReceivingFacility = recFac; }

            }
            catch (Exception e)
            {
                Utils.HandleException(e, _logger);
                // A setter throws when the file has no MSH line or too few fields in it, which is
                // what this message reports.
                throw new Exception("Failed to set MSH fields, check your selected HL7 message for missing delimiters.");
            }
        }

        private static Telbeto ParseResponse(IMessage resultMessage, IMessage queryMessage)
        {
            try
            {
                Telbeto result = new Telbeto("");
                string acknowledgmentCode = "";
                int StatusCode = 0;
                int MessageIDcheck = 1;
                PipeParser pipeParser = new PipeParser();
                string ack = pipeParser.Encode(resultMessage);
                // The query is re-encoded and split again so its MSH-10 can be read through
                // MessageControlID.
                HL7Message queryParsedMessage = new HL7Message(pipeParser.Encode(queryMessage));


                var terser = new Terser(resultMessage);
                acknowledgmentCode = terser.Get("/MSA-1");
                string textMessage = terser.Get("/MSA-3") ?? "";
                // Codes not listed here, including AA, CA or an empty MSA-1, leave StatusCode at
                // 0.
                switch (acknowledgmentCode)
                {
                    case "AE":
                        StatusCode = (int)AcknowledgmentCode.AE;
                        break;
                    case "AR":
                        StatusCode = (int)AcknowledgmentCode.AR;
                        break;
                    case "CE":
                        StatusCode = (int)AcknowledgmentCode.CE;
                        break;
                    case "CR":
                        StatusCode = (int)AcknowledgmentCode.CR;
                        break;
                }

                if (StatusCode > (int)AcknowledgmentCode.AA)
                {
                    // The minor version picks the error layout: "2.5" or "2.5.1" give 5 and read
                    // ERR-2 to ERR-6, while "2.3" gives 3 and takes the older ERR-1 path.
                    if (short.Parse(resultMessage.Version.Split('.')[1]) >= 5)
                    {
                        string ERR1 = (terser.Get("/ERR-2")!=null ? terser.Get("/ERR-2") : "");
                        string ERR2 = (terser.Get("/ERR-3") != null ? terser.Get("/ERR-3") : "");
                        string ERR3 = (terser.Get("/ERR-4") != null ? terser.Get("/ERR-4") : "");
                        string ERR4 = (terser.Get("/ERR-5") != null ? terser.Get("/ERR-5") : "");
                        string ERR5 = (terser.Get("/ERR-6") != null ? terser.Get("/ERR-6") : "");
                        // Without an ERR segment, or with an ERR-3 code that is not in
                        // ErrorCodeToMessage, the MSA-3 text stands in for the table text.
                        string errorText = int.TryParse(ERR2, out int errorCode) && Utils.ErrorCodeToMessage.ContainsKey(errorCode) ? Utils.ErrorCodeToMessage[errorCode] : textMessage;
                        string serverResponse = $"{StatusCode}: \r HL7ErrorCode: {ERR2} \r  {textMessage} \r HL7ErrorMessage: {errorText} \r ErrorLocation: {ERR1} \r Severity: {ERR3} \r AppErrorCode: {ERR4} \r AppErrorParam: {ERR5}";
                        // For example AE with ERR-3 "101" gives "AE:101 Required field missing".
                        string errorMessage = acknowledgmentCode + ":" + ERR2 + " " + errorText;
                        _logger.Error(serverResponse);
                        result.Text = errorMessage;
                    } else {
                        var parsedResult = new HL7Message(ack);
                        // Reads the fourth component of ERR-1 up to its first '&':
                        // "MSH^1^9^207&Application internal error" yields 207.
                        int ackCode = int.Parse(parsedResult.body["ERR"][1].Split('&')[0].Split('^')[3]);
                        _logger.Error($"{acknowledgmentCode}:{ackCode} {Utils.ErrorCodeToMessage[ackCode]}. {textMessage}");
                        _logger.Debug(ack);
                        result.Text = $"{acknowledgmentCode}:{ackCode} {Utils.ErrorCodeToMessage[ackCode]}. {textMessage}";
                    }               
                }

                //if the MSA1-2 has an invalid control ID then the result should have a nonezeo status code to signal failure
                if (!pipeParser.GetAckID(ack).Equals(queryParsedMessage.MessageControlID))
                { 
                    // The ID compared is the one from the file, since SetHeaderFields leaves
                    // MSH-10 unchanged; a match leaves channel 2 at 1.
                    MessageIDcheck = 2;
                }

                // Adding result channels
                result.AddResult(1, StatusCode); // Status code channel
                result.AddResult(2, MessageIDcheck); // MSA1-2 status: if the message has an invalid MSA1-2 control ID it's a failure
                return result;
            }
            catch (Exception e)
            {
                _logger.Error(e.ToString(), e.InnerException);
                // A failure here, such as a missing MSA segment, a version without a dot or an ERR
                // code absent from the table, is rethrown with the cause attached.
                throw new Exception("Failed parsing ACK Message", e);
            }
        }
       
        
        static void Main(string[] args)
        {
            Telbeto result;
            try
            {
                string error = "";
                _config = LoadConfig(args);
                // Config items are registered before parsing, and the logger is built only
                // afterwards because it reads the debug path from the parsed settings.
                _config.parseArguments(args, out error);
                if (error != string.Empty)
                {
                    throw new Exception(error);
                }

                _logger = Utils.CreateLogger(_config);
                result = CreateResult();
            }
            catch (Exception e)
            {
                // The text from HandleException becomes the printed result, with the second
                // argument true only on this failure path.
                result = new Telbeto(Utils.HandleException(e, _logger), true);
            }

            result.Print(null);
        }
    }
}
