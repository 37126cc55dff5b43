/*
 * Measures how a SIP endpoint answers an OPTIONS request over UDP and prints the outcome as a
 * telbeto block with a status-code channel and a response-time channel. run builds each request,
 * performQuery sends it and polls for a single reply datagram while timing it, and getStatus pulls
 * the three-digit code from the status line. getAuthString turns a 401 or 407 digest challenge
 * into an Authorization or Proxy-Authorization header for the next attempt. All requests of one
 * run share the Call-ID in guid and the connected udpClient, while CSeq, branch, rinstance and
 * From tag change per attempt. Duration is overwritten by each query, so the printed time belongs
 * to the last request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SipOptionsPingSensor
{
    class SipPinger
    {

        private string Host { get; set; }
        private string Username { get; set; }
        private string Password { get; set; }
        private int Port { get; set; }
        private int Timeout { get; set; }
        private int Retrys { get; set; }
        /// <summary>
        /// A dash-free GUID used as the Call-ID of every request from this instance, so an
        /// authenticated retry belongs to the same call as its challenge.
        /// </summary>
        private string guid;

        public TimeSpan Duration { get; private set; }

        /// <summary>
        /// Created in run and used by performQuery, so it must exist before any query is made.
        /// </summary>
        UdpClient udpClient;

        public SipPinger(string host, int port, int timeout, int retrys, string username, string password)
        {
            Host = host;
            Port = port;
            // Stored in milliseconds, the unit performQuery compares against; for example, 30
            // becomes 30000.
            Timeout = timeout * 1000;
            Password = password;
            Username = username;
            Retrys = retrys;
            
            guid = Guid.NewGuid().ToString().Replace("-", "");
        }

        public void run()
        {
            try
            {
                // This constructor resolves the host and sets the default remote endpoint, so Send
                // needs no address; the bound local endpoint then fills the Via header.
                udpClient = new UdpClient(Host, Port);
                string local_IP = ((IPEndPoint)udpClient.Client.LocalEndPoint).Address.ToString();
                int local_port = ((IPEndPoint)udpClient.Client.LocalEndPoint).Port;
                
                string lastResponse = null;
                string lastCommand = null;
                
                string lastErrorText = string.Empty;
                
                int lastStatus = 0;
                int xstatus = 0;
                int cseq = 0;

                // cseq is incremented inside the test, so it also serves as the CSeq number. With
                // Retrys 0, the checks 0<=1 and 1<=1 give requests with CSeq 1 and 2, and then
                // 2<=1 ends the loop, so there are at most Retrys+2 requests.
                while (lastStatus != 200 && cseq++ <= Retrys+1)
                {
                    string rInstance = Guid.NewGuid().ToString();
                    string requestUri = string.Format("sip:{0}@{1}:{2};rinstance={3}", Username, Host, Port, rInstance);
                    string temp_auth_string = "";
                    // Only a previous 401 or 407 adds credentials; after other statuses the
                    // request is resent without an auth header.
                    if (!string.IsNullOrEmpty(lastCommand))
                    {
                        string methode = lastCommand.Substring(0, lastCommand.IndexOf(' '));

                        switch (lastStatus)
                        {
                            case 401:
                            case 407:
                                // The challenge is answered from the previous request's method and
                                // the new request's URI.
                                temp_auth_string = getAuthString(lastResponse, requestUri, methode);
                                break;
                        }
                    }
                    string fromTag = Guid.NewGuid().ToString();
                    // temp_auth_string is either empty or one complete header line ending in CRLF,
                    // and the blank line after Content-Length ends the message.
                    lastCommand = "OPTIONS " + requestUri + " SIP/2.0\r\n"
                        + string.Format("Via: SIP/2.0/UDP {0}:{1};branch={2};rport\r\n", local_IP, local_port, Guid.NewGuid())
                        + string.Format("Max-Forwards: 70\r\n")
                        + string.Format("To: \"{0}\"<sip:{0}@{1};rinstance={2}>\r\n", Username, Host, rInstance)
                        + string.Format("From: \"{0}\"<sip:{0}@{1}>;tag={2}\r\n", Username, Host, fromTag)
                        + string.Format("Call-ID: {0}\r\n", guid)
                        + string.Format("CSeq: {0} OPTIONS\r\n", cseq)
                        + string.Format("User-Agent: TELBETO Network Monitor\r\n")
                        + temp_auth_string
                        + string.Format("Content-Length: 0\r\n\r\n");

                    lastResponse = performQuery(lastCommand);
                    // An empty or unparsable reply comes back as 999.
                    lastStatus = getStatus(lastResponse);

                    if (lastStatus == 200)
                    {
                        //ok :-)
                        xstatus = lastStatus;
                        break;
                    }
                    else if (lastStatus == 999)
                    {
                        //Timeoutstatus from own device
                        xstatus = 408;
                        // 999 means no usable reply arrived within Timeout, and it is reported as
                        // 408.
                        break;
                    }
                    else
                    {
                        //StatusChange from 401 to an error.
                        if ((lastStatus != 401 && lastStatus != 407) || xstatus == 0)
                        {
                            //Change from auth return to an error-return
                            xstatus = lastStatus;
                            // A 401 or 407 only sets xstatus when nothing has been recorded yet,
                            // so a challenge never replaces an earlier error, while any other
                            // error replaces what was there. The reason phrase starts 5 past the
                            // first space: in "SIP/2.0 403 Forbidden" the space is at 7, so the
                            // text starts at 12 with "Forbidden".
                            lastErrorText = lastResponse.Substring(lastResponse.IndexOf(' ') + 5);
                            // Cut at the first CR, which ends the status line.
                            lastErrorText = lastErrorText.Substring(0, lastErrorText.IndexOf('\r'));
                        }
                    }

                    // Half-second pause before the next attempt; the success and timeout paths
                    // leave the loop before reaching it.
                    Thread.Sleep(500);
                }

                udpClient.Close();

                // The response time is written with the en-US number format, so the decimal
                // separator is a point (for example 12.5) whatever the machine's culture.
                Console.WriteLine("<telbeto>\r\n" +
                    "<result>\r\n" +
                    "<channel>Response Code</channel>\r\n" +
                    "<Unit>Custom</Unit>\r\n" +
                    "<ValueLookup>telbeto.standardlookups.sip.statuscode</ValueLookup>\r\n" +
                    string.Format("<value>{0}</value>\r\n", xstatus) +
                    "</result>\r\n" +
                    "<result>\r\n" +
                    "<channel>Response Time</channel>\r\n" +
                    "<Unit>TimeResponse</Unit>\r\n" +
                    "<Float>1</Float>\r\n" +
                    "<DecimalMode>auto</DecimalMode>\r\n" +
                    string.Format("<value>{0}</value>\r\n", Duration.TotalMilliseconds.ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat)) +
                    "</result>\r\n" +
                    (lastErrorText != string.Empty ? string.Format("<text>{0}</text>\r\n", lastErrorText) : string.Empty) +
                    "</telbeto>");
            }
            catch (SocketException)
            {
                // A SocketException from resolving, sending or receiving is reported as error 1
                // naming the target.
                Console.WriteLine("<telbeto>\r\n" +
                    "<error>1</error>\r\n" +
                    string.Format("<text>No Device found at {0}:{1}</text>\r\n", Host, Port) +
                    "</telbeto>");
            }
            catch (Exception e)
            {
                // Any other exception, such as getAuthString rejecting a reply that has no
                // challenge header, is reported as error 2 with the full exception text.
                Console.WriteLine("<telbeto>\r\n" +
                    "<error>2</error>\r\n" +
                    string.Format("<text>Unknown Exeption {0}</text>\r\n", e.ToString()) +
                    "</telbeto>");
            }
        }

        private string performQuery(string command)
        {
            Byte[] lastLastResponse = new Byte[4096];

            // Any/0 is only a placeholder that Receive overwrites with the sender's endpoint.
            IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
            lastLastResponse = Encoding.ASCII.GetBytes(command);

            bool hasData = true;
            
            // Timing starts just before Send, so Duration covers the round trip plus the polling
            // delay.
            DateTime startTime = DateTime.Now;
            
            udpClient.Send(lastLastResponse, lastLastResponse.Length);
            // Available is polled every 10 ms instead of calling a blocking Receive, so Timeout
            // bounds the wait; Timeout 30000 allows roughly 3000 polls.
            while (udpClient.Available == 0)
            {
                Thread.Sleep(10);
                if ((DateTime.Now - startTime).TotalMilliseconds >= Timeout)
                {
                    hasData = false;
                    break;
                }
            }
            if (hasData)
            {
                // Reads exactly one datagram, the first reply to arrive.
                lastLastResponse = udpClient.Receive(ref RemoteIpEndPoint);
                var endTime = DateTime.Now;
                Duration = endTime - startTime;
                
                return Encoding.ASCII.GetString(lastLastResponse, 0, lastLastResponse.Length);
            }
            else
            {
                var endTime = DateTime.Now;
                
                Duration = endTime - startTime;
                // An empty string signals a timeout, which getStatus maps to 999.
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds one digest credential header line from the challenge in response, for the given
        /// method and for the URI of the request it will be attached to.
        /// </summary>
        private string getAuthString(string response, string URI, string method)
        {
            if (!response.Contains("Authenticate"))
                throw new Exception("this is not an authrequest!");
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // Maps each challenge header name to the header that answers it.
            dict.Add("WWW-Authenticate", "Authorization");
            dict.Add("Proxy-Authenticate", "Proxy-Authorization");

            string realm = "";
            string nonce = "";
            string opaque = "";
            string qop = "";

            string key = "";
            foreach (string line in response.Split('\n'))
            {
                if (line.Contains("Authenticate"))
                {
                    // key is the header name before the first colon; when there are several
                    // challenge lines, the last one decides key and overwrites any parameters it
                    // repeats.
                    key = line.Substring(0, line.IndexOf(':'));
                    foreach (string paras in line.Split(','))
                    {
                        string lowpara = paras.ToLower();
                        // Parts are matched by case-insensitive substring in the order realm,
                        // nonce, opaque, qop, so the first match decides how a part is read.
                        if (lowpara.Contains("realm"))
                        {
                            // For a part like realm="abc", +2 skips '=' and the opening quote,
                            // Trim drops a trailing CR, and the last character, the closing quote,
                            // is then removed, leaving abc.
                            realm = paras.Substring(paras.IndexOf('=') + 2).Trim();
                            realm = realm.Substring(0, realm.Length - 1);
                        }
                        else if (lowpara.Contains("nonce"))
                        {
                            nonce = paras.Substring(paras.IndexOf('=') + 2).Trim();
                            nonce = nonce.Substring(0, nonce.Length - 1);
                        }
                        else if (lowpara.Contains("opaque"))
                        {
                            opaque = paras.Substring(paras.IndexOf('=') + 2).Trim();
                            opaque = opaque.Substring(0, opaque.Length - 1);
                        }
                        else if (lowpara.Contains("qop"))
                        {
                            // Any qop offer is answered as auth, whatever options it lists.
                            qop = "auth";
                        }
                    }
                }
            }
            // HA1 comes from username, realm and password and HA2 from method and URI; without qop
            // the response is MD5(HA1:nonce:HA2).
            string hash1 = MD5Util.getMd5Hash(string.Format("{0}:{1}:{2}", Username, realm, Password));
            string hash2 = MD5Util.getMd5Hash(string.Format("{0}:{1}", method, URI));
            string hash3 = MD5Util.getMd5Hash(string.Format("{0}:{1}:{2}", hash1, nonce, hash2));
            string qopParams = "";
            if (qop != "")
            {
                // With qop=auth: MD5(HA1:nonce:nc:cnonce:qop:HA2).
                string cnonce = Guid.NewGuid().ToString().Replace("-", "");
                // The nonce count stays 00000001 because each challenge is answered once, with a
                // fresh cnonce.
                hash3 = MD5Util.getMd5Hash(string.Format("{0}:{1}:00000001:{2}:auth:{3}", hash1, nonce, cnonce, hash2));
                qopParams = string.Format(",qop=auth,nc=00000001,cnonce=\"{0}\"", cnonce);
            }
            // opaque is always sent, empty if the challenge had none, and the CRLF-terminated line
            // goes into the request just before Content-Length.
            return string.Format("{0}: Digest username=\"{1}\",realm=\"{2}\",nonce=\"{3}\",uri=\"{4}\",response=\"{5}\",algorithm=MD5,opaque=\"{6}\"{7}\r\n",
                dict[key], Username, realm, nonce, URI, hash3, opaque, qopParams);
        }
        private int getStatus(string response)
        {
            if (String.IsNullOrEmpty(response))
                return 999;
            try
            {
                // In "SIP/2.0 200 OK" the first space is at 7, so the three characters from 8 give
                // 200; a reply that is too short or not numeric there becomes 999.
                return int.Parse(response.Substring(response.IndexOf(' ') + 1, 3));
            }
            catch (Exception)
            {
                return 999;
            }
        }
    }
}
