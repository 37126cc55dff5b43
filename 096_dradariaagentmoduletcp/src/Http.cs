/*
 * Checks a web service over HTTP and reports availability, status code, login result, content
 * match and redirect target. Execute reads the expected status codes, URL and credentials,
 * resolves the host with its own ResolveDns, and builds the first URL with GenerateFullURL. It
 * then sends requests in a loop, following Location redirects by hand and carrying cookies
 * forward. The last status code is matched against the normal and warning lists, and an optional
 * content regex check can send the loop round again to a new URL. Every HttpWebResponse received
 * is collected and closed in the finally block.
 */
using System;
using System.Collections;
using System.Text;
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using System.Net;
using System.Collections.Generic;
using System.IO;

namespace dradaria.agent.module.tcp
{
    /// <summary>
    /// Agent module for the HTTP check; each Execute call keeps its own cookies, responses and
    /// redirect state in local variables.
    /// </summary>
    public class Http : NBaseModule
    {
        /// <summary>
        /// These strings are used both as availability values and as the values of the single
        /// output fields.
        /// </summary>
        private static string FAILED = "0";
        private static string NORMAL = "1";
        private static string WARNING = "2";

        public Http()
        {
            this.moduleName = "TCPModule.dll";
        }

        /// <summary>
        /// The outer do loop repeats only when the content check asks for a redirect. The inner
        /// while loop follows Location headers while the service point has connections to spare,
        /// and the status and content checks then run on the last response received.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            TcpDto tcpDto = null;
            String scanTime = Utility.GetCurrentTimeString();
            string taskId = "0";
            string normalResponseCode;
            string warningResponseCode;
            string uri;
            string userName = string.Empty;
            string password = string.Empty;
            string authType = string.Empty;
            string redirectUri = string.Empty;
            bool bRetry = false;
            // httpResponse always holds the latest response, and every response also goes into
            // httpWebResponses so that the finally block can close all of them.
            HttpWebResponse httpResponse = null;
            // Cookies set by responses along a redirect chain are collected here and sent with the
            // next request.
            CookieContainer cookieContainer = new CookieContainer();
            List<HttpWebResponse> httpWebResponses = new List<HttpWebResponse>();
            try
            {
                Hashtable htTaskParameters = taskParameter.getTaskParameter();
                taskId = htTaskParameters[Keys.TASK_ID].ToString();
                tcpDto = new TcpDto(taskId);
                if (Logger.IsDebugEnabled) Logger.Debug("Preparing to scan HTTP task: " + taskId);

                tcpDto.scanTime = scanTime;

                // The normal and warning code lists are read before validation;
                // ValidateAdditonalInput later stops the scan if either is empty.
                normalResponseCode = (string)htTaskParameters[Keys.NORMAL_RESPONSECODE];
                warningResponseCode = (string)htTaskParameters[Keys.WARNING_RESPONSECODE];
                uri = (string)htTaskParameters[Keys.HTTP_URL];
                if (htTaskParameters.ContainsKey(Keys.HTTP_USERNAME))
                    userName = (string)htTaskParameters[Keys.HTTP_USERNAME];
                if (htTaskParameters.ContainsKey(Keys.HTTP_PASSWORD))
                {
                    String pwd = (string)htTaskParameters[Keys.HTTP_PASSWORD];
                    // The password is expected in Base64 of UTF-8 text; if decoding fails, spaces
                    // are replaced with '+' and decoding is tried again.
                    try
                    {
                        password = Utility.Base64DecodeUTF8(pwd);
                    }
                    catch (FormatException)
                    {
                        pwd = pwd.Replace(' ', '+');
                        try
                        {
                            password = Utility.Base64DecodeUTF8(pwd);
                        }
                        catch
                        {
                            if (Logger.IsDebugEnabled) Logger.Debug("Unable to decode base64 password! The plain text is selected (http).");
                            // If both decodes fail, the text used is the version with spaces
                            // already replaced, not the string as it was received.
                            password = pwd;
                        }
                    }
                }
                if (htTaskParameters.ContainsKey(Keys.HTTP_AUTHTYPE))
                {
                    authType = (string)htTaskParameters[Keys.HTTP_AUTHTYPE]; //since DMS 9.6
                    // The auth type is trimmed because it is passed as a scheme name to
                    // CredentialCache.Add.
                    authType = authType.Trim();
                }

                //basic validation
                tcpDto = BuildScandDetailKeys(tcpDto, String.Empty);
                if (tcpDto.BasicValidate(htTaskParameters))
                {
                    tcpDto = ValidateAdditonalInput(htTaskParameters, tcpDto);
                    if (tcpDto.errorString == null)
                    {
                        //resolve uri - deals with the situation where mulitple addresses are avaiable (i.e. no ip stated), but the uri
                        // is not available on any of them.
                        tcpDto = ResolveDns(tcpDto, uri);

                        // If DNS did not resolve, no request is sent and every output is set to
                        // failed in the else branch further down.
                        if (tcpDto.DnsResolved == true)
                        {
                            //service extras
                            Uri parseUri;

                            //sort uri
                            string fullURI = tcpDto.targetUri;

                            //need to complete the URL string to append http:// for IP's
                            if (!String.IsNullOrEmpty(uri))
                            {
                                fullURI = GenerateFullURL(fullURI, uri, tcpDto);
                            }
                            else
                            {
                                fullURI = ("http://" + fullURI + ":" + tcpDto.port);
                            }

                            do // there may be a number of pages to redirect to so we need to loop through them until we find one we can open.
                            {
                                string statusCode = null;
                                string statusDesc = null;
                                // bRetry is reset on each pass, so the loop ends unless the
                                // content check below asks for a redirect.
                                bRetry = false;

                                if (Logger.IsDebugEnabled) Logger.DebugFormat("Sending HTTP Request to:{0}", fullURI);
                                while (true)
                                {
                                    // A new request is built on every pass because the URL,
                                    // credentials and cookies can change after each redirect.
                                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(fullURI);

                                    httpRequest.Accept = "*/*";
                                    if (!String.IsNullOrEmpty(userName))
                                    {
                                        if ((authType == null) || string.IsNullOrEmpty(authType))
                                        {
                                            if (Logger.IsErrorEnabled) Logger.Error("Parameter http_authentication_type is empty, but username is not, set it to Basic by default");
                                            authType = "Basic"; // by default
                                        }

                                        string domain = string.Empty;
                                        string user = userName;
                                        if (userName.Contains("\\"))
                                        {
                                            domain = userName.Substring(0, userName.IndexOf('\\'));
                                            user = userName.Substring(userName.IndexOf('\\') + 1);
                                        }

                                        // The credential is registered for the current URL and
                                        // auth type, so each redirect target gets its own cache
                                        // entry.
                                        CredentialCache myCredentialCache = new CredentialCache();
                                        if (!string.IsNullOrEmpty(domain))
                                        {
                                            Logger.DebugFormat("http: adding userName:{0}, pw, domain:{1} to creds", userName, domain);
                                            myCredentialCache.Add(new Uri(fullURI), authType, new NetworkCredential(user, password, domain));
                                        }
                                        else
                                        {
                                            Logger.DebugFormat("http: adding userName:{0}, pw", userName);
                                            myCredentialCache.Add(new Uri(fullURI), authType, new NetworkCredential(user, password));
                                        }

                                        httpRequest.Credentials = myCredentialCache;
                                    }
                                    // timoutValue is in seconds, so a value of 10 gives a 10000 ms
                                    // request timeout.
                                    httpRequest.Timeout = tcpDto.timoutValue * 1000;
                                    httpRequest.UserAgent = "Branovik Software Probe";
                                    // Automatic redirects are off so that each Location can be
                                    // inspected, logged, checked for https and counted against the
                                    // connection limit.
                                    httpRequest.AllowAutoRedirect = false;

                                    if (cookieContainer.Count > 0)
                                        httpRequest.CookieContainer = cookieContainer;
                                    DateTime startTime = DateTime.Now;
                                    try
                                    {
                                        // A container is always attached, even an empty one, so
                                        // that the response's Cookies collection is filled and can
                                        // be copied forward on redirect.
                                        if (httpRequest.CookieContainer == null) httpRequest.CookieContainer = new CookieContainer();

                                        // GetResponse throws WebException for error statuses such
                                        // as 401 or 500, so those responses are handled in the
                                        // catch below.
                                        httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                                        if (httpResponse != null)
                                        {
                                            httpWebResponses.Add(httpResponse);
                                        }

                                        // When a Location header is present, the request is sent
                                        // again to the new address instead of timing this
                                        // response.
                                        if (httpResponse.Headers["Location"] != null)
                                        {
                                            redirectUri = httpResponse.Headers["Location"].ToString();
                                            if (Logger.IsDebugEnabled)
                                            {
                                                Logger.DebugFormat("New Location {0}, current connection: {1}", redirectUri, httpRequest.ServicePoint.CurrentConnections);
                                                if (httpRequest.ServicePoint.CurrentConnections >= httpRequest.ServicePoint.ConnectionLimit)
                                                {
                                                    Logger.DebugFormat("Max number of connection ({0}) has been reached in redirection loop, the loop is interrupted the status code of the last connection is submitted to DMS", httpRequest.ServicePoint.CurrentConnections);
                                                }
                                            }
                                            try
                                            {
                                                // update the redirectUri if relative uri...
                                                redirectUri = TCPHelper.HandleHTTPRedirect(fullURI, redirectUri);
                                                // TCPHelper.HandleHTTPRedirect has just turned a
                                                // relative Location into an address based on the
                                                // current URL.
                                                Logger.DebugFormat("New Location {0}, from re-direct", redirectUri);

                                                parseUri = new Uri(redirectUri);
                                                // An https target is not followed; the loop stops
                                                // here, and the redirect response's own status code
                                                // is the one reported.
                                                if (parseUri.Scheme == "https")
                                                {
                                                    if (Logger.IsWarnEnabled) Logger.Warn("Redirected to secure site: " + redirectUri);
                                                }
                                                else
                                                {
                                                    fullURI = redirectUri;
                                                    cookieContainer.Add(new Uri(fullURI), httpResponse.Cookies);
                                                    // A redirect is followed only while the service
                                                    // point has fewer open connections than its limit;
                                                    // otherwise the loop stops with the current
                                                    // response.
                                                    if (httpRequest.ServicePoint.CurrentConnections < httpRequest.ServicePoint.ConnectionLimit)
                                                    {
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            catch (Exception eh)
                                            {
                                                try
                                                {
                                                    Logger.DebugFormat("http: exception caught:{0}", eh.Message);
                                                    // grab the systems last page and get the host
                                                    parseUri = new Uri(fullURI);
                                                    cookieContainer.Add(parseUri, httpResponse.Cookies);
                                                    if (parseUri.Host.EndsWith("/"))
                                                    {
                                                        if (redirectUri.StartsWith("/"))
                                                        {
                                                            if (redirectUri.Length == 1)
                                                                fullURI = ("http://" + parseUri.Host);
                                                            else
                                                                fullURI = ("http://" + parseUri.Host + redirectUri.Substring(1));
                                                        }
                                                        else
                                                            fullURI = ("http://" + parseUri.Host + redirectUri);
                                                    }
                                                    else
                                                    {
                                                        if (redirectUri.StartsWith("/"))
                                                            fullURI = ("http://" + parseUri.Host + redirectUri);
                                                        else
                                                            fullURI = ("http://" + parseUri.Host + "/" + redirectUri);
                                                    }

                                                    // The same connection-limit rule as the main
                                                    // redirect path decides whether to follow this
                                                    // rebuilt URL.
                                                    if (httpRequest.ServicePoint.CurrentConnections < httpRequest.ServicePoint.ConnectionLimit)
                                                    {
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        break;
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }

                                        }//end if HttpResponseHeader.Location

                                        // The time is taken only for the last request, since
                                        // startTime is reset on every pass of the loop.
                                        TimeSpan responsetime = DateTime.Now - startTime;
                                        if (Logger.IsDebugEnabled)
                                        {
                                            Logger.Debug("Successfully received HTTP Response from " + fullURI);
                                            Logger.Debug("Response Time = " + (long)responsetime.TotalMilliseconds);
                                        }

                                        tcpDto.setResponseTime(((long)responsetime.TotalMilliseconds).ToString());
                                        break;
                                    }
                                    catch (WebException webEx)
                                    {
                                        // For a WebException, the server's response, if there was
                                        // one, is used as the result so that its status code is
                                        // still classified.
                                        httpResponse = (HttpWebResponse)webEx.Response;
                                        if (httpResponse != null)
                                        {
                                            httpWebResponses.Add(httpResponse);
                                        }
                                        if (Logger.IsDebugEnabled) Logger.Debug(webEx.Message);

                                        // A failed name lookup is reported with a response time of
                                        // 0 instead of the time spent before the failure.
                                        if (webEx.Status == WebExceptionStatus.NameResolutionFailure)
                                        {
                                            //connection refused immediately
                                            tcpDto.setResponseTime("0");
                                        }
                                        else
                                        {
                                            TimeSpan responsetime = DateTime.Now - startTime;
                                            tcpDto.setResponseTime(((long)responsetime.TotalMilliseconds).ToString());
                                        }
                                        // Any WebException ends the redirect loop; the response
                                        // taken from the exception, or null, goes on to the
                                        // checks.
                                        break; //end loop, escape circular complete.

                                    }
                                }

                                // The numeric status is taken as a string, such as "302", for
                                // matching against the configured code lists.
                                if (httpResponse != null)
                                {
                                    statusCode = Convert.ToInt32(httpResponse.StatusCode).ToString();
                                    statusDesc = httpResponse.StatusDescription;
                                    if (Logger.IsDebugEnabled)
                                    {
                                        Logger.DebugFormat("{0} returned status code of {1} - {2}", fullURI, statusCode, statusDesc);
                                    }
                                }

                                // The status and content checks run only while errorString is
                                // empty.
                                if (String.IsNullOrEmpty(tcpDto.errorString))
                                {
                                    //process availability
                                    if (!String.IsNullOrEmpty(statusCode))
                                    {
                                        // The lists are matched by substring, so with the normal
                                        // list "200,302" the status "302" counts as normal; the
                                        // normal list is tried before the warning list.
                                        if (normalResponseCode.Contains(statusCode))
                                        {
                                            if (Logger.IsDebugEnabled) Logger.Debug("Availability succeeded: Normal code returned.");
                                            tcpDto.setAvailability(NORMAL);
                                        }
                                        else if (warningResponseCode.Contains(statusCode))
                                        {
                                            if (Logger.IsDebugEnabled) Logger.Debug("Availability succeeded: Warning code returned.");
                                            tcpDto.setAvailability(WARNING);
                                        }
                                        else if (statusCode == "401") // Response Code for requiring Authentication
                                        {
                                            // A 401 outside both lists still counts as available,
                                            // because the server answered; the failed login is
                                            // reported in HTTP_LOGIN instead.
                                            if (Logger.IsDebugEnabled) Logger.Debug("Availability succeeded: Normal code returned.");
                                            tcpDto.setAvailability(NORMAL);
                                        }
                                        else
                                        {
                                            if (Logger.IsDebugEnabled) Logger.Debug("Availability failed: Failed code returned.");
                                            tcpDto.setAvailability(FAILED);
                                        }

                                        // HTTP_STATUSCODE holds the last status code received, and
                                        // HTTP_LOGIN is failed only when that code is 401.
                                        tcpDto.setSingleOutputValue("HTTP_STATUSCODE", statusCode);
                                        if (statusCode == "401")
                                            tcpDto.setSingleOutputValue("HTTP_LOGIN", FAILED);
                                        else
                                            tcpDto.setSingleOutputValue("HTTP_LOGIN", NORMAL);
                                    }
                                    else
                                    {
                                        if (Logger.IsDebugEnabled) Logger.Debug("Availability failed: No return code returned.");
                                        tcpDto.setAvailability(FAILED);
                                        tcpDto.setSingleOutputValue("HTTP_STATUSCODE", "0");
                                        tcpDto.setSingleOutputValue("HTTP_LOGIN", FAILED);
                                    }

                                    // whilst we're here, check we have a web response, if we don't - then msg cntm failed
                                    if (httpResponse != null)
                                    {
                                        // do we have a content check?
                                        if (!(htTaskParameters.Contains(Keys.CONTENT_REGEX)))
                                        {
                                            // With no content regex configured, the content match
                                            // is reported as passed whenever a response exists.
                                            tcpDto.setSingleOutputValue("HTTP_CNTMATCHED", NORMAL);
                                        } //end if cntm regex not configured
                                        else
                                        {
                                            // we have a cnt check so check whatever problems there may have been
                                            String regexString = (String)htTaskParameters[Keys.CONTENT_REGEX];
                                            Logger.DebugFormat("http: looking for regex:{0}", regexString);

                                            // processWTSSearch checks the response against the
                                            // regex, writes HTTP_CNTMATCHED and can fill
                                            // redirectUrl by reference.
                                            String redirectUrl = string.Empty;
                                            TCPHelper.ReturnValue rv =
                                                TCPHelper.processWTSSearch(httpResponse,
                                                                            tcpDto,
                                                                            (String)htTaskParameters[Keys.CONTENT_REGEX], "HTTP_CNTMATCHED", ref redirectUrl);

                                            // we now need to deal with *re-direct*, followed by potentially
                                            // cntm failed / a different / new missing tags.
                                            if (rv == TCPHelper.ReturnValue.RedirectionRequired
                                                && !string.IsNullOrEmpty(redirectUrl))
                                            {
                                                // A redirect found by the content check restarts the
                                                // outer loop with the new URL and runs the status
                                                // and content checks again.
                                                bRetry = true;
                                                fullURI = redirectUrl;
                                                if (Logger.IsInfoEnabled) Logger.InfoFormat("redirection to {0} needed", fullURI);
                                            }
                                        } // end else cntm set
                                    }
                                    else // no web response - nothing - i.e. cntm failed
                                    {
                                        // With no response at all, the content match is failed,
                                        // whether or not a regex was configured.
                                        tcpDto.setSingleOutputValue("HTTP_CNTMATCHED", FAILED);
                                    }

                                } //end if error = null (not connection refused, host unreachable etc)
                                //else availability already processed as failed

                            } while (bRetry); //re-direct to be honest... plays into web filters where
                            //someone is redirected to free site when they have no web abilities left.


                        } //end if dns resolved
                        else
                        {
                            //failed dns
                            if (Logger.IsDebugEnabled) Logger.Debug("Availability failed: DNS could not be resolved.");
                            // A failed DNS resolution sets every output to failed and the response
                            // time to 0.
                            tcpDto.setAvailability(FAILED);

                            tcpDto.setResponseTime("0");
                            tcpDto.setSingleOutputValue("HTTP_STATUSCODE", "0");
                            tcpDto.setSingleOutputValue("HTTP_LOGIN", FAILED);
                            tcpDto.setSingleOutputValue("HTTP_CNTMATCHED", FAILED);
                        }

                        // HTTP_REDIRECT_URL holds the last Location handled by the redirect code,
                        // which may have been replaced with its resolved form; otherwise it holds
                        // the fixed text "No redirection".
                        if ((redirectUri != null) && (!String.IsNullOrEmpty(redirectUri)))
                        {
                            tcpDto.setSingleOutputValue("HTTP_REDIRECT_URL", redirectUri);
                        }
                        else
                        {
                            tcpDto.setSingleOutputValue("HTTP_REDIRECT_URL", "No redirection");
                        }

                    }//end if local validation passed
                } //end if BasicValidate passed
            }
            catch (Exception ex)
            {
                if (Logger.IsErrorEnabled) Logger.ErrorFormat("http: exception caught2:{0}", ex);
                if (tcpDto == null)
                {
                    tcpDto = TcpDto.ForError(taskId);
                }

                tcpDto.errorString = "201 " + ex.Message;
            }
            finally
            {
                // Closes each response received during the scan, including those taken from
                // WebExceptions, on both the success and the exception path.
                foreach (var httpWebResponse in httpWebResponses)
                {
                    httpWebResponse.Close();
                }
            }

            DTOResponse dtoResponse = TCPHelper.MakeServerResponse(tcpDto);
            if (Logger.IsDebugEnabled) Logger.Debug("Scan completed for HTTP task: " + taskId);
            return dtoResponse;
        }

        #region Protected Methods

        /// <summary>
        /// HTTP result keys are set with the empty prefix that Execute passes in.
        /// </summary>
        protected TcpDto BuildScandDetailKeys(TcpDto dto, String prefix)
        {
            dto.setKeys(prefix, "HTTPA", "HTTPT", "HTTP_DNSR");
            return dto;
        }

        /// <summary>
        /// The warning list is checked first, so if both lists are missing only the warning key is
        /// named in the error.
        /// </summary>
        protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
        {
            String normalResponseCode = (String)additionalParam[Keys.NORMAL_RESPONSECODE];
            String warningResponseCode = (String)additionalParam[Keys.WARNING_RESPONSECODE];
            StringBuilder sb = new StringBuilder(ErrorCode.INVALID_PARAM);
            bool b_ValueMissing = false;

            if (String.IsNullOrEmpty(warningResponseCode))
            {
                sb.Append(Keys.WARNING_RESPONSECODE);
                b_ValueMissing = true;
            }
            else if (String.IsNullOrEmpty(normalResponseCode))
            {
                sb.Append(Keys.NORMAL_RESPONSECODE);
                b_ValueMissing = true;
            }

            // errorString is cleared when both lists are present, so Execute goes on to resolve
            // and request; the TaskID is added only to the logged copy.
            if (b_ValueMissing)
            {
                dto.errorString = sb.ToString();
                sb.Append(" TaskID= " + dto.taskId_str);
                if (Logger.IsErrorEnabled) Logger.Error(sb.ToString());
            }
            else
            {
                dto.errorString = null;
            }

            return dto;
        }



        /// <summary>
        /// Turns the configured URL into an http URL for the first request. The port is written out
        /// unless the task port is 443, and the host of the configured URL is used as given. A
        /// string that is not an absolute URI is treated either as a hostname with an optional path
        /// or as a path on the target.
        /// </summary>
        protected string GenerateFullURL(string uri, string initialURL, TcpDto dto)
        {
            string fullURI = "";
            string port = "";
            // Port 443 is left out, so an https URL for 443 becomes a plain http URL on the
            // default port.
            if (dto.port != 443)
                port = ":" + dto.port.ToString();

            try
            {
                // This throws UriFormatException for text without a scheme, such as
                // "host.example/status", which sends it to the fallback below.
                Uri uriUri = new Uri(initialURL);
                // Go for it...
                if (uriUri.Scheme != "http")
                {
                    fullURI = ("http://" + uriUri.Host + port + uriUri.PathAndQuery);
                    if (Logger.IsDebugEnabled) Logger.DebugFormat("GenerateFullURL: " + initialURL +
                                                                  " -> URL is not a proper HTTP URL.");
                    return fullURI;
                }

                // For an http URL, the task port replaces any port in the URL unless it is 443, in
                // which case the URL is returned unchanged.
                if (!String.IsNullOrEmpty(port))
                {
                    fullURI = ("http://" + uriUri.Host + port + uriUri.PathAndQuery);
                    return fullURI;
                }
                else
                {
                    if (Logger.IsDebugEnabled) Logger.DebugFormat("GenerateFullURL: " + initialURL +
                                                                  " -> URL has proper format.");
                    return initialURL;
                }
            }
            catch (UriFormatException e)
            {
                // The fallback treats the text as a hostname only if its first segment is a valid
                // host name or IP that resolves to at least one address.
                bool isHostOrIP = false;
                string clearedURL = initialURL;

                // Clean-up initial url removing a potential prefix.
                if ((clearedURL.StartsWith("/")) || (clearedURL.StartsWith("./")) || (clearedURL.StartsWith("../")))
                {
                    // Only one leading "/", "./" or "../" is removed, so "../x" becomes "x" and
                    // "../../x" becomes "../x".
                    clearedURL = clearedURL.Substring(clearedURL.IndexOf('/') + 1);
                }

                // Remove any suffix that could affect the URL checker.
                if (clearedURL.EndsWith("/"))
                    clearedURL = clearedURL.Substring(0, clearedURL.LastIndexOf('/'));

                // The host candidate is everything before the first '/', so "h.example/status"
                // gives "h.example".
                string host = "";
                // Get just the first part of the initial url until the path '/'.
                if (clearedURL.IndexOf('/') > 0)
                    host = clearedURL.Substring(0, clearedURL.IndexOf('/'));
                else
                    host = clearedURL;

                UriHostNameType hostType = Uri.CheckHostName(host);

                // The url must not be an scheme or a relative path.
                if (hostType != UriHostNameType.Unknown) // Here we should got a Host or an IP as UriHostNameType result.
                {
                    try // Check the hostname or Ip in order to find avoid any wrong url.
                    {
                        // A lookup error leaves isHostOrIP false, so the text is then treated as a
                        // path on the target host.
                        IPHostEntry entry = System.Net.Dns.GetHostEntry(host);
                        if (entry != null && entry.AddressList.Length > 0)
                        {
                            isHostOrIP = true;
                            if (Logger.IsDebugEnabled) Logger.DebugFormat("GenerateFullURL: " + clearedURL +
                                                                          " -> URL is an absolute path.");
                        }

                    }
                    catch (Exception ee)
                    {
                        // Not valid host or Ip found.
                    }
                }
                else
                    if (Logger.IsDebugEnabled) Logger.DebugFormat("GenerateFullURL: " + clearedURL +
                                                                  " -> URL is a relative path.");

                // Build the URL.
                if (isHostOrIP)
                {
                    fullURI = ("http://" + clearedURL);
                    if (dto.port != 443)
                    {
                        if (host == clearedURL)
                        {
                            fullURI += ":" + dto.port;
                        }
                        else
                        {
                            fullURI = ("http://" + host + port + clearedURL.Substring(host.Length));
                        }
                    }
                }
                else
                    fullURI = ("http://" + uri + ":" + dto.port + "/" + clearedURL);
            }

            return fullURI;
        }

        /// <summary>
        /// Resolves the host for the HTTP check and fills DnsResolved, the DNS response value and
        /// ipEntries. A null URL, or one whose host part is not a valid host name or IP, falls back
        /// to TCPHelper.ResolveDns on the target.
        /// </summary>
        protected TcpDto ResolveDns(TcpDto dto, String url)
        {
            String fullURLString = "";

            if (url == null)
            {
                return TCPHelper.ResolveDns(dto);
            }
            else
            {
                IPAddress ip;
                // An IP target needs no lookup and is marked resolved at once, even when a URL
                // with another host is configured.
                if (IPAddress.TryParse(dto.targetUri, out ip))
                {
                    Logger.Debug("ResolveDns: Skipping DNS Check as it is an IP.");
                    dto.setDnsResponseValue(NORMAL);
                    dto.DnsResolved = true;
                    dto.ipEntries = new[] { ip };
                    return dto;
                }

                try
                {
                    // The host looked up is taken from the configured URL, not from the target; a
                    // URL without a scheme throws and is handled below.
                    Uri tempUrl = new Uri(url);
                    fullURLString = tempUrl.Host;
                }
                catch (UriFormatException e)
                {
                    // For text that is not an absolute URI, everything before the first '/' is
                    // taken as the host; an empty string stays empty and is treated as a relative
                    // path below.
                    fullURLString = url;
                    if (fullURLString.IndexOf('/') >= 0)
                    {
                        fullURLString = fullURLString.Substring(0, fullURLString.IndexOf('/'));
                    }


                }

                if (Logger.IsDebugEnabled) Logger.DebugFormat("ResolveDns: Checking hostname " + fullURLString);

                try
                {
                    UriHostNameType hostType = Uri.CheckHostName(fullURLString);
                    if (hostType != UriHostNameType.Unknown)
                    {
                        try
                        {
                            // Only a lookup that returns at least one address marks DNS as
                            // resolved; an empty result sets nothing, and DnsResolved keeps its
                            // earlier value.
                            IPHostEntry entry = System.Net.Dns.GetHostEntry(fullURLString);
                            if (entry != null && entry.AddressList.Length > 0)
                            {
                                dto.setDnsResponseValue(NORMAL);
                                dto.DnsResolved = true;
                                dto.ipEntries = entry.AddressList;

                                if (Logger.IsDebugEnabled) Logger.DebugFormat("ResolveDns: URL is an absolute path.");
                            }

                        }
                        catch (Exception ee)
                        {
                            // A failed lookup records a failed DNS value here, but it does not
                            // fall back to resolving the target.
                            if (Logger.IsErrorEnabled) Logger.Error(dto.targetUri, ee);
                            dto.setDnsResponseValue(FAILED);
                        }
                    }
                    else
                        throw (new Exception("ResolveDns: URL is a relative path."));

                }
                catch (Exception ex)
                {
                    if (Logger.IsDebugEnabled) Logger.DebugFormat(ex.Message);
                    // Reached for a relative or empty host, and for any other error in the block
                    // above; resolution is then left to TCPHelper.ResolveDns on the target.
                    return TCPHelper.ResolveDns(dto);
                }

                return dto;
            }//end else
        }//end method

        #endregion
    }

}
