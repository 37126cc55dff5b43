/*
 * Checks a web server's TLS certificate from command-line options and reports the result through
 * ResultPrinter and a shared ReportWriter. Run parses the arguments into static fields with Main2,
 * then Main3 sends a request whose TLS handshake calls ValidateServerCertificate. That callback
 * checks revocation, host name, expected serial number and thumbprint, and days until expiry, then
 * reports once and sets mResultShown. Main3 and Run read that flag afterwards, so the request
 * itself serves only to start the handshake.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace App.Startup
{
    /// <summary>
    /// A standard module, so every member is static and all parsed options live in shared fields
    /// that Main2 fills and Main3 and the validation callback read.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class CertificateChecker
    {
        /// <summary>
        /// Shared report that collects the argument log and each check's output; it is also passed
        /// to every ResultPrinter call.
        /// </summary>
        static ReportWriter mReport = new ReportWriter();
        /// <summary>
        /// Target URL; it stays empty when no URL argument is given, which makes Main2 call
        /// ShowHelp.
        /// </summary>
        static string mUrl = string.Empty;
        static string mProxyHost = string.Empty;
        static string mProxyUser = string.Empty;
        static string mProxyPassword = string.Empty;
        /// <summary>
        /// Zero means no port was given, so the proxy is built from the host string alone.
        /// </summary>
        static int mProxyPort = 0;
        static bool mUseSsl3 = false;
        static bool mUseTls = false;
        static string mExpectedSerial = string.Empty;
        static string mExpectedThumbprint = string.Empty;
        /// <summary>
        /// Request timeout in seconds; Main3 multiplies it by 1000, so the default of 10 becomes
        /// 10000 ms.
        /// </summary>
        static int mTimeout = 10;
        static bool mSkipDomainCheck = false;
        static bool mSerialOnly = false;
        /// <summary>
        /// Set by the callback once a result has been reported, so later handshake callbacks and
        /// the error handler in Run do not report again.
        /// </summary>
        static bool mResultShown = false;

        [STAThread()]
        public static void Run()
        {
            // Main2 must run before Main3 because Main3 and the callback depend on the fields it
            // sets.
            try
            {
                Main2();
                Main3();
            }
            catch (Exception ex)
            {
                // Brackets the handling in the Visual Basic runtime's error state, which is set
                // here and cleared once the exception has been handled.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                // An exception raised after a result was already reported is not shown, so one
                // result is printed per run.
                if (!mResultShown)
                    ResultPrinter.ReportException(ex, mReport, false);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        static void Main2()
        {
            ReadOnlyCollection<string> lCommandLine = ApplicationContext.GetApplication().CommandLineArgs;
            if (lCommandLine is null)
            {
                ShowHelp();
            }

            // Each argument is tested against every option, so a later argument with the same key
            // overwrites an earlier one.
            foreach (var lArg in lCommandLine)
            {
                // Flag options must match an entire argument after lowercasing.
                if ((lArg.ToLower() ?? "") == (StringDecoder.GetString(-15090771) ?? ""))
                {
                    mUseSsl3 = true;
                }

                if ((lArg.ToLower() ?? "") == (StringDecoder.GetString(-15090791) ?? ""))
                {
                    mUseTls = true;
                }

                if ((lArg.ToLower() ?? "") == (StringDecoder.GetString(-15090803) ?? ""))
                {
                    mSkipDomainCheck = true;
                }

                if ((lArg.ToLower() ?? "") == (StringDecoder.GetString(-15090796) ?? ""))
                {
                    mSerialOnly = true;
                }

                // The three-character keys need at least one value character after the key. They
                // are compared without lowercasing, so each key is checked in two spellings.
                if (lArg.Length > 3)
                {
                    var lArgKey = lArg.Substring(0, 3);

                    if ((lArgKey ?? "") == (StringDecoder.GetString(-15091600) ?? "") | (lArgKey ?? "") == (StringDecoder.GetString(-15091606) ?? ""))
                    {
                        mUrl = lArg.Substring(3);
                    }
                    else if ((lArgKey ?? "") == (StringDecoder.GetString(-15091612) ?? "") | (lArgKey ?? "") == (StringDecoder.GetString(-15091618) ?? ""))
                    {
                        // If the value does not parse, TryParse leaves mTimeout at 0 rather than
                        // keeping the default of 10.
                        int.TryParse(lArg.Substring(3), out mTimeout);
                    }
                }

                if (lArg.Length > 4)
                {
                    // The four-character keys are compared after lowercasing, and each is still
                    // tested against two decoded alternatives.
                    var lArgKey = lArg.ToLower().Substring(0, 4);

                    if ((lArgKey ?? "") == (StringDecoder.GetString(-15091640) ?? "") | (lArgKey ?? "") == (StringDecoder.GetString(-15091645) ?? ""))
                    {
                        mProxyHost = lArg.Substring(4);
                    }
                    else if ((lArgKey ?? "") == (StringDecoder.GetString(-15091650) ?? "") | (lArgKey ?? "") == (StringDecoder.GetString(-15091671) ?? ""))
                    {
                        mProxyUser = lArg.Substring(4);
                    }
                    else if ((lArgKey ?? "") == (StringDecoder.GetString(-15091676) ?? "") | (lArgKey ?? "") == (StringDecoder.GetString(-15091681) ?? ""))
                    {
                        mProxyPassword = lArg.Substring(4);
                    }
                    else if ((lArgKey ?? "") == (StringDecoder.GetString(-15091702) ?? "") | (lArgKey ?? "") == (StringDecoder.GetString(-15091707) ?? ""))
                    {
                        // If the value does not parse, mProxyPort becomes 0, which Main3 treats as
                        // no port.
                        int.TryParse(lArg.Substring(4), out mProxyPort);
                    }
                    else if ((lArgKey ?? "") == (StringDecoder.GetString(-15091472) ?? "") | (lArgKey ?? "") == (StringDecoder.GetString(-15091477) ?? ""))
                    {
                        mExpectedSerial = lArg.Substring(4);
                    }
                    else if ((lArgKey ?? "") == (StringDecoder.GetString(-15091482) ?? "") | (lArgKey ?? "") == (StringDecoder.GetString(-15091503) ?? ""))
                    {
                        mExpectedThumbprint = lArg.Substring(4);
                    }
                }
            }

            // Written before the URL check, so the argument log exists even when help is shown.
            // The proxy user and password are passed separately from the full argument list.
            mReport.WriteReport(lCommandLine, new string[] { mProxyUser, mProxyPassword });
            if ((mUrl ?? "") == (string.Empty ?? ""))
            {
                ShowHelp();
            }
        }

        static void Main3()
        {
            // This sets a process-wide callback, so it applies to every request this process
            // makes, including the one below.
            ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
            if (mUseSsl3)
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3;
            if (mUseTls)
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
            // Revocation checking must be on for the chain status to report Revoked, which the
            // callback tests first.
            ServicePointManager.CheckCertificateRevocationList = true;
            HttpWebRequest lWebRequest = (HttpWebRequest)WebRequest.Create(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(mUrl));

            // set proxy settings
            if ((mProxyHost ?? "") != (string.Empty ?? ""))
            {
                WebProxy lProxy;
                if (mProxyPort == 0)
                {
                    // With no port, the host string is used as given and local addresses are not
                    // bypassed.
                    lProxy = new WebProxy(mProxyHost, false);
                }
                else
                {
                    lProxy = new WebProxy(mProxyHost, mProxyPort);
                }

                // A user name equal to one decoded value turns off proxy credentials entirely. An
                // empty name uses the current process's network credentials.
                if ((mProxyUser.ToLower() ?? "") != (StringDecoder.GetString(-15091508) ?? ""))
                {
                    // determine credentials
                    if ((mProxyUser ?? "") == (string.Empty ?? ""))
                    {
                        lProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                    }
                    else
                    {
                        string lDomain = string.Empty;
                        if (mProxyUser.Split('\\').Length == 2)
                        {
                            lDomain = mProxyUser.Split('\\')[0];
                            // This overwrites the shared field, so it holds the bare user name
                            // after this point.
                            mProxyUser = mProxyUser.Split('\\')[1];
                        }

                        lProxy.Credentials = new NetworkCredential(mProxyUser, mProxyPassword, lDomain);
                    }
                }

                lWebRequest.Proxy = lProxy;
            }

            lWebRequest.KeepAlive = false;
            lWebRequest.Headers.Add(StringDecoder.GetString(-15091513), StringDecoder.GetString(-15091043));
            // The checked multiplication raises OverflowException for timeouts above about 2.1
            // million seconds; Run catches it.
            lWebRequest.Timeout = checked(mTimeout * 1000);
            lWebRequest.Method = StringDecoder.GetString(-15091530);
            lWebRequest.ContentType = StringDecoder.GetString(-15091552);
            lWebRequest.Headers.Add(HttpRequestHeader.CacheControl, StringDecoder.GetString(-15091553));
            lWebRequest.UserAgent = StringDecoder.GetString(-15091569);
            // The response is not used; the call only has to complete a handshake so that the
            // validation callback runs.
            lWebRequest.GetResponse();
            lWebRequest = null;
            // If the handshake never reached the callback, for example on a plain-HTTP URL, no
            // result exists, so an exception is thrown for Run to report.
            if (!mResultShown)
            {
                throw new Exception(StringDecoder.GetString(-15091434));
            }
        }

        /// <summary>
        /// Returns whether the platform found no policy errors, so the checks below report on the
        /// certificate but do not change whether the connection is accepted.
        /// </summary>
        private static bool ValidateServerCertificate(object pSender, X509Certificate pCert, X509Chain pChain, SslPolicyErrors pPolicyErrors)
        {
            if (mResultShown)
            {
                // Only show one result since the SSL certificate will be called more than once.
                return pPolicyErrors == SslPolicyErrors.None;
            }

            // Chain status carries Revoked only because Main3 enabled revocation list checking. A
            // revoked certificate is reported at once and the other checks are skipped.
            foreach (var lStatus in pChain.ChainStatus)
            {
                if (lStatus.Status == X509ChainStatusFlags.Revoked)
                {
                    mResultShown = true;
                    ResultPrinter.ExitWithError(StringDecoder.GetString(-15091221), mReport, false, false);
                    return false;
                }
            }

            if (!mSkipDomainCheck)
            {
                var pDomains = new List<string>();
                mReport.WriteLine(StringDecoder.GetString(-15091262), true);

                // Get common name.
                var pSubjects = pCert.Subject.Split(',');
                foreach (var pSubject in pSubjects)
                {
                    if (pSubject.Trim().StartsWith(StringDecoder.GetString(-15091295)))
                    {
                        pDomains.Add(pSubject.Split('=')[1]);
                        mReport.WriteLine(pSubject.Trim(), true);
                        break;
                    }
                }

                // Get SAN
                mReport.WriteLine(StringDecoder.GetString(-15091301), true);
                // Only the first extension whose OID matches is read; the loop stops after parsing
                // it.
                foreach (var pExtension in ((X509Certificate2)pCert).Extensions)
                {
                    if ((pExtension.Oid.Value ?? "") == (StringDecoder.GetString(-15090057) ?? ""))
                    {
                        // Extension as ASN encoded data.
                        var lEncodedData = new System.Security.Cryptography.AsnEncodedData(pExtension.Oid, pExtension.RawData);

                        // Format data in string.
                        var lFormatedData = lEncodedData.Format(false);

                        // Parse each entry.
                        foreach (var lEntry in lFormatedData.Split(','))
                        {
                            // The formatted extension text is split on commas, and each entry
                            // containing the decoded marker contributes the text after its first
                            // '='.
                            if (lEntry.Contains(StringDecoder.GetString(-15090073)))
                            {
                                pDomains.Add(lEntry.Split('=')[1]);
                                mReport.WriteLine(lEntry.Trim(), true);
                            }
                        }

                        break;
                    }
                }

                var lUri = new System.Uri(mUrl);
                mReport.WriteLine(StringDecoder.GetString(-15090081) + lUri.Host.ToLower(), true);

                bool lFoundMatch = false;
                foreach (var PDomain in pDomains)
                {
                    string lDomain = PDomain;
                    // Each name has two decoded substrings removed and is trimmed. The host passes
                    // if it ends with the result, so "mail.example.com" matches a cleaned name of
                    // "example.com".
                    lDomain = lDomain.Replace(StringDecoder.GetString(-15090101), "").Replace(StringDecoder.GetString(-15090108), "").Trim();
                    if (lUri.Host.ToLower().EndsWith(lDomain.ToLower()))
                    {
                        mReport.WriteLine(StringDecoder.GetString(-15090116) + lDomain, true);
                        lFoundMatch = true;
                        break;
                    }
                }

                if (!lFoundMatch)
                {
                    ResultPrinter.ExitWithError(StringDecoder.GetString(-15090135), mReport, false, false);
                }
            }
            else
            {
                mReport.WriteLine(StringDecoder.GetString(-15089948), true);
            }

            // get expiration date
            var lExpiration = Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(pCert.GetExpirationDateString());
            var lDifference = lExpiration.Subtract(DateTime.Now);
            // Math.Round rounds halves to even, so 30.6 days becomes 31 and 2.5 becomes 2. An
            // expired certificate gives a negative count.
            var lDiffDays = checked((int)Math.Round(lDifference.TotalDays));

            // compare serial number and/or Thumbprint
            var cWarnings = new List<string>();
            if (mExpectedSerial.Length > 0)
            {
                // Compared as exact strings, so letter case and spacing in the expected value must
                // match the certificate's own string form.
                if ((mExpectedSerial ?? "") != (pCert.GetSerialNumberString() ?? ""))
                {
                    cWarnings.Add(string.Format(StringDecoder.GetString(-15089983), pCert.GetSerialNumberString()));
                }
            }

            if (mExpectedThumbprint.Length > 0)
            {
                if ((mExpectedThumbprint ?? "") != (pCert.GetCertHashString() ?? ""))
                {
                    cWarnings.Add(string.Format(StringDecoder.GetString(-15090022), pCert.GetCertHashString()));
                }
            }

            // output
            if (mSerialOnly)
            {
                // Serial-only mode always reports 0 at ok level with the serial and thumbprint,
                // even when warnings or the expiry count would say otherwise.
                ResultPrinter.ExitWithCode(0, string.Format(StringDecoder.GetString(-15089808), pCert.GetSerialNumberString(), pCert.GetCertHashString()), ResultPrinter.ResultLevel.ok, false, mReport);
            }
            else if (cWarnings.Count > 0)
            {
                // Warnings are joined into one message at warning level, but the reported value is
                // still the day count.
                ResultPrinter.ExitWithCode(lDiffDays, string.Join(StringDecoder.GetString(-15089834), cWarnings.ToArray()), ResultPrinter.ResultLevel.warning, false, mReport);
            }
            else
            {
                ResultPrinter.ExitWithCode(lDiffDays, string.Format(StringDecoder.GetString(-15089841), lDiffDays), ResultPrinter.ResultLevel.ok, false, mReport);
            }

            // Set after output, so any later handshake callback returns through the early branch
            // at the top.
            mResultShown = true;
            return pPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Collects the usage lines into a list and hands them, with a title and another decoded
        /// string, to ResultPrinter's error form.
        /// </summary>
        static void ShowHelp()
        {
            var pContent = new List<string>();
            pContent.Add(StringDecoder.GetString(-15089894));
            pContent.Add(StringDecoder.GetString(-15089694));
            pContent.Add(StringDecoder.GetString(-15089748));
            pContent.Add(StringDecoder.GetString(-15090571));
            pContent.Add(StringDecoder.GetString(-15090627));
            pContent.Add(StringDecoder.GetString(-15090446));
            pContent.Add(StringDecoder.GetString(-15090482));
            pContent.Add(StringDecoder.GetString(-15090560));
            pContent.Add(StringDecoder.GetString(-15090371));
            pContent.Add(StringDecoder.GetString(-15090189));
            ResultPrinter.ShowErrorForm(StringDecoder.GetString(-15090250), pContent, mReport, StringDecoder.GetString(-15097274), false);
        }
    }

    [Microsoft.VisualBasic.HideModuleName()]
    [DebuggerNonUserCode()]
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
    internal sealed class SettingsProvider
    {
        /// <summary>
        /// Returns the shared default instance of the application settings class instead of
        /// creating a new one.
        /// </summary>
        internal static global::CustomSensors.My.MySettings GetSettings()
        {
            return global::CustomSensors.My.MySettings.Default;
        }
    }
}
