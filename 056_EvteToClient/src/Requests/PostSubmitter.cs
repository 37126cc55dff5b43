/*
 * Sends a set of name/value pairs to a URL and returns the response body as UTF-8 text. Callers
 * set Url, Type and items through the indexer, then call Post. Post encodes the pairs as a query
 * string, and GetPostData sends them either appended to the URL (GET) or as a form body (POST).
 * Failures come back as null, with the message kept in LastError. The constructor hooks a
 * process-wide certificate callback that records the server certificate subject, and Dispose
 * unhooks it.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using System.Security.Cryptography.X509Certificates;
using EvteTo;
using System.Net.Security;
using System.Web;
using EvteToClient.Properties;

namespace Requests
{
    public class PostSubmitter : IDisposable
    {
        /// <summary>
        /// Get is 0, the default, so a new instance sends GET until Type is set.
        /// </summary>
        public enum GetPostTypeEnum {Get=0, Post};
        
        private string m_urlString = string.Empty;
        private GetPostTypeEnum m_httpType;
        private NameValueCollection m_NameValueCollection = new NameValueCollection();
        private string _LastErrorMessage = "";
        private string _LastCertificateSubject;

        public PostSubmitter(){
            // The callback and Expect100Continue are process-wide ServicePointManager settings
            // that reach every HttpWebRequest in the process; each constructed instance adds one
            // more handler.
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(AcceptAllCertificatePolicy);

            // Without this, POST requests send an Expect: 100-continue header and wait for the
            // server's interim reply before sending the body.
            ServicePointManager.Expect100Continue = false;
        }
        
        public PostSubmitter(string urlString) : this() 
        {
            m_urlString = urlString;
        }

        /// <summary>
        /// Copies the subject of the server certificate, then accepts the connection only when
        /// validation reported no SSL policy errors.
        /// </summary>
        private bool AcceptAllCertificatePolicy(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (certificate != null)
            {
                _LastCertificateSubject = new string(certificate.Subject.ToCharArray());
            }
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // A new delegate for the same instance and method compares equal, so this removes the
            // handler the constructor added.
            ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(AcceptAllCertificatePolicy);
        }

        #endregion

        #region Properties
        public string LastCertificateSubject
        {
            get { return _LastCertificateSubject; }
        }

        public string Url
        {
            get { return m_urlString; }
            set { m_urlString = value; }
        }
        
        /// <summary>
        /// Setting an existing key replaces its value; when sent, only values are URL-encoded, and
        /// keys go out as given.
        /// </summary>
        public string this[string key]
        {
            get { return m_NameValueCollection[key]; }
            set { m_NameValueCollection[key] = value; }
        }

        public GetPostTypeEnum Type
        {
            get { return m_httpType; }
            set { m_httpType = value; }
        }

        public string LastError
        {
            get { return _LastErrorMessage; }
        }
        #endregion
        /// <summary>
        /// Encodes all items in insertion order, so q = "a b" and n = "1" give "q=a+b&amp;n=1".
        /// Returns the body, or null on any exception; LastError is not cleared by a later success.
        /// </summary>
        public string Post()
        {
            StringBuilder parameters = new StringBuilder();
            for (int i = 0; i < m_NameValueCollection.Count; i++)
            {
                EncodeAndAddItem(ref parameters, m_NameValueCollection.GetKey(i), m_NameValueCollection[i]);
            }

            string result = string.Empty;
            // Reset here, so afterwards the property holds only a subject seen during this call;
            // it stays null for plain http.
            _LastCertificateSubject = null;

            try
            {
                result = GetPostData(m_urlString, parameters.ToString());
            }
            catch (Exception exc)
            {
                result = null;
                _LastErrorMessage = exc.Message;
            }
            return result;
        }

        private string GetPostData(string urlString, string data2Send)
        {
            HttpWebRequest req = null;
            if (GetPostTypeEnum.Post == m_httpType)
            {
                Uri uriT = new Uri(urlString);
                req = (HttpWebRequest)WebRequest.Create(urlString);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = data2Send.Length;
                // The request stream is disposed before GetResponse is called, which ends the
                // body.
                using (var swT = req.GetRequestStream())
                {
                    var encoding = new UTF8Encoding();
                    var bytes = encoding.GetBytes(data2Send);
                    swT.Write(bytes, 0, bytes.Length);
                }
            }
            else
            {
                // GET puts the data after "?", so with no items the URL ends in "?".
                Uri uriT = new Uri(urlString + "?" + data2Send);
                req = (HttpWebRequest)WebRequest.Create(uriT);
                req.Method = "GET";
            }

            string Out = String.Empty;
            // Response, stream and reader are disposed in reverse order even if reading throws;
            // the body is decoded as UTF-8 whatever charset the server declares.
            using (var webResponse = req.GetResponse())
            using (var streamResponse = webResponse.GetResponseStream())
            using (var reader = new StreamReader(streamResponse, Encoding.UTF8))
            {
                Out = reader.ReadToEnd();
            }

            return Out;
        }
        
        /// <summary>
        /// Appends "key=encodedValue", preceded by "&amp;" unless the builder is empty; a null
        /// builder is replaced through ref.
        /// </summary>
        private void EncodeAndAddItem(ref StringBuilder parameters, string key, string value) 
        {
            if (parameters == null) 
            {
                parameters = new StringBuilder();
            }

            if (parameters.Length != 0) 
            {
                parameters.Append("&");
            }

            parameters.Append(key);
            parameters.Append("=");
            parameters.Append(HttpUtility.UrlEncode(value));
        }
    }
}
