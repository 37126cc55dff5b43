/*
 * Runs one HTTPS availability check for a task and returns the result as a DTOResponse. It reads
 * task settings from the request's hashtable, decodes any credentials, resolves the host and
 * builds the request URL. It then sends requests that follow Location redirects by hand, carrying
 * cookies in a shared jar. The last status code is matched against the task's normal and warning
 * code lists to set availability and login outputs, and an optional content regex check can start
 * another round. The server certificate held on the ServicePoint is then validated and its days to
 * expiry recorded. All outputs collect on one TcpDto that TCPHelper.MakeServerResponse frames, and
 * every response gathered on the way is closed in the finally block.
 */
using dradaria.agent.framework;
using dradaria.agent.framework.util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace dradaria.agent.module.tcp
{
    /// <summary>
    /// This class is used to scan the HTTPS tasks. This derives from NBaseModule.
    /// </summary>
    public class Https : NBaseModule
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Https()
        {
            // Sets the inherited moduleName field to the assembly file name, not to a name
            // specific to the HTTPS check.
            moduleName = "TCPModule.dll";
        }

        /// <summary>
        /// Accepts every server certificate so that the certificate can be reviewed separately.
        /// </summary>
        /// <param name="certificate">The server certificate</param>
        /// <param name="chain">The target chain</param>
        /// <param name="sslPolicyErrors">SSL policy errors</param>
        /// <returns></returns>
        private bool IgnoreCertificateErrorHandler(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Returning true lets the TLS handshake finish whatever policy errors the certificate
            // has, such as an unknown root, a name mismatch or an expired date. GetResponse
            // therefore still returns, and Execute judges the certificate afterwards by passing
            // the ServicePoint certificate to Validate509Certificate.
            return true;
        }

        /// <summary>
        /// Validates the provided X509 certificate
        /// </summary>
        /// <param name="certificate">The certificate to validate</param>
        /// <returns>A value indicating whether the provided certificate is valid</returns>
        public bool Validate509Certificate(X509Certificate2 certificate)
        {
            bool isValid = false;

            X509Chain x509Chain = new X509Chain();

            // Build uses the default chain policy and returns true only when every check passes.
            // Whether it passes or fails, it fills ChainStatus and ChainElements, and the fallback
            // below reads them.
            isValid = x509Chain.Build(certificate);

            // Validate ourselves if we were not given a valid response since JRE doesn't honor self signed certificates
            if (!isValid)
            {
                // The two flags combine into the result: valid records that a tolerated status was
                // seen, and otherError records any other status. Example: a single UntrustedRoot
                // on a self-signed certificate gives true && !false = accepted. UntrustedRoot plus
                // NotTimeValid sets otherError and the certificate is rejected. If no element
                // status is examined at all, valid stays false and the certificate is rejected as
                // well.
                bool valid = false;
                bool otherError = false;
                x509Chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;

                // Certificate was not valid, let's see if it's because of a self-signed certificate issue
                // which the JRE considers a failure but C# treats as acceptable validation failure
                if (Logger.IsDebugEnabled)
                {
                    // These lines only write diagnostics when debug logging is on; they do not
                    // change the outcome.
                    Logger.DebugFormat("Chain revocation flag: {0}", x509Chain.ChainPolicy.RevocationFlag);
                    Logger.DebugFormat("Chain revocation mode: {0}", x509Chain.ChainPolicy.RevocationMode);
                    Logger.DebugFormat("Chain verification flag: {0}", x509Chain.ChainPolicy.VerificationFlags);
                    Logger.DebugFormat("Chain verification time: {0}", x509Chain.ChainPolicy.VerificationTime);
                    Logger.DebugFormat("Chain status length: {0}", x509Chain.ChainStatus.Length);
                    Logger.DebugFormat("Chain application policy count: {0}", x509Chain.ChainPolicy.ApplicationPolicy.Count);
                    Logger.DebugFormat("Chain certificate policy count: {0} {1}", x509Chain.ChainPolicy.CertificatePolicy.Count, Environment.NewLine);

                    Logger.DebugFormat("Chain Element Information");
                    Logger.DebugFormat("Number of chain elements: {0}", x509Chain.ChainElements.Count);
                }

                foreach (X509ChainElement element in x509Chain.ChainElements)
                {
                    //Dump element info for debugging.
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("Element issuer name: {0}", element.Certificate.Issuer);
                        Logger.DebugFormat("Element certificate valid until: {0}", element.Certificate.NotAfter);
                        // Verify runs its own chain validation with the default policy, so this
                        // debug line costs one more validation per chain element.
                        Logger.DebugFormat("Element certificate is valid: {0}", element.Certificate.Verify());
                        Logger.DebugFormat("Element error status length: {0}", element.ChainElementStatus.Length);
                        Logger.DebugFormat("Element information: {0}", element.Information);
                        Logger.DebugFormat("Number of element extensions: {0}{1}", element.Certificate.Extensions.Count, Environment.NewLine);
                    }

                    // The test is on the chain-level status, not the element's. If the chain as a
                    // whole reports no status, no element statuses are examined and the
                    // certificate stays rejected.
                    if (x509Chain.ChainStatus.Length > 0)
                    {
                        for (int index = 0; index < element.ChainElementStatus.Length; index++)
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.Debug(element.ChainElementStatus[index].StatusInformation);
                            }

                            // The self-signed test compares the scanned leaf certificate's own
                            // Subject and Issuer, not the current element's. An UntrustedRoot on
                            // any element is therefore tolerated only when the leaf names itself
                            // as issuer. Example: Subject "CN=srv01" with Issuer "CN=srv01" plus
                            // UntrustedRoot sets valid.
                            if (certificate.Subject == certificate.Issuer && element.ChainElementStatus[index].Status == X509ChainStatusFlags.UntrustedRoot)
                            {
                                // Self-signed certificates with an untrusted root are valid.
                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.Debug("x509Chain info: (self-signed- OK: " + element.ChainElementStatus[index].StatusInformation);
                                }
                                valid = true;
                            }
                            else if (element.ChainElementStatus[index].Status == X509ChainStatusFlags.RevocationStatusUnknown ||
                                        element.ChainElementStatus[index].Status == X509ChainStatusFlags.OfflineRevocation)
                            {
                                Logger.DebugFormat("ignoring chain revocation reason:{0}", element.ChainElementStatus[index].StatusInformation);
                                valid = true;
                            }
                            else
                            {
                                // Any other flag marks the chain as failed, including
                                // UntrustedRoot on a certificate that is not self-signed. No later
                                // tolerated status can clear it, because otherError is only ever
                                // set to true.
                                otherError = true;
                            }
                        }
                    }
                }

                // Override the validation
                isValid = valid && !otherError;
            }

            // Returns Build's result unchanged when it succeeded, otherwise the result of the
            // tolerance rules above.
            return isValid;
        }

        /// <summary>
        /// Scan the task and evaluate whether host is available.
        /// </summary>
        /// <param name="taskParameter">DTORequest</param>
        /// <returns>DTOResponse</returns>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            // Holds the latest response, including one taken from a WebException. The status code
            // read after the request loop therefore works for success codes and for HTTP error
            // codes alike.
            HttpWebResponse res = null;
            // Keeps the last Location value seen in any pass, resolved by HandleHTTPRedirect when
            // that call succeeds. It is reported as HTTPS_REDIRECT_URL at the end.
            string responseUri = string.Empty;
            TcpDto dto = null;
            // Captured before any network work, so the reported scan time marks the start of the
            // check.
            string scanTime = Utility.GetCurrentTimeString();
            // Defaults to "0" so the catch block can still build an error DTO when reading TASK_ID
            // fails.
            string taskId = "0";

            // add all response objects to a list so we can close them after the request is completed
            List<HttpWebResponse> responseList = new List<HttpWebResponse>();

            // Cookies from each followed redirect are added here and attached to later requests,
            // so cookies set during a redirect chain reach the next hop.
            CookieContainer jar = new CookieContainer();

            try
            {
                Hashtable context = taskParameter.getTaskParameter();
                // ToString on a missing key throws a NullReferenceException. The outer catch turns
                // it into a "201" error with task id "0".
                taskId = context[Keys.TASK_ID].ToString();

                if (Logger.IsDebugEnabled)
                {
                    Logger.Debug("Preparing to scan HTTPS task: " + taskId);
                }

                // Plain casts, so a missing key yields null. ValidateAdditonalInput rejects null
                // or empty code lists before they are searched further down.
                string normalResult = (string)context[Keys.NORMAL_RESPONSECODE];
                string warningResult = (string)context[Keys.WARNING_RESPONSECODE];
                string initialUri = (string)context[Keys.HTTP_URL];

                string vdomain = string.Empty;
                string vemail = string.Empty;
                string vusername = string.Empty;
                string vpassword = string.Empty;
                string vauthtype = string.Empty;


                // Created before validation so that the catch block finds a non-null DTO that
                // already carries the scan time.
                dto = new TcpDto(taskId);
                dto.scanTime = scanTime;

                if (context.ContainsKey(Keys.HTTP_USERNAME))
                {
                    vusername = (string)context[Keys.HTTP_USERNAME];

                    if (vusername.Contains(@"\"))
                    {
                        vdomain = vusername.Substring(0, vusername.IndexOf('\\'));
                        vusername = vusername.Substring(vusername.IndexOf('\\') + 1);
                    }
                }

                if (context.ContainsKey(Keys.HTTP_PASSWORD))
                {
                    string pass = (string)context[Keys.HTTP_PASSWORD];

                    try
                    {
                        // The password is expected as UTF-8 text in base64. Plain text that
                        // happens to be valid base64, such as "abcd", is decoded as well.
                        vpassword = Utility.Base64DecodeUTF8(pass);
                    }
                    catch (FormatException)
                    {
                        // Form-style encoding turns '+' into a space, so spaces are turned back
                        // into '+' before a second decode. If that also fails, the modified string
                        // is used as the password.
                        pass = pass.Replace(' ', '+');
                        try
                        {
                            vpassword = Utility.Base64DecodeUTF8(pass);
                        }
                        catch
                        {
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.Debug("Unable to decode base64 password! The plain text is selected (https).");
                            }
                            vpassword = pass;
                        }
                    }
                }

                if (context.ContainsKey(Keys.HTTP_AUTHTYPE))
                {
                    // The auth type is only tested for emptiness later, when a username is
                    // present.
                    vauthtype = (string)context[Keys.HTTP_AUTHTYPE];
                    vauthtype.Trim();
                }

                // Keys are set before any validation, so even error results carry the HTTPS key
                // names. Execute passes an empty prefix.
                dto = BuildScandDetailKeys(dto, string.Empty);
                // The scan continues only when BasicValidate accepts the context; otherwise the
                // DTO is framed as it stands.
                if (dto.BasicValidate(context))
                {
                    dto = ValidateAdditonalInput(context, dto);
                    // ValidateAdditonalInput sets errorString to null on success, which is the
                    // value this test relies on.
                    if (dto.errorString == null)
                    {
                        // ResolveDns either marks the DTO as resolved with its addresses or falls
                        // back to TCPHelper.ResolveDns. No request is sent unless DnsResolved ends
                        // up true.
                        dto = ResolveDns(dto, initialUri);

                        if (dto.DnsResolved)
                        {
                            string tempUri = dto.targetUri;

                            if (!String.IsNullOrEmpty(initialUri))
                            {
                                //get Full Valid URL and append initialURI into it to prevent "404" issue.
                                tempUri = this.GenerateFullURL(tempUri, initialUri, dto);
                            }
                            else
                            {
                                tempUri = "https://" + tempUri + ":" + dto.port;
                            }



                            bool redirect;

                            // The outer loop repeats only when the content regex check asks for a
                            // redirect. Each pass sends the full request and redirect sequence
                            // again and overwrites the earlier outputs.
                            do
                            {
                                // Reset at the start of each pass, so a pass that has no content
                                // regex, or that gets no redirect request, ends the loop.
                                redirect = false;
                                string statusCode = null;
                                string statusDescription = null;

                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.DebugFormat("Sending HTTPS Request to:{0}", tempUri);
                                }

                                try
                                {
                                    // Adds TLS 1.1 and 1.2 to the process-wide protocol set while
                                    // keeping the protocols already enabled, so every later
                                    // request in the process is affected. The setter throws
                                    // NotSupportedException when a protocol is unavailable; the
                                    // catch only logs this and the scan continues.
                                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11;
                                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                                }
                                catch (Exception E)
                                {
                                    if (Logger.IsErrorEnabled)
                                    {
                                        Logger.Error(E.Message);
                                    }
                                }

                                if (Logger.IsDebugEnabled)
                                {
                                    Logger.DebugFormat("Security Protocols: {0}", ServicePointManager.SecurityProtocol.ToString());
                                }

                                // Each pass sends one request. It ends with break on a final
                                // response, an error or the connection limit, and with continue
                                // after following a redirect.
                                while (true)
                                {
                                    // prepare the web page we will be asking for
                                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(tempUri);
                                    request.Accept = "*/*";

                                    // Credentials are attached only when a username is set; the
                                    // domain is added only when the username contained a
                                    // backslash.
                                    if (!string.IsNullOrEmpty(vusername))
                                    {
                                        {
                                            if (string.IsNullOrEmpty(vauthtype))
                                            {
                                                if (Logger.IsErrorEnabled)
                                                {
                                                    Logger.Error("Parameter http_authentication_type is empty, but username is not, set it to Basic by default");
                                                }
                                                // The Basic default stays in vauthtype, so later
                                                // passes skip this branch.
                                                vauthtype = "Basic";
                                            }

                                            // if there is a domain specified, then use it.
                                            NetworkCredential networkCredential;

                                            if (string.IsNullOrEmpty(vdomain))
                                            {
                                                networkCredential = new NetworkCredential(
                                                   vusername,
                                                   vpassword);
                                            }
                                            else
                                            {
                                                networkCredential = new NetworkCredential(
                                                    vusername,
                                                    vpassword,
                                                    vdomain);
                                            }

                                            request.Credentials = networkCredential;
                                        }
                                    }

                                    // timoutValue is in seconds and Timeout is in milliseconds.
                                    // Example: 30 becomes 30000.
                                    request.Timeout = dto.timoutValue * 1000;
                                    request.UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1;)";

                                    request.AllowAutoRedirect = false; // Since we have to handle them ourself no point in AutoRedirect when we get a server response back.

                                    // The jar is attached only once it holds cookies; otherwise
                                    // the check below assigns a fresh container. res.Cookies is
                                    // filled only when the request has a CookieContainer, which is
                                    // why one is always assigned before sending.
                                    if (jar.Count > 0)
                                    {
                                        request.CookieContainer = jar;
                                    }

                                    // Set on each request, so this scan accepts any certificate
                                    // without changing the process-wide validation callback.
                                    request.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(this.IgnoreCertificateErrorHandler);

                                    // Reset for every request, so the recorded latency covers only
                                    // the final hop, including its connection and TLS handshake,
                                    // not the whole redirect chain.
                                    DateTime requestStart = DateTime.Now;

                                    try
                                    {
                                        if (request.CookieContainer == null)
                                        {
                                            request.CookieContainer = new CookieContainer();
                                        }

                                        // With automatic redirects off, 3xx responses come back
                                        // from GetResponse as ordinary responses. 4xx, 5xx,
                                        // timeouts and connection failures throw a WebException,
                                        // handled below.
                                        res = (HttpWebResponse)request.GetResponse();
                                        if (res != null)
                                        {
                                            // add the response object to the responseList for cleanup afterwards
                                            responseList.Add(res);
                                        }


                                        // The Location header is checked on every returned
                                        // response, not only on 3xx codes.
                                        if (res.Headers["Location"] != null)
                                        {
                                            responseUri = res.Headers["Location"].ToString();

                                            if (Logger.IsDebugEnabled)
                                            {
                                                Logger.DebugFormat("New Location {0}, current connection: {1}", responseUri, request.ServicePoint.CurrentConnections);
                                                if (request.ServicePoint.CurrentConnections >= request.ServicePoint.ConnectionLimit)
                                                {
                                                    Logger.DebugFormat("Max number of connection ({0}) has been reached in redirection loop, the loop is interrupted the status code of the last connection is submitted to DMS", request.ServicePoint.CurrentConnections);
                                                }
                                            }

                                            try
                                            {
                                                // HandleHTTPRedirect builds the next URL from the
                                                // current one and the Location value. If it or the
                                                // Uri constructor throws, the fallback below
                                                // rebuilds the target from the current host.
                                                responseUri = TCPHelper.HandleHTTPRedirect(tempUri, responseUri);
                                                Logger.DebugFormat("New Location {0}, from re-direct", responseUri);

                                                Uri newUri = new Uri(responseUri);

                                                /*
                                                 * if we redirected to an HTTP site, we will log a warning and continue to use HTTPS
                                                */
                                                if (newUri.Scheme == "http")
                                                {
                                                    if (Logger.IsWarnEnabled)
                                                    {
                                                        Logger.Warn("Redirected to unsecure site: " + responseUri);
                                                    }
                                                }
                                                else
                                                {
                                                    //redirect to the new secure site 
                                                    tempUri = responseUri;
                                                    // Cookies from this response are stored under the
                                                    // new URI before the next request reads the jar.
                                                    jar.Add(new Uri(tempUri), res.Cookies);

                                                    // Breaking here leaves the request loop before the
                                                    // timing code, so no response time is recorded for
                                                    // this pass. The status of the current redirect
                                                    // response is reported.
                                                    if (request.ServicePoint.CurrentConnections >= request.ServicePoint.ConnectionLimit)
                                                    {
                                                        //This will break the redirection loop
                                                        break;
                                                    }
                                                    //The redirection will continue, the last servicepoint contains all http response connection created by the loop as currentconnection
                                                    //The agent check the currentconnection >= connectionlimit to break the loop
                                                    continue;
                                                }

                                            }
                                            catch (Exception)
                                            {
                                                // Only relative url is mis-returned as server sent redirection URL.
                                                try
                                                {
                                                    Uri curUri = new Uri(tempUri);

                                                    if (curUri.Host.EndsWith("/"))
                                                    {
                                                        if (responseUri.StartsWith("/"))
                                                        {
                                                            if (responseUri.Length == 1)
                                                            {
                                                                tempUri = "https://" + curUri.Host;
                                                            }
                                                            else
                                                            {
                                                                tempUri = "https://" + curUri.Host + responseUri.Substring(1);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            tempUri = "https://" + curUri.Host + responseUri;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (responseUri.StartsWith("/"))
                                                        {
                                                            tempUri = "https://" + curUri.Host + responseUri;
                                                        }
                                                        else
                                                        {
                                                            tempUri = "https://" + curUri.Host + "/" + responseUri;
                                                        }
                                                    }

                                                    // Unlike the branch above, this stores the cookies
                                                    // under the current URI rather than the new one.
                                                    jar.Add(curUri, res.Cookies);

                                                    if (request.ServicePoint.CurrentConnections >= request.ServicePoint.ConnectionLimit)
                                                    {
                                                        //This will break the redirection loop
                                                        break;
                                                    }
                                                    //The redirection will continue, the last servicepoint contains all http response connection created by the loop as currentconnection
                                                    //The agent check the currentconnection >= connectionlimit to break the loop
                                                    continue;
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                        }

                                        TimeSpan ts = DateTime.Now - requestStart;

                                        if (Logger.IsDebugEnabled)
                                        {
                                            Logger.Debug("Successfully received HTTP Response from " + tempUri);
                                            Logger.Debug("Response Time= " + ((long)ts.TotalMilliseconds).ToString());
                                        }
                                        // Stored as whole milliseconds in string form. Example:
                                        // 152.7 ms becomes "152".
                                        dto.setResponseTime(((long)ts.TotalMilliseconds).ToString());
                                        break;
                                    }
                                    catch (WebException we)
                                    {
                                        // For HTTP errors such as 404 or 500, we.Response is the
                                        // error response; for timeouts and connection failures it
                                        // is null. Assigning it even when null clears the previous
                                        // hop's response, so a failed hop is not reported with an
                                        // earlier status.
                                        res = (HttpWebResponse)we.Response;
                                        if (res != null)
                                        {
                                            responseList.Add(res);
                                        }

                                        if (Logger.IsDebugEnabled)
                                        {
                                            Logger.Debug(we.Message);
                                        }

                                        // set response time to 0 in case of name resolution failure 
                                        if (we.Status == WebExceptionStatus.NameResolutionFailure)
                                        {
                                            dto.setResponseTime("0");
                                        }
                                        else
                                        {
                                            TimeSpan ts = DateTime.Now - requestStart;
                                            dto.setResponseTime(((long)ts.TotalMilliseconds).ToString());
                                        }

                                        // The failed request is not retried; the status checks
                                        // below run on whatever res now holds.
                                        break;
                                    }
                                }

                                // get status code regardless of web exception 
                                if (res != null)
                                {
                                    // The enum's numeric value becomes a string. Example:
                                    // HttpStatusCode.NotFound gives "404".
                                    statusCode = Convert.ToInt32(res.StatusCode).ToString();
                                    statusDescription = res.StatusDescription;
                                }

                                // Only evaluate availability and certificate if there's no fatal error. Otherwise status remains set to failed.
                                if (string.IsNullOrEmpty(dto.errorString))
                                {
                                    if (!string.IsNullOrEmpty(statusCode))
                                    {
                                        // The lists are matched by substring, with normal codes
                                        // checked first. Example: with normal "200,302" and
                                        // warning "404", "302" gives NORMAL, "404" gives WARNING
                                        // and "500" gives FAILED.
                                        if (normalResult.Contains(statusCode))
                                        {
                                            if (Logger.IsDebugEnabled)
                                            {
                                                Logger.Debug("Availability succeeded: Normal code returned.");
                                            }
                                            dto.setAvailability(NORMAL);
                                        }
                                        else if (warningResult.Contains(statusCode))
                                        {
                                            if (Logger.IsDebugEnabled)
                                            {
                                                Logger.Debug("Availability succeeded: Warning code returned.");
                                            }
                                            dto.setAvailability(WARNING);
                                        }
                                        else if (statusCode == "401")
                                        {
                                            // because of authentication.
                                            if (Logger.IsDebugEnabled)
                                            {
                                                Logger.Debug("Availability succeeded: Normal code returned.");
                                            }
                                            dto.setAvailability(NORMAL);
                                        }
                                        else
                                        {
                                            if (Logger.IsDebugEnabled)
                                            {
                                                Logger.Debug("Availability failed: Failed code returned.");
                                            }
                                            dto.setAvailability(FAILED);
                                        }

                                        dto.setSingleOutputValue("HTTPS_STATUSCODE", statusCode);

                                        if (statusCode == "401")
                                        {
                                            dto.setSingleOutputValue("HTTPS_LOGIN", FAILED);
                                        }
                                        else
                                        {
                                            dto.setSingleOutputValue("HTTPS_LOGIN", NORMAL);
                                        }
                                    }
                                    else
                                    {
                                        // No status means no HTTP response arrived at all, for
                                        // example after a timeout or a refused connection. Status
                                        // code "0" and a failed login are reported.
                                        if (Logger.IsErrorEnabled)
                                        {
                                            Logger.ErrorFormat("Availability failed: No return code available. {0}", statusDescription);
                                        }
                                        dto.setAvailability(FAILED);
                                        dto.setSingleOutputValue("HTTPS_STATUSCODE", "0");
                                        dto.setSingleOutputValue("HTTPS_LOGIN", FAILED);
                                    }

                                    if (res != null)
                                    {
                                        if (context.Contains(Keys.CONTENT_REGEX))
                                        {
                                            redirect = false;
                                            string tmpUri = string.Empty;
                                            // processWTSSearch reads the response body and sets
                                            // HTTPS_CNTMATCHED. When it returns
                                            // RedirectionRequired with a target, the outer do loop
                                            // runs again against that URL.
                                            TCPHelper.ReturnValue ret = TCPHelper.processWTSSearch(res, dto,
                                                (string)context[Keys.CONTENT_REGEX], "HTTPS_CNTMATCHED",
                                                ref tmpUri);

                                            if (ret == TCPHelper.ReturnValue.RedirectionRequired && !string.IsNullOrEmpty(tmpUri))
                                            {
                                                redirect = true;
                                                tempUri = tmpUri;
                                                if (Logger.IsInfoEnabled)
                                                {
                                                    Logger.InfoFormat("redirection to {0} needed", tempUri);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without a content regex the content check counts as
                                            // passed whenever any response arrived.
                                            dto.setSingleOutputValue("HTTPS_CNTMATCHED", NORMAL);

                                        }
                                    }
                                    else
                                    {
                                        dto.setSingleOutputValue("HTTPS_CNTMATCHED", FAILED);
                                    }

                                    // ServicePoints are keyed by scheme, host and port, and their
                                    // Certificate is the one last received on that ServicePoint.
                                    // The certificate checked is therefore the one for the final
                                    // tempUri.
                                    Uri uri = new Uri(tempUri);
                                    ServicePoint servicepoint = ServicePointManager.FindServicePoint(uri);

                                    X509Certificate2 certificate = null;
                                    if (servicepoint.Certificate != null)
                                    {
                                        // X509Chain.Build needs an X509Certificate2, so the plain
                                        // certificate is wrapped.
                                        certificate = new X509Certificate2(servicepoint.Certificate);
                                    }

                                    if (Logger.IsDebugEnabled)
                                    {
                                        Logger.DebugFormat("Current ServicePoint Connections: {0}", servicepoint.CurrentConnections);
                                    }

                                    if (servicepoint.Certificate != null && certificate != null)
                                    {
                                        if (Validate509Certificate(certificate))
                                        {
                                            if (Logger.IsDebugEnabled)
                                            {
                                                Logger.Debug("Certificate is valid");
                                            }
                                            dto.setSingleOutputValue("HTTPS_CRT", NORMAL);
                                        }
                                        else
                                        {
                                            if (Logger.IsDebugEnabled)
                                            {
                                                Logger.Debug("Certificate not valid");
                                            }
                                            dto.setSingleOutputValue("HTTPS_CRT", FAILED);
                                        }

                                        // The expiry string is in local time and is parsed back
                                        // with the current culture. Days truncates toward zero.
                                        // Example: expiry in 10 days 23 hours gives "10", and
                                        // expiry 36 hours ago gives "-1".
                                        DateTime a = Convert.ToDateTime(certificate.GetExpirationDateString());
                                        DateTime b = DateTime.Now;
                                        TimeSpan span = a - b;
                                        dto.setSingleOutputValue("HTTPS_CRTEXP", Convert.ToString(span.Days));
                                    }
                                    else
                                    {
                                        if (Logger.IsDebugEnabled)
                                        {
                                            Logger.Debug("No certificate to validate");
                                        }
                                        // Without a certificate the check fails and the expiry
                                        // count is reported as "0".
                                        dto.setSingleOutputValue("HTTPS_CRT", FAILED);
                                        dto.setSingleOutputValue("HTTPS_CRTEXP", "0");
                                    }
                                }
                            }
                            while (redirect);
                        }
                        else
                        {
                            // When DNS resolution fails, no request is sent and every output gets
                            // its failure value directly.
                            if (Logger.IsErrorEnabled)
                            {
                                Logger.Error("Availability failed: DNS could not be resolved.");
                            }
                            dto.setAvailability(FAILED);
                            dto.setResponseTime("0");
                            dto.setSingleOutputValue("HTTPS_CRT", FAILED);
                            dto.setSingleOutputValue("HTTPS_CRTEXP", "0");
                            dto.setSingleOutputValue("HTTPS_CNTMATCHED", FAILED);
                            dto.setSingleOutputValue("HTTPS_STATUSCODE", "0");
                            dto.setSingleOutputValue("HTTPS_LOGIN", FAILED);
                        }

                        // Runs even after a DNS failure, so HTTPS_REDIRECT_URL is always set once
                        // validation has passed.
                        if (string.IsNullOrEmpty(responseUri))
                        {
                            dto.setSingleOutputValue("HTTPS_REDIRECT_URL", "No redirection");
                        }
                        else
                        {
                            dto.setSingleOutputValue("HTTPS_REDIRECT_URL", responseUri);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception not handled above ends here, including a missing TASK_ID. The DTO
                // keeps whatever outputs were already set and gains a "201"-prefixed error.
                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(ex);
                }
                if (dto == null)
                {
                    // The DTO is null only when the exception happened before it was created, so
                    // ForError supplies one with the task id known at that point.
                    dto = TcpDto.ForError(taskId);
                }
                dto.errorString = "201 " + ex.Message;
            }
            finally
            {
                // close the response objects
                foreach (HttpWebResponse eachResponse in responseList)
                {
                    // Closing every collected response, redirect hops included, releases their
                    // connections. The redirect loop counts these connections against the
                    // ServicePoint limit.
                    eachResponse.Close();
                }
            }

            // frame the data and return response
            DTOResponse response = TCPHelper.MakeServerResponse(dto);

            // Logged after framing, so it also appears for tasks that ended with an error.
            if (Logger.IsDebugEnabled)
            {
                Logger.Debug("Scan completed for HTTPS task: " + taskId);
            }
            return response;
        }

        /// <summary>
        /// This helper method builds the output metrics keys for HTTPS based widgets
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        protected TcpDto BuildScandDetailKeys(TcpDto dto, string prefix)
        {
            // Registers the availability, latency and DNS output key names under the given prefix;
            // Execute calls it with an empty prefix.
            dto.setKeys(
                                prefix,
                                "HTTPS_AVAILABILITY",
                                "HTTPS_LATENCY",
                                "HTTPS_DNSR");

            // Returns the same instance, so callers can assign the result back to their variable.
            return dto;
        }
        /// <summary>
        /// Validate if additional parameter is acceptable.
        /// </summary>
        /// <param name="additionalParam">param to be validated</param>
        /// <param name="dto">tcpDto</param>
        /// <returns></returns>
        protected TcpDto ValidateAdditonalInput(Hashtable additionalParam, TcpDto dto)
        {
            // Reads the same two response code lists that Execute searches when deciding
            // availability.
            string normalResult = (string)additionalParam[Keys.NORMAL_RESPONSECODE];
            string warningResult = (string)additionalParam[Keys.WARNING_RESPONSECODE];

            // The error text is ErrorCode.INVALID_PARAM followed by the name of the missing key.
            StringBuilder result = new StringBuilder(ErrorCode.INVALID_PARAM);

            bool missingParam = false;

            // The warning list is checked first, so when both lists are missing only the warning
            // key is named.
            if (string.IsNullOrEmpty(warningResult))
            {
                result.Append(Keys.WARNING_RESPONSECODE);
                missingParam = true;
            }
            else if (string.IsNullOrEmpty(normalResult))
            {
                result.Append(Keys.NORMAL_RESPONSECODE);
                missingParam = true;
            }

            if (missingParam)
            {
                // errorString is set before the task id is appended, so " TaskID= ..." appears
                // only in the log.
                dto.errorString = result.ToString();
                result.Append(" TaskID= " + dto.taskId_str);

                if (Logger.IsErrorEnabled)
                {
                    Logger.Error(result.ToString());
                }
            }
            else
            {
                // Clearing the error on success is what Execute's null check depends on.
                dto.errorString = null;
            }

            return dto;
        }
        /// <summary>
        /// Validate the given URI to ascertain its completeness.
        /// e.g. /ipphone/logon.asp will be converted to https://server.example/ipphone/logon.asp
        /// </summary>
        /// <param name="uri">Target uri</param>
        /// <param name="initialURL">valid initial URL = HTTP_URL</param>
        /// <returns></returns>
        protected string GenerateFullURL(string uri, string initialURL, TcpDto dto)
        {
            // customPort stays empty for 443, so the default HTTPS port is left out of built URLs.
            string fullURL = "";
            string customPort = "";
            if (dto.port != 443)
            {
                customPort = ":" + dto.port.ToString();
            }

            try
            {
                // An absolute initialURL is handled here; a relative one throws UriFormatException
                // and goes to the catch block.
                Uri uriCheck = new Uri(initialURL);
                if (uriCheck.Scheme != "https")
                {
                    fullURL = "https://" + uriCheck.Host + customPort + uriCheck.PathAndQuery;
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat(
                            String.Concat("GenerateFullURL: ", initialURL, " -> ",
                                          "URL is not a proper HTTPS URL."));
                    }
                    return fullURL;

                }
                // For HTTPS with a non-443 port the URL is rebuilt, so dto.port replaces any port
                // written in initialURL.
                if (!String.IsNullOrEmpty(customPort))
                {
                    fullURL = "https://" + uriCheck.Host + customPort + uriCheck.PathAndQuery;
                    return fullURL;
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat(
                        String.Concat("GenerateFullURL: ", initialURL, " -> ",
                                      "URL has proper format."));
                }
                // HTTPS on 443 is returned unchanged, including any port written in initialURL
                // itself.
                return initialURL;
            }
            catch (UriFormatException)
            {
                bool absolutePath = false;
                // Text up to and including the first slash is removed. Example: "/app", "./app"
                // and "../app" all become "app".
                if (initialURL.StartsWith("/") ||
                    initialURL.StartsWith("./") ||
                   initialURL.StartsWith("../"))
                {
                    initialURL = initialURL.Substring(initialURL.IndexOf('/') + 1);
                }

                // A single trailing slash is removed. Example: "srv01/app/" becomes "srv01/app".
                if (initialURL.EndsWith("/"))
                {
                    initialURL = initialURL.Substring(0, initialURL.LastIndexOf('/'));
                }

                string host = "";
                // The host is the text before the first slash. Example: "srv01/app" gives "srv01",
                // and "srv01" is taken whole.
                if (initialURL.IndexOf('/') > 0)
                {
                    host = initialURL.Substring(0, initialURL.IndexOf('/'));
                }
                else
                {
                    host = initialURL;
                }

                // A well-formed name is only a candidate. It counts as an absolute host only if a
                // DNS lookup returns addresses; a failed lookup is swallowed, so the text is then
                // treated as a relative path.
                UriHostNameType type = Uri.CheckHostName(host);

                if (type != UriHostNameType.Unknown)
                {
                    try
                    {
                        // Check whether the host name can be resolved to one or more addresses.
                        IPHostEntry hostentry = System.Net.Dns.GetHostEntry(host);
                        if (hostentry != null && hostentry.AddressList.Length > 0)
                        {
                            absolutePath = true;
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat(
                                    String.Concat("GenerateFullURL: ", initialURL, " -> ",
                                                  "URL is an absolute path."));
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat(
                            String.Concat("GenerateFullURL: ", initialURL, " -> ",
                                          "URL is a relative path."));
                    }
                }


                if (absolutePath)
                {
                    fullURL = "https://" + initialURL;
                    if (dto.port != 443)
                    {
                        if (host == initialURL)
                        {
                            fullURL = fullURL + ":" + dto.port;
                        }
                        else
                        {
                            fullURL = "https://" + host + customPort + initialURL.Substring(host.Length);
                        }
                    }
                }
                else
                {
                    fullURL = "https://" + uri + ":" + dto.port + "/" + initialURL;
                }
            }

            return fullURL;
        }
        /// <summary>
        /// Check whether URI is resolvable
        /// </summary>
        /// <param name="dto">DTO that wants to scan URI</param>
        /// <param name="url">HTTP_URL</param>
        /// <returns></returns>
        protected TcpDto ResolveDns(TcpDto dto, string url)
        {
            string host = "";

            // Without a URL, resolution goes straight to TCPHelper.ResolveDns. An empty string is
            // not null and continues below.
            if (url == null)
                return TCPHelper.ResolveDns(dto);

            IPAddress address;
            // The IP test looks at the task's target, not at the URL's host. An IP target skips
            // DNS entirely and becomes the single address entry.
            if (IPAddress.TryParse(dto.targetUri, out address))
            {
                Logger.Debug("ResolveDns: Skipping DNS Check as it is an IP.");
                dto.setDnsResponseValue(NORMAL);
                dto.DnsResolved = true;
                dto.ipEntries = new IPAddress[] { address };
                return dto;
            }

            try
            {
                // An absolute URL gives its host; otherwise the text before the first slash is
                // used. An empty url leaves host empty.
                Uri hostCheck = new Uri(url);
                host = hostCheck.Host;
            }
            catch (UriFormatException)
            {
                host = url;
                if (host.IndexOf('/') >= 0)
                {
                    host = host.Substring(0, host.IndexOf('/'));
                }
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DebugFormat(
                    String.Concat("ResolveDns: Checking hostname ", host));
            }

            try
            {
                UriHostNameType type = Uri.CheckHostName(host);

                // An unknown host type, such as an empty host, throws so that the outer catch
                // falls back to TCPHelper.ResolveDns.
                if (type != UriHostNameType.Unknown)
                {
                    // A failed lookup is caught here and marks DNS as failed without the TCPHelper
                    // fallback. DnsResolved is not set on this path, nor when the lookup returns
                    // no addresses.
                    try
                    {
                        // Check whether the host name can be resolved to one or more addresses.
                        IPHostEntry hostentry = System.Net.Dns.GetHostEntry(host);
                        if (hostentry != null && hostentry.AddressList.Length > 0)
                        {
                            dto.setDnsResponseValue(NORMAL);
                            dto.DnsResolved = true;
                            dto.ipEntries = hostentry.AddressList;
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("ResolveDns: URL is an absolute path.");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        if (Logger.IsErrorEnabled)
                        {
                            Logger.Error(dto.targetUri, e);
                        }
                        dto.setDnsResponseValue(FAILED);
                    }
                }
                else
                {
                    throw new Exception("ResolveDns: URL is a relative path. Attempting to resolve device URI.");
                }
            }
            catch (Exception ex)
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat(ex.Message);
                }
                return TCPHelper.ResolveDns(dto);
            }
            return dto;
        }
        /// <summary>
        /// Certificate validation callback. It accepts a certificate when there are no policy
        /// errors. When the only policy error is chain errors, it accepts only if every non-NoError
        /// chain status is UntrustedRoot on a certificate whose Issuer equals its Subject. Example:
        /// a self-signed certificate with a matching host name passes, while a name mismatch, alone
        /// or combined with chain errors, returns false.
        /// </summary>
        private bool SelfSignedCertificateHandler(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None)
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DebugFormat("SelfSignedCertificateHandler: Certificate has no policy errors.");
                }

                return true;
            }

            /*
             * Validate certificates that are self-signed.
             */
            if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors)
            {
                bool errorBeyondUnknownCA = false;

                foreach (X509ChainStatus chainStatus in chain.ChainStatus)
                {
                    X509ChainStatusFlags flags = chainStatus.Status;

                    if (flags != X509ChainStatusFlags.NoError) //don't have to analyze if it's success
                    {
                        if (flags == X509ChainStatusFlags.UntrustedRoot)
                        {
                            // self-signed certificates will throw this error. To get the 'true' error, the certificate
                            // Subject and Issuer should be checked. If they are identical, then assume it is safe to take
                            // the certificate on face value and not report an error.
                            if (certificate.Issuer != certificate.Subject) //not self-signed
                            {
                                errorBeyondUnknownCA = true; //there's an error beyond untrusted CA
                            }
                        }
                        else
                        {
                            errorBeyondUnknownCA = true; //there's an error beyond untrusted CA
                        }
                    }
                }
                if (!errorBeyondUnknownCA)
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DebugFormat("SelfSignedCertificateHandler: Certificate is self-signed. Ignoring.");
                    }

                    return true; //ignore unknown CA and move on
                }
            }

            return false;
        }
        /// <summary>
        /// Output values are strings. FAILED, NORMAL and WARNING serve as availability states, and
        /// FAILED and NORMAL are also the values for the login, certificate and content match
        /// checks.
        /// </summary>
        private static string FAILED = "0";
        private static string NORMAL = "1";
        private static string WARNING = "2";

    }
}
