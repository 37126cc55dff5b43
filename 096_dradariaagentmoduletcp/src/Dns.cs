/*
 * Checks whether a DNS server answers by sending it one hand-built UDP query for a configured name
 * and reading the reply. Execute validates the task, resolves the target with
 * TCPHelper.ResolveDns, and only then calls sendDNSMessage, which builds the packet with
 * buildDnsQuery. The reply's ID must echo the query's, and the reply's result code decides
 * availability. The shared TcpDto carries timeout, port, resolved addresses and results through
 * every step, and TCPHelper.MakeServerResponse turns it into the reply on every path.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using dradaria.agent.framework;
using dradaria.agent.framework.util;

namespace dradaria.agent.module.tcp
{
    /// <summary>
    /// Agent module for the DNS service check; each scan runs through Execute with a fresh TcpDto,
    /// so no scan state is kept on the instance between tasks.
    /// </summary>
    public class Dns : NBaseModule
    {

        public Dns()
        {
            this.moduleName = "TCPModule.dll";
        }

        /// <summary>
        /// Runs the stages in order, and each stage runs only if the previous one left no error.
        /// Any exception becomes a "201 " error on the DTO, so a response is still built and
        /// returned.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParmeter)
        {
            TcpDto tcpDto = null;
            String scanTime = Utility.GetCurrentTimeString();
            string taskId = "0";

            try
            {
                Hashtable htTaskParameters = taskParmeter.getTaskParameter();
                // A task without an ID throws here, before the DTO exists; the catch block then
                // falls back to TcpDto.ForError with the default "0".
                taskId = htTaskParameters[Keys.TASK_ID].ToString();
                if (Logger.IsDebugEnabled) Logger.Debug("Preparing to scan DNS task: " + taskId);

                //tcp dto
                tcpDto = new TcpDto(taskId);
                tcpDto.scanTime = scanTime;

                //basic validation
                string prefix = null;
                // The result keys must be set before BasicValidate and any result setter use the
                // DTO.
                tcpDto = BuildScandDetailKeys(tcpDto, prefix);
                if (tcpDto.BasicValidate(htTaskParameters))
                {
                    tcpDto = ValidateAdditonalInput(htTaskParameters, tcpDto);
                    if (tcpDto.errorString == null)
                    {
                        tcpDto = TCPHelper.ResolveDns(tcpDto);
                        if (tcpDto.errorString == null)
                        {
                            // A resolution with no addresses is reported as an exception rather
                            // than an unavailable result, because sendDNSMessage would index the
                            // first address.
                            if (tcpDto.ipEntries == null || tcpDto.ipEntries.Length == 0)
                            {
                                throw new Exception(NLocalMsg.Get_Exception_String("AG_ERR_INV_019", 2) + tcpDto.targetUri);
                            }
                            tcpDto = sendDNSMessage(taskParmeter, tcpDto);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled) Logger.Error(ex);
                // tcpDto is still null only when the exception came before the constructor call
                // above.
                if (tcpDto == null)
                {
                    tcpDto = TcpDto.ForError(taskId);
                }

                tcpDto.errorString = "201 " + ex.Message;
            }
            // Reached on success, on validation failure and after an exception, so the server
            // always gets a response for the task.
            DTOResponse dtoResponse = TCPHelper.MakeServerResponse(tcpDto);
            if (Logger.IsDebugEnabled) Logger.Debug("Scan completed for DNS task: " + taskId);
            return dtoResponse;
        }

        #region Protected Methods

        /// <summary>
        /// Sends the query over UDP to the first resolved address only and waits for one reply of
        /// up to 512 bytes. Availability is "1" only for a reply whose ID matches and whose result
        /// code is Success; socket errors are handed to TCPHelper.processSocketError.
        /// </summary>
        protected TcpDto sendDNSMessage(DTORequest taskParmeter, TcpDto dto)
        {
            if (Logger.IsDebugEnabled) Logger.Debug("Preparing to scan DNS service on: " + dto.targetUri);

            //Create a UDP socket.
            Hashtable htTaskParameters = taskParmeter.getTaskParameter();
            String target_fqdn = (String)htTaskParameters[Keys.TARGET_FQDN];
            // The FQDN queried comes from the task parameters, not from the target being probed;
            // ValidateAdditonalInput has already checked that it is present.
            byte[] data = buildDnsQuery(target_fqdn);
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // timoutValue is in seconds; both timeouts take milliseconds, so a value of 5 gives
            // 5000 ms for the send and the receive.
            sock.SetSocketOption(
                SocketOptionLevel.Socket,
                SocketOptionName.SendTimeout,
                dto.timoutValue * 1000
            );
            sock.SetSocketOption(
                SocketOptionLevel.Socket,
                SocketOptionName.ReceiveTimeout,
                dto.timoutValue * 1000
            );

            //Send request to the server.
            IPEndPoint ip = new IPEndPoint(dto.ipEntries[0], dto.port);

            // The timer starts before SendTo, so the response time covers the send, the server's
            // work and the receive.
            DateTime startTime = DateTime.Now;
            if (Logger.IsDebugEnabled) Logger.Debug("Sending DNS call to " + dto.targetUri);
            sock.SendTo(data, ip);

            //Receive reply from the server.
            byte[] buffer = new byte[512];

            try
            {
                try
                {
                    // Blocks until a datagram arrives or the receive timeout expires; a timeout
                    // comes out as a SocketException handled below.
                    sock.Receive(buffer);
                    if (Logger.IsDebugEnabled) Logger.Debug("Successfully sent DNS call to " + dto.targetUri);

                    //Calculate response time.
                    TimeSpan responsetime = DateTime.Now - startTime;
                    // The response time is stored for any reply, including one that later turns
                    // out to be mismatched or failed.
                    dto.setResponseTime(((long)responsetime.TotalMilliseconds).ToString());

                    //Check the response to verify that the DNS server is running.
                    if (buffer[0] == data[0] && buffer[1] == data[1])
                    {
                        // The fourth header byte holds the response code in its low four bits, so
                        // 0x83 masks to 3, which is NameError.
                        byte flagByte1 = buffer[3];
                        int returnCodeIntValue = flagByte1 & 0x0f;
                        ReturnCode returnCode = (ReturnCode)returnCodeIntValue;
                        if (returnCode == ReturnCode.Success)
                        {
                            dto.errorString = null;
                            dto.setAvailability("1");
                        }
                        else
                        {
                            // Failed response.
                            if (Logger.IsWarnEnabled) Logger.Warn("Failing DNS service, query reurned: " + getDnsResponseStatus(returnCode));
                            // A reply with a non-zero result code still proves the server is
                            // answering, but it is counted as unavailable.
                            dto.setAvailability("0");
                        }
                    }
                    else
                    {
                        // The first two bytes are the request ID; a reply with another ID is not
                        // an answer to this query.
                        if (Logger.IsWarnEnabled) Logger.Warn("DNS Query response does not match request id, ignoring.");
                        dto.setAvailability("0");
                    }
                }
                catch (SocketException se)
                {
                    TCPHelper.processSocketError(se, dto);
                }
                catch (IOException ie)
                {
                    // Only an IOException that wraps a SocketException is treated as a socket
                    // error; any other kind is rethrown and ends up in Execute's "201 " handler.
                    if (ie.InnerException.GetType() == typeof(SocketException))
                    {
                        SocketException se = (SocketException)ie.InnerException;
                        TCPHelper.processSocketError(se, dto);
                    }
                    else
                        throw ie;
                }
            }
            finally
            {
                //Close the socket
                sock.Close();
            }

            return dto;
        }

        protected TcpDto BuildScandDetailKeys(TcpDto dto, String prefix)
        {
            // The prefix argument is not used; the keys are always set with a null prefix.
            dto.setKeys(null, "DNSA", "DNS_RESPONSE", "DNSR");
            return dto;
        }

        /// <summary>
        /// Sets errorString to the INVALID_PARAM text followed by the key name when the target FQDN
        /// is missing or empty; Execute checks errorString to stop before resolving.
        /// </summary>
        protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
        {
            String target_fqdn = (String)additionalParam[Keys.TARGET_FQDN];
            StringBuilder sb = new StringBuilder(ErrorCode.INVALID_PARAM);
            if (String.IsNullOrEmpty(target_fqdn))
            {
                sb.Append(Keys.TARGET_FQDN);
                dto.errorString = sb.ToString();
                sb.Append(" TaskID= " + dto.taskId);
                if (Logger.IsErrorEnabled) Logger.Error(dto.errorString);
            }
            return dto;
        }

        /// <summary>
        /// Maps a non-Success code to its ErrorCode text, for the log only. Success gives null, and
        /// any code without its own branch gives DNS_OTHER_ERROR plus the code's name or number.
        /// </summary>
        protected String getDnsResponseStatus(ReturnCode returnCode)
        {
            String value = null;
            if (returnCode != ReturnCode.Success)
            {
                if (returnCode == ReturnCode.FormatError)
                {
                    value = ErrorCode.DNS_FORMAT_ERROR;
                }
                else if (returnCode == ReturnCode.NameError)
                {
                    value = ErrorCode.DNS_NAME_ERROR;
                }
                else if (returnCode == ReturnCode.NotImplemented)
                {
                    value = ErrorCode.DNS_NOT_IMPLEMENTED_ERROR;
                }
                else if (returnCode == ReturnCode.Refused)
                {
                    value = ErrorCode.DNS_REFUSED_ERROR;
                }
                else if (returnCode == ReturnCode.ServerFailure)
                {
                    value = ErrorCode.DNS_SERVER_ERROR;
                }
                else
                {
                    value = ErrorCode.DNS_OTHER_ERROR + returnCode.ToString();
                }
            }
            return value;
        }

        /// <summary>
        /// Returns the query as ASCII bytes: a 12-byte header, then the length-prefixed labels of
        /// the name, then the end of the question.
        /// </summary>
        protected byte[] buildDnsQuery(string target_fqdn)
        {
            byte[] data = new byte[256];
            // Header: request id, flags (query, standard operation, recursion desired),
            // one question and no answer, authority or additional records.

            // Each label of the host name is preceded by its length
            // (e.g., instead of "www.example.com" it is "3www7example3com0").
            // Finally, a zero is appended.
            string[] parts = target_fqdn.Split('.');
            // The first two characters are the request ID that sendDNSMessage compares with the
            // reply.
            StringBuilder sb = new StringBuilder("Q1");
            // Start: requestbuffer[0] = 81, it could be any value, it has to match
            // with the first 2 bytes of the response.
            // Standard flag
            sb.Append("\x01\x00");
            sb.Append("\x00\x01\x00\x00\x00\x00\x00\x00");

            // Write the host name
            char currChar;
            foreach (string part in parts)
            {
                // Each label's length is written as one character, so "mail.host.org" becomes 4
                // "mail", 4 "host", 3 "org".
                currChar = (char)(part.Length);
                sb.Append(currChar).Append(part);
            }

            // The first zero ends the name, and the next four bytes are the question's type and
            // class fields.
            sb.Append("\x00\x00\x01\x00\x01");

            // The 256-byte array set at the top of this method is replaced here, so the packet is
            // exactly as long as the string.
            data = Encoding.ASCII.GetBytes(sb.ToString());

            return data;
        }

        //Response codes
        protected enum ReturnCode
        {
            /// <summary>
            /// The values follow the response codes of the DNS header; the code casts the four-bit
            /// field straight to this enum, so values above 6 have no name.
            /// </summary>
            Success = 0,
            FormatError = 1,
            ServerFailure = 2,
            NameError = 3,
            NotImplemented = 4,
            Refused = 5,
            Other = 6
        }//end enum

        #endregion
    }
}
