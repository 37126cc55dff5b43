using System;
using System.Net.Sockets;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using dradaria.agent.framework.serverproxy;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;

namespace dradaria.agent.module.tcp
{
	/// <summary>
	/// Static helpers shared by the TCP modules: connect and optionally exchange text, resolve DNS,
	/// validate replies, build the server response, and rebuild redirect addresses for web checks.
	/// </summary>
	public class TCPHelper
    {
		/// <summary>
		/// Helper class to Send TCP request and get response. 
		/// This default implemenation does just connect. It 
		/// can be overridden to send specific request and receive response
		/// </summary>
		/// <param name="dto"></param>
		/// <returns></returns>
		public static TcpDto ConnectToService(TcpDto dto)
		{
			NetworkStream tcpStrm = null;
			TcpClient tcpClient = null;
			// Only one Read of up to 4096 bytes is made, so a reply longer than this, or split
			// across packets, is checked on its first chunk only.
			int buffsize = 4096;
            // Reused as the byte count of the single Read; the initial 500 is never reported and
            // only stands until a read happens.
            int serverResponseCode = 500;
			try
			{
				// create a client to contact the server
                string targetUri = dto.targetUri;                
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Preparing to scan service on: " + targetUri);
                }

				tcpClient = new TcpClient();
				// The timeout is given in seconds and the socket wants milliseconds, e.g. the
				// default 2 becomes 2000. It bounds send and receive but not Connect.
				tcpClient.ReceiveTimeout = dto.timoutValue*1000;
				tcpClient.SendTimeout = dto.timoutValue*1000;
				// The scan time is taken before DNS lookup and connect, so it marks when the
				// attempt began.
				dto.scanTime = Utility.GetCurrentTimeString();
				// ResolveDns catches its own failures and only sets the DNS result to "0"; Connect
				// below then fails with its own exception if the name really cannot be resolved.
				dto = ResolveDns(dto);
				// The timer starts after DNS resolution, so the response time covers connect,
				// send, read and quit only.
				DateTime dStart = DateTime.Now;

				// connect to the server
				tcpClient.Connect(dto.targetUri, dto.port);

				// obtain the stream to communicate
				tcpStrm = tcpClient.GetStream();

				// An empty or null send message means a plain connect check with nothing written.
				string dialogText = dto.sendMsg;

				// send request to the server
				// will send the request only if it is non-empty
				if (!string.IsNullOrEmpty(dialogText))
				{					
					 if (Logger.IsDebugEnabled)
					{
						Logger.Debug("Sending TCP message " + dialogText + " to " + targetUri);
					}
					
					// The message is sent as ASCII, so any non-ASCII character is replaced before
					// sending.
					byte[] inBuffer = Encoding.ASCII.GetBytes(dialogText);
					tcpStrm.Write(inBuffer, 0, inBuffer.Length);
					if (Logger.IsDebugEnabled)
					{
						Logger.Debug("Successfully sent TCP message " + dialogText + " to " + targetUri);
					}
				}

				// A reply is read only when there is a validating string, so a plain connect check
				// never blocks on a server that waits for the client to speak.
				string srvResponse = dto.validatingString;
                string responseData = string.Empty;

                // Some time it is possible to recieve 200 code as response from server i.e. when string is not found.
			    // Chnages are done on Bug5521 to  read respose form the server.				
                if (!string.IsNullOrEmpty(srvResponse))
                {
                    Byte[] outBuffer = new Byte[buffsize];
                    // Read returns 0 when the server closes the connection, which gives an empty
                    // response string.
                    serverResponseCode = tcpStrm.Read(outBuffer, 0, outBuffer.Length);
                    responseData = Encoding.ASCII.GetString(outBuffer, 0, serverResponseCode);
                }

				// initialize the service is available response
				dto.setAvailability("1");
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Received: " + responseData);
                }
              
                if (!string.IsNullOrEmpty(srvResponse))
				{
                    // With a validating string, availability is reset to "0" so it turns "1" only
                    // if the text matches.
                    dto.setAvailability("0");
                    dto = testValidatingString(dto, srvResponse, responseData);
				}
                
