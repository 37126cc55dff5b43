// Transport of the SDK replacements in stubs/ (the 1.3.19 SDK here, and the CloudWatch client of
// stubs/AWSSDK.CloudWatch, which links this file): each call is a real Query-API request (Action,
// Version and the parameters as a form POST) to the client's ServiceURL, through the given proxy
// (else the system's default web proxy), signed with SigV4 by the served AWSSDK.Core's signer;
// the XML answer is returned, and an error answer is thrown as the service's exception.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Amazon.Runtime;
using Amazon.Runtime.Signing;

namespace Amazon.Util
{
    /// <summary>The request/answer exchange of one service endpoint.</summary>
    internal class QueryService
    {
        readonly AWSCredentials credentials;
        readonly Uri url;
        readonly string version;
        readonly Func<string, string, HttpStatusCode, Exception> error;

        public IWebProxy Proxy { get; set; }
        public TimeSpan? Timeout { get; set; }
        public string UserAgent { get; set; }
        /// <summary>The signing region; when null, the one in the host name.</summary>
        public string Region { get; set; }

        public QueryService(string accessKey, string secretKey, string serviceUrl, string version, Func<string, string, HttpStatusCode, Exception> error)
        {
            credentials = new BasicAWSCredentials(accessKey, secretKey);
            url = new Uri(serviceUrl.EndsWith("/") ? serviceUrl : serviceUrl + "/");
            this.version = version;
            this.error = error;
        }

        public XElement Call(string action, params string[] nameValues)
        {
            var form = new StringBuilder("Action=" + action + "&Version=" + version);
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                if (nameValues[i + 1] != null) form.Append("&" + Uri.EscapeDataString(nameValues[i]) + "=" + Uri.EscapeDataString(nameValues[i + 1]));
            }
            byte[] body = Encoding.UTF8.GetBytes(form.ToString());

            // the host is <service>.<region>.amazonaws.com
            string[] host = url.Host.Split('.');
            var signing = new AWSSigningRequest { HttpMethod = System.Net.Http.HttpMethod.Post, RequestUri = url, Content = body };
            signing.Headers["Content-Type"] = "application/x-www-form-urlencoded; charset=utf-8";
            var signed = AWSSigV4Signer.Sign(signing, new AWSSigV4Parameters
            {
                Credentials = credentials,
                Region = RegionEndpoint.GetBySystemName(Region ?? (host.Length > 3 ? host[1] : "us-east-1")),
                Service = host[0],
                SignedAt = DateTime.UtcNow,
            });

            var web = (HttpWebRequest)WebRequest.Create(url);
            web.Method = "POST";
            web.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            if (Proxy != null) web.Proxy = Proxy;
            if (Timeout.HasValue) web.Timeout = (int)Timeout.Value.TotalMilliseconds;
            if (UserAgent != null) web.UserAgent = UserAgent;
            foreach (var h in signed.Headers.Where(h => !new[] { "host", "content-type", "content-length" }.Contains(h.Key.ToLowerInvariant())))
            {
                web.Headers[h.Key] = h.Value;
            }
            using (Stream s = web.GetRequestStream()) s.Write(body, 0, body.Length);

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)web.GetResponse();
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                response = (HttpWebResponse)e.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                string text = reader.ReadToEnd();
                XDocument doc;
                try { doc = XDocument.Parse(text); }
                catch (System.Xml.XmlException) { throw error(text, null, response.StatusCode); }
                XElement fault = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "Error");
                if (fault != null || (int)response.StatusCode >= 300)
                {
                    throw error(Value(fault, "Message") ?? response.StatusDescription, Value(fault, "Code"), response.StatusCode);
                }
                return doc.Root;
            }
        }

        /// <summary>The text of the first element named so below e (any namespace), or null.</summary>
        public static string Value(XElement e, string name)
        {
            return e == null ? null : e.Descendants().Where(d => d.Name.LocalName == name).Select(d => d.Value).FirstOrDefault();
        }

        /// <summary>The elements named so below e, any namespace.</summary>
        public static IEnumerable<XElement> All(XElement e, string name)
        {
            return e.Descendants().Where(d => d.Name.LocalName == name);
        }
    }
}
