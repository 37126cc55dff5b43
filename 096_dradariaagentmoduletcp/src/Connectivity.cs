/*
 * Runs a ping connectivity task and reports three numbers: average round-trip time, percentage of
 * packets lost, and average reply TTL. Execute builds a TcpDto, sets its scan detail key, checks
 * the required parameters, resolves the target through TCPHelper.ResolveDns, and then sends the
 * echo requests in sendPingMessage. Each stage runs only while errorString is still null, so the
 * first failure is the error that reaches TCPHelper.MakeServerResponse. Exceptions become a "201 "
 * error on the dto, which is created through TcpDto.ForError if it does not exist yet.
 */
using System;
using System.Collections;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.exception;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using dradaria.agent.framework.serverproxy;
using System.Text;
using System.Threading;

namespace dradaria.agent.module.tcp
{
    public class Connectivity : NBaseModule
    {
        public Connectivity() : base() 
        {
            moduleName="TCPModule.dll";
        }

        public override DTOResponse Execute(DTORequest taskParmeter)
        {
            TcpDto dto = null;
            string scanTime = Utility.GetCurrentTimeString();
            String taskid = "0";
            

            try
            {
                Hashtable taskparameters = taskParmeter.getTaskParameter();
                
                
                // taskid is read before the dto exists. If TASK_ID is absent, ToString throws, the
                // general catch builds an error dto, and taskid stays "0".
                taskid = taskparameters[Keys.TASK_ID].ToString();
                

                if (Logger.IsDebugEnabled) 
                {
                    Logger.Debug("Preparing to scan Connectivity task: "+taskid);
                }

                dto = new TcpDto(taskid);
                dto.scanTime = scanTime;

                // The prefix argument is null here, which does not matter because
                // BuildScandDetailKeys never reads it.
                dto = BuildScandDetailKeys(dto,null);
                dto = ValidateAdditonalInput(taskparameters, dto);

                // The checks are nested so that DNS resolution and pinging are skipped once
                // validation or resolution has set errorString.
                if (dto.errorString == null)
                {
                    dto = TCPHelper.ResolveDns(dto);
                    if (dto.errorString == null)
                    {
                        dto = sendPingMessage(taskParmeter, dto);
                    }
                }
            }
            catch (PingException e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e.InnerException);
                }
                if (dto == null)
                {
                    dto = TcpDto.ForError(taskid);
                }
                // Ping.Send wraps the real socket failure in a PingException, so the inner
                // exception's message is the one reported.
                dto.errorString = "201 " + e.InnerException.Message;
            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e);
                }
                if (dto == null)
                {
                    //Avoid Null pointer exception while constructing response
                    dto = TcpDto.ForError(taskid);
                }
                dto.errorString = "201 " + e.Message;
            }
            // The response is built on every path, including failures, from whatever state the dto
            // has reached.
            DTOResponse response = TCPHelper.MakeServerResponse(dto);

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Scan completed for Connectivity task: " + taskid);
            }
            return response;
        }

        /// <summary>
        /// Reads the ping settings again from the raw request parameters, sends pingCount echo
        /// requests one after another, and writes PINGRTT, PINGPLP and PINGTTL onto the dto. A
        /// non-numeric setting makes Convert.ToInt32 throw a FormatException, which Execute reports
        /// as a "201 " error.
        /// </summary>
        protected TcpDto sendPingMessage(DTORequest taskParmeter,TcpDto dto)
        {
            String dest_identifier;
            String pingIntervalStr, pingCountStr, pingSizeStr,pingTtlStr;
            int pingInterval, pingCount, pingSize;

            Hashtable taskparameters = taskParmeter.getTaskParameter();
            dest_identifier = (String)taskparameters[Keys.TARGET_URI];
            pingIntervalStr = (String)taskparameters[Keys.INTERVAL];
            pingCountStr = (String)taskparameters[Keys.PACKET_NUMBER];
            pingSizeStr = (String)taskparameters[Keys.PACKET_SIZE];
            pingTtlStr = (String)taskparameters[Keys.DEFAULT_TTL];
            PingOptions options = new PingOptions();
            // With DontFragment set, a payload larger than the path MTU fails as a reply status
            // and is not split up, so that packet counts as lost.
            options.DontFragment = true;
            options.Ttl = Convert.ToInt32(pingTtlStr);
            pingSize = Convert.ToInt32(pingSizeStr);
            StringBuilder pingDataBuilder = new StringBuilder();
            // The payload is pingSize ASCII 'a' bytes. For example, a size of 32 gives a 32-byte
            // buffer, and a size of 0 or less gives an empty buffer.
            for (int i = 1; i <= pingSize; i++)
            {
                pingDataBuilder.Append('a');
            }
            byte[] buf = System.Text.Encoding.ASCII.GetBytes(
                                   pingDataBuilder.ToString());

            pingInterval = Convert.ToInt32(pingIntervalStr);
            int reply_count = 0;
            long reply_sumRTT = 0;
            int reply_sumTtl = 0;
            pingCount = Convert.ToInt32(pingCountStr);

            using (System.Net.NetworkInformation.Ping ping_Instance = new System.Net.NetworkInformation.Ping())
            {
                for (long count = 0; count < pingCount; count++)
                {
                    // timoutValue is in seconds and Send expects milliseconds. For example, 5
                    // becomes 5000 ms.
                    PingReply reply = ping_Instance.Send(dto.targetUri, dto.timoutValue * 1000, buf, options);
                    if (reply.Status == IPStatus.Success)
                    {
                        // Only successful replies with a round-trip time from 0 up to, but not
                        // including, the timeout count toward the averages.
                        if ((reply.RoundtripTime >= 0) && (reply.RoundtripTime < dto.timoutValue * 1000))
                        {
                            reply_count++;
                            reply_sumRTT += reply.RoundtripTime;
                            if (reply.Options != null)
                            {
                                reply_sumTtl += reply.Options.Ttl;
                            }
                        }
                        else
                        {
                            if (Logger.IsWarnEnabled)
                            {
                                Logger.Warn("PingReply succeeded for packet " +
                                count + ". Roundtrip time is invalid: "
                                +reply.RoundtripTime);
                            }
                        }
                    }
                    else
                    {
                        if (Logger.IsDebugEnabled)
                        {
                            Logger.Debug("PingReply status is: " + 
                            reply.Status.ToString()+" for packet "
                            +count);
                        }
                    }
                    // The wait of pingInterval milliseconds follows every packet, including the
                    // last one, so a run takes at least pingCount × pingInterval ms.
                    Thread.Sleep(pingInterval);

                }
            }
            long pingrtt = 0;
            // Every average divides by the number of packets sent, not by replies received. For
            // example, with 4 sent and replies of 10 ms and 30 ms, the result is 40/4 = 10. A
            // pingCount of 0 throws DivideByZeroException, which Execute turns into a "201 "
            // error.
            pingrtt = reply_sumRTT / pingCount;
            dto.setSingleOutputValue("PINGRTT", System.Convert.ToString(pingrtt));

            long pingplp = 0;
            // This is an integer percentage. For example, 4 sent and 3 answered gives (1×100)/4 =
            // 25, and 3 sent with 1 answered gives 200/3 = 66.
            pingplp = ((pingCount - reply_count) * 100) / pingCount;
            dto.setSingleOutputValue("PINGPLP", System.Convert.ToString(pingplp));

            int pingttl = 0;
            // Replies whose Options is null add nothing to the sum but still count in the divisor.
            pingttl = reply_sumTtl / pingCount;
            dto.setSingleOutputValue("PINGTTL", System.Convert.ToString(pingttl));

            return dto;
        }

        /// <summary>
        /// Sets only the DNS-resolution detail key, PING_DNSR. The other three key slots are empty
        /// and prefix is ignored.
        /// </summary>
        protected TcpDto BuildScandDetailKeys(TcpDto dto,string prefix)
        {
            dto.setKeys("", "", "", "PING_DNSR");
            return dto;
        }

        /// <summary>
        /// Checks the six required parameters in a fixed order and reports only the first one that
        /// is missing or empty. If target URI and interval are both absent, only the target URI is
        /// named.
        /// </summary>
        protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
        {
            String targetUri = (String)additionalParam[Keys.TARGET_URI];
            String timeoutVal = (String)additionalParam[Keys.TIMEOUT_VAL];
            String pingInt = (String)additionalParam[Keys.INTERVAL];
            String pingCount = (String)additionalParam[Keys.PACKET_NUMBER];
            String pingSize = (String)additionalParam[Keys.PACKET_SIZE];
            String pingTtl = (String)additionalParam[Keys.DEFAULT_TTL];
            StringBuilder missingParamException = new StringBuilder(ErrorCode.INVALID_PARAM);

            bool flag = false;

            if (string.IsNullOrEmpty(targetUri))
            {
                missingParamException.Append(Keys.TARGET_URI);
                flag = true;
            }
            else if (string.IsNullOrEmpty(timeoutVal))
            {
                missingParamException.Append(Keys.TIMEOUT_VAL);
                flag = true;
            }
            else if (string.IsNullOrEmpty(pingInt))
            {
                missingParamException.Append(Keys.INTERVAL);
                flag = true;
            }
            else if (string.IsNullOrEmpty(pingCount))
            {
                missingParamException.Append(Keys.PACKET_NUMBER);
                flag = true;
            }
            else if (string.IsNullOrEmpty(pingSize))
            {
                missingParamException.Append(Keys.PACKET_SIZE);
                flag = true;
            }
            else if (string.IsNullOrEmpty(pingTtl))
            {
                missingParamException.Append(Keys.DEFAULT_TTL);
                flag = true;
            }

            if (flag == true)
            {
                // errorString receives ErrorCode.INVALID_PARAM followed by the key name. The task
                // id is appended afterwards, so it appears only in the log line.
                dto.errorString = missingParamException.ToString();
                missingParamException.Append(" TaskID= " + dto.taskId_str);

                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(missingParamException.ToString());
                }
            }
            else
            {
                // errorString is cleared explicitly, so a successful check overrides any earlier
                // value. int.Parse throws on a non-numeric timeout, and Execute reports that as a
                // "201 " error.
                dto.errorString = null;
                dto.targetUri = targetUri;
                dto.timoutValue = int.Parse(timeoutVal);
            }
            return dto;

        }
    }
}