				// The quit command is sent only when the service is deemed available; a failed
				// check just closes the socket.
				if ( dto.getAvailability().Equals("1"))
				{
					string quitStr = dto.getQuitCommand();
					// The quit command defaults to an empty string in TcpDto, so modules that
					// never set it send nothing here.
					if (quitStr.Length > 0)
					{
						Byte[] quit = Encoding.ASCII.GetBytes(quitStr);
						tcpStrm.Write(quit, 0, quit.Length);
					}					
				}

                // Elapsed time from the start mark to now; e.g. 12,340,000 ticks gives 1234 ms.
                TimeSpan dEnd = new TimeSpan(DateTime.Now.Ticks - dStart.Ticks);
                int  responseTimeMs = (int) dEnd.TotalMilliseconds;
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Response Time= " + responseTimeMs);
                }
                dto.setResponseTime(responseTimeMs.ToString());
			}
			catch (SocketException e)
			{
				// Connection failures are reported as unavailable with response time "0", not as
				// an error string, so the server still gets scan details.
				processSocketError(e, dto);
			}
			catch (IOException e)
			{
				// Stream Read and Write wrap socket failures such as a receive timeout in
				// IOException, so these are unwrapped and handled like a direct SocketException.
				if (e.InnerException != null && e.InnerException.GetType() == typeof (SocketException))
				{
					SocketException exception = (SocketException)e.InnerException;
					processSocketError(exception, dto);
				}
				else
				{
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(e, e);
                    }
					// Any other failure sets an error string with the "201 " prefix;
					// MakeServerResponse then sends no scan details at all.
					dto.errorString = "201 " + e.Message;
				}
			}
			catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(e, e);
                }
				dto.errorString = "201 " + e.Message;
			}
			finally
			{
				// The client is closed only when a stream was obtained, so a client whose Connect
				// threw is left to be collected rather than closed here.
				if(tcpStrm != null)
				{
					tcpStrm.Close();
					tcpClient.Close();
				}
			}
			return dto;
		}

		/// <summary>
		/// Check if the host is accessible and get the ip address.
		/// </summary>
		/// <param name="dto"></param>
		/// <returns>modified dto.</returns>
		public static TcpDto ResolveDns(TcpDto dto)
		{
		    try
			{
                // A literal address skips the lookup, so an IPv6 literal is accepted here even
                // though host names must resolve to IPv4.
                IPAddress ipAddress;
                if (IPAddress.TryParse(dto.targetUri, out ipAddress))
                {
                    Logger.Debug("ResolveDns: Skipping DNS Check as it is an IP.");
                    dto.setDnsResponseValue("1");
                    dto.DnsResolved = true;
                    dto.ipEntries = new IPAddress[] { ipAddress };
                    return dto;
                }
                
                UriHostNameType userType = Uri.CheckHostName(dto.targetUri);
				// CheckHostName returns Unknown for empty or malformed names, which are rejected
				// without a DNS query.
				if (userType != UriHostNameType.Unknown)
				{
					IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(dto.targetUri);
					if (hostEntry != null)
					{
					    var aList = new List<IPAddress>();
					    foreach (var addr in hostEntry.AddressList)
					    {
					        // Only IPv4 addresses are kept. A host with only IPv6 records counts
					        // as unresolved.
					        if (addr.AddressFamily != AddressFamily.InterNetwork)
					        {
                                continue;
					        }
					        aList.Add(addr);
					    }
                        if (aList.Count == 0)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("TCPHelper::ResolveDns: No IPv4 address found");
                            }
                            // Thrown to reach the catch below, which records DNS failure as "0".
                            throw new Exception("TCPHelper::ResolveDns: No IPv4 address found");
                        }
						dto.setDnsResponseValue("1");
					    dto.DnsResolved = true;
                        dto.ipEntries = aList.ToArray();
					}
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("TCPHelper::ResolveDns: Device URI is valid.");
                    }
				}
				else
				{
					throw new Exception("TCPHelper::ResolveDns: Device hostname not found.");
				}
			}
			catch (Exception e)
			{
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(dto.targetUri, e);
                }
                dto.setDnsResponseValue("0");
			}
			return dto;
		}

		/// <summary>
		/// <param name="response">response</param>
		/// Process socket error, if any
		/// </summary>
		public static TcpDto processSocketError(SocketException e, TcpDto response)
		{
			SocketError sockErr = e.SocketErrorCode;
			string error = sockErr.ToString();
            
            if (Logger.IsWarnEnabled)
            {
                Logger.Warn("TCP service got socketException: "+e.Message);
            }

			if ( sockErr == SocketError.ConnectionRefused)
			{
				response.setAvailability("0");
				response.setResponseTime("0");
			}
			else
			{
				response.setAvailability("0");
				response.setResponseTime("0");
			}
			return response;
		}
		
		/// <summary>
		/// Sets availability from whether the reply matches. Generic TCP treats the validating
		/// string as a regular expression, falling back to a case-insensitive substring test when
		/// the pattern is invalid; other modules use a case-sensitive substring test.
		/// </summary>
		protected static TcpDto testValidatingString(TcpDto dto, string validatingString, string responseData)
        {
            if (responseData != null)
            {
                bool isFound = false;
                try
                {
                    if (dto.isGenericTcp())
                    {
                        try
                        {
                            // Regex.IsMatch throws ArgumentException for an invalid pattern, which
                            // is caught just below and sent to the plain text search.
                            isFound = Regex.IsMatch(responseData, validatingString);
                        }
                        catch (ArgumentException)
                        {
                            isFound = (responseData.IndexOf(validatingString, 0,
                            StringComparison.CurrentCultureIgnoreCase) >= 0);
                        }
                    }
                    else
                    {
                        // Contains is ordinal and case-sensitive, unlike the generic fallback
                        // above.
                        isFound = responseData.Contains(validatingString);
                    }

                    if (isFound)
                    {
                        dto.setAvailability("1");
                    }
                    else
                    {
                        dto.setAvailability("0");
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.Error(new StringBuilder(ErrorCode.RESPONSE_VALIDATE_STRING).Append(validatingString).ToString());
                        }
                    }
                }
                catch (ArgumentException aex)
                {
                    // Reached when the non-generic path throws, e.g. Contains with a null
                    // validating string; the error string then makes MakeServerResponse leave out
                    // all scan details.
                    dto.errorString = "201 " +
                               new StringBuilder(ErrorCode.RESPONSE_VALIDATE_STRING).Append(NLocalMsg.Get_Exception_String("AG_ERR_INV_022",
                                                                                                                            3)).Append(validatingString).ToString();
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(aex, aex);
                    }
                }
            }

            return dto;
        }

		/// <summary>
		/// Builds a one-element T_Data response. Scan details go in only when there is no error
		/// string, so an error reply carries the message and no measurements.
		/// </summary>
		public static DTOResponse MakeServerResponse(TcpDto dto)
		{	
			DTOResponse response = null;

			// Create data object
			T_Data data = new T_Data();

			// Set task ID
			data.TaskID = dto.taskId;
			// Set scan time
			data.LocalScanTime = dto.scanTime;

			data.ErrorMessage = dto.errorString;

			// BasicValidate sets errorString to null on success, and IsNullOrEmpty treats null and
			// "" alike.
			if (string.IsNullOrEmpty(dto.errorString))
			{
				Hashtable scanDetailMap = dto.scanDetailMap;
				// The array is sized from the key count, so every key fills exactly one slot in
				// enumeration order, which Hashtable does not fix.
				int totalNoOfScans = scanDetailMap.Count; // The number of keys available on table.

				T_Cooked[] dataCooked = new T_Cooked[totalNoOfScans];
				int tableRowsNum = 0;
				foreach (string scanDetail in scanDetailMap.Keys)
				{
					T_Cooked cooked = new T_Cooked();
					cooked.ScanDetail = scanDetail;
					// Values are stored as strings by the setters, so ToString returns them as
					// they are.
					cooked.CookedData = scanDetailMap[scanDetail].ToString();
					dataCooked[tableRowsNum++] = cooked;
				}

				//Insert T_Cooked data to T_Data
				data.Cooked = dataCooked;
			}

			// Create T_Data object
			T_Data[] dataResponse = new T_Data[]{data};

			// Construct response DTO object
			response = new DTOResponse(dataResponse);
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("*** Constructed response for task " + dto.taskId);
            }
            return response;
		}

        /// <summary>
        /// Checks whether the given url is a full-fledged url.
        /// </summary>
        /// <param name="url">url</param>
        /// <returns>true if url is a full-fledged url (e.g. http://foo.bar)</returns>
        public static bool isFullUrl(string url)
        {
            return Regex.IsMatch(url, @"^(https?://)([\w]+([-][\w]+)*)([.][\w]+([-][\w]+)*)+[.][\w]+(:[\d]+)?(/+([\w?][-.,'""/\\@+&%$#_=\w?]*)?)?$",
                RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Result of processWTSSearch; Undefined is never returned by the code shown.
        /// </summary>
        public enum ReturnValue
        {
            Undefined = 0,
            StringFound = 1,
            StringNotFound = 2,
            RedirectionRequired = 3
        }

        /// <summary>
        /// Process the response text according to the SearchTarget and other config settings.
        /// Used for scan detail definition for WTS.
        /// </summary>
        public static ReturnValue processWTSSearch(HttpWebResponse webResponse, TcpDto dto,string contentRegex, string scanDetail, ref string redirectedURL)
        {
            ReturnValue value = ReturnValue.StringNotFound;
            string availability = "0";
            StreamReader sr = null;
            try
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("processWTSSearch: start");
                }
                // The body is decoded as Windows-1252 whatever charset the server declares.
                Encoding enc = Encoding.GetEncoding(1252);
                sr = new StreamReader(webResponse.GetResponseStream(), enc);
                string headerResponse = string.Empty;

                WebHeaderCollection head = webResponse.Headers;
                for (int iLoop = 0; iLoop < head.Count; iLoop++)
                {
                    // Headers are joined as "Name: value " pairs into one string so the pattern
                    // can match any header.
                    headerResponse = headerResponse + head.Keys[iLoop] + ": " + head.Get(iLoop) + " ";
                }
                string strResponse = sr.ReadToEnd();
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("processWTSSearch: body content:{0}", strResponse);
                }

                // Check for page redirection
                if (strResponse.StartsWith(RefreshPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.Debug("processWTSSearch: detected redirect 'refresh' tag");
                    }
                    string remainingPart = strResponse.Substring(RefreshPrefix.Length);
                    if (!string.IsNullOrEmpty(remainingPart))
                    {
                        // The address runs up to the closing quote; with no quote, IndexOf returns
                        // -1 and Substring throws, which lands in the catch as an error.
                        redirectedURL = remainingPart.Substring(0, remainingPart.IndexOf('"'));
                        if (!string.IsNullOrEmpty(redirectedURL))
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("processWTSSearch: redirect 'refresh' tag: {0}", redirectedURL);
                            }
                            value = TCPHelper.ReturnValue.RedirectionRequired;
                            // This return skips the availability write at the end, so the scan
                            // detail is not set when a redirect is reported.
                            return value;
                        }
                    }
                }

                if (strResponse != null)
                {
                    bool doesContain;
                    try
                    {
                        doesContain = Regex.IsMatch(headerResponse, contentRegex) 
                            || Regex.IsMatch(strResponse, contentRegex);
                    }
                    catch (ArgumentException)
                    {
                        // An invalid pattern falls back to a case-insensitive plain text search in
                        // headers and body.
                        doesContain = headerResponse.IndexOf(contentRegex, 0, StringComparison.CurrentCultureIgnoreCase) >= 0
                            || strResponse.IndexOf(contentRegex, 0, StringComparison.CurrentCultureIgnoreCase) >= 0;
                    }

                    availability = doesContain ? "1" : "0";
                    value = doesContain ? TCPHelper.ReturnValue.StringFound : TCPHelper.ReturnValue.StringNotFound;                    
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.Debug("WTS service reg ex match = " + availability + " for " + contentRegex);
                    }
                }
            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                {
                    Logger.ErrorFormat("processWTSSearch: exception caught: {0}", e.Message);
                }
                dto.errorString = "201 " + e.Message;
                availability = "0";
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("processWTSSearch: end");
            }

            // Written on every path except a redirect, so it records "0" after an exception too.
            dto.setSingleOutputValue(scanDetail, availability);
            return value;
        }

        /// <summary>
        /// Matched case-insensitively at the very start of the body; it ends just before the target
        /// address.
        /// </summary>
        public static string RefreshPrefix = @"<meta http-equiv=""refresh"" content=""0;url=";

        public static string GetRoot(string pathSpec)
        {
            var root = string.Empty;

            if (!string.IsNullOrEmpty(pathSpec))
            {
                // was there at least one double-slash?
                int idx = pathSpec.IndexOf("//");
                if (idx > -1)
                {
                    int leftOver = pathSpec.IndexOf('/', idx + 2);
                    if (leftOver > -1)
                    {
                        root = pathSpec.Substring(0, leftOver + 1); // trailing '/' is included
                    }
                    else
                    {
                        root = pathSpec; // nothing left over - we assume it is the root
                    }
                }
            }

            return root;
        }

        /// <summary>
        /// returns true if the path is a relative path to something; false otherwise.
        /// This attempts to apply a policy of 'more slashes the merrier' versus
        /// presumed imprecision of the 'http://' prefix.
        /// </summary>
        /// <param name="pathSpec"></param>
        /// <returns></returns>
        public static bool IsPath(string pathSpec)
        {
            bool isPath = false;

            if (!string.IsNullOrEmpty(pathSpec))
            {
                bool firstSlash = false;
                bool beginning = true;
                int slashes = 0;

                foreach (char chr in pathSpec)
                {
                    if (chr == '/')
                    {
                        ++slashes;
                        if (beginning)
                        {
                            firstSlash = true;
                        }
                    }

                    beginning = false;
                }

                if (slashes == 1)
                {
                    // special case: we started with this - a relative path
                    if (firstSlash)
                    {
                        slashes = 0;
                    }
                }

                isPath = (slashes > 0);
                // if we try to check for (more than 1), notice the effect on
                // client.server requests: e.g. http://foo.bar/blah/blah/blah
                // will just come out to be "/blah/blah/blah"... and thus
                // we would try to just chop that mess off - and so we check for > 0
                // which means it was maybe http://foo.bar/blah is a path...
                // which is exactly (2) slashes.
            }
            return isPath;
        }

        /// <summary>
        /// This returns the "everything up to, but not including, the last '/'", excluding the
        /// "root" part (e.g. http://foo.bar)
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetParent(string path)
        {
            // With no root (no "//"), the input is returned unchanged.
            string parent = path;

            if (!string.IsNullOrEmpty(path))
            {
                string root = GetRoot(path);

                // verify that the passed-in (presumed) path is valid

                if (!string.IsNullOrEmpty(root))
                {
                    // find the last slash in the path

                    int idx = path.LastIndexOf("/");

                    // special case:

                    // e.g: root = http://foo.bar/; and path = http://foo.bar/blah <-- idx == 16/len = 17
                    // where the only slash is at the end of the root.

                    if (idx <= root.Length)
                    {
                        // The last slash is at or before the end of the root, so the parent is the
                        // root itself, trimmed of its trailing slash just below.
                        parent = root;

                    }
                    else
                    {
                        // otherwise pull everything to-and-excluding the last slash
                        parent = path.Substring(0, idx);
                    }

                    // final cleanup: remove slash on end (if there)

                    if (parent.EndsWith("/"))
                    {
                        parent = parent.TrimEnd('/');
                    }
                }

            }
            return parent;
        }

        /// <summary>
        /// This handles the case where the 'redirectLocation' is 'relative' to the 'responseUrl';
        /// it uses 'GetParent' to get the 'path' upon which to build 'redirectLocation'.
        /// </summary>
        /// <param name="originalLocation"></param>
        /// <param name="newLocation"></param>
        /// <returns></returns>
        public static string HandleHTTPRedirect(string originalLocation, string newLocation)
        {
            string result = newLocation;

            // remove any leading whitespace  :)
            newLocation = newLocation.Trim();

            if (newLocation.StartsWith("../"))
            {
                // we need to go -back- one directory for 'originalLocation'
                string parent = originalLocation.Substring(0, originalLocation.LastIndexOf('/'));
                parent = parent.Substring(0, parent.LastIndexOf('/'));  // last directory markers: ../) - 'go back one am I'

                // now the 'base' is whatever exists on the opposite side of the '../'
                string leftOver = newLocation.Substring(newLocation.IndexOf('/'));  //already including '/'

                result = parent + leftOver;
            }
            else if (newLocation.StartsWith("./"))
            {
                // use original location, but exclude the '.'
                string parent = originalLocation.Substring(0, originalLocation.LastIndexOf('/'));

                // now the 'base' is whatever exists on the opposite side of the './'
                string leftOver = newLocation.Substring(newLocation.IndexOf('/'));  //already including '/'

                result = parent + leftOver;
            }
            else if (!newLocation.StartsWith("http:", StringComparison.OrdinalIgnoreCase) &&
                     !newLocation.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {

                // attempt to determine whether the new location is, by definition, a path
                bool isPath = IsPath(newLocation);

                // Test to determine if the location referenced is a file
                if (!isPath)
                {
                    // <redirected url="directory0/whatever.jsp?blah=fu" ... >

                    // handle certain edge cases: the given '.'
                    string parenthalfullPath = GetParent(originalLocation);

                    // A slash is added unless the target already has one, since GetParent removes
                    // trailing slashes.
                    if (!newLocation.StartsWith("/"))
                    {
                        parenthalfullPath += "/";
                    }

                    result = parenthalfullPath + newLocation;
                }
                else
                {
                    // Test to determine if the location referenced is an absolute path
                    // <redirected url="/things/foo.jsp?param1=foo&param2=bar" ... > => lop-off leading slash

                    if (newLocation.IndexOf('/') == 0)
                    {
                        // The leading slash is dropped so the first path part can be found in the
                        // original address and the root can be joined on directly.
                        newLocation = newLocation.Substring(newLocation.IndexOf('/') + 1);
                    }

                    // attempt to 'shave-off' the '?'...

                    int idx = originalLocation.IndexOf('?');
                    if (idx > -1)
                    {
                        // The query is dropped so a match cannot come from parameters.
                        originalLocation = originalLocation.Substring(0, idx);
                    }

                    // get the root of the url
                    string root = GetRoot(originalLocation);
                    // remove the root off the original location: leaving us with: '/scripting/blaw.html'
                    string remainder = originalLocation.Substring(root.Length);

                    // get the first path component of the target path
                    // this is what we will use to try to massage together the new path.
                    string firstPathPart = newLocation.Substring(0, newLocation.IndexOf('/'));

                    // see if the remainder has the path part embedded within it
                    int intIdx = remainder.IndexOf(firstPathPart);

                    // test for existence of (first) path part
                    if (intIdx > -1)
                    {
                        // We now cut the original response location in half at the first element that
                        // matched part of the new path.  The 'intIdx' is the index relative to 'remainder' in the
                        // first pass.  We add to the 'intIdx' the root which is lopped off, and finally the
                        // path part we're going to match over.  So:

                        // http://foo.bar/scripting/xx/blah.jsp (original)
                        // /scripting/red/dead/redemption.jsp                                                   <= remainder
                        // root = http://foo.bar/; remainder = scripting/red/dead/redemption.jsp;
                        // first part of new path = 'scripting'; intIdx = 0.
                        // Substring(0, 16 = Length(http://foo.bar/) + intIdx) ... substring('http://foo.bar/' + '/scripting')
                        // and so we then display that at the beginning; finishing it off by adding after the
                        // root of the 'original' location: 'newLocation' - the first element of which is known to be 'scripting'.
                        result = originalLocation.Substring(0, root.Length + intIdx) + newLocation;
                    }
                    else
                    {
                        // this is the posit that we couldn't match the path... but it was a path
                        // e.g: http://foo.bar/scripting/whatever.html; no /normal/whatever.html <- new location
                        // we then 'really' take the entire root... substituting it for the new path.

                        string fullProbablePath = GetRoot(originalLocation);

                        // GetRoot is empty when the original has no "//", and result then stays
                        // the untrimmed target.
                        if (!string.IsNullOrEmpty(fullProbablePath))
                        {
                            if (!fullProbablePath.EndsWith("/"))
                            {
                                fullProbablePath += "/";
                            }

                            result = fullProbablePath + newLocation;
                        }
                    } // else ! firstPathPart
                } // else !isPath
            }
            return result;
        }

        private static dradaria.agent.framework.AgentLog Logger = new dradaria.agent.framework.AgentLog(log4net.LogManager.GetLogger(typeof(TCPHelper)));
    }
}
