using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Calvenia.My;
using Newtonsoft.Json;

namespace Activation
{
    /// <summary>
    /// Asks the monitoring web service for its checks: an HTTP GET of the address in the setting
    /// ServiceUrl with the application key (header App-Key) and the account (basic
    /// authentication), through the proxy when one is given. The JSON answer is handed to the
    /// registered callbacks as an XmlDocument (root element "response"); a failure is handed on as
    /// the exception.
    /// </summary>
    internal sealed class RequestDispatcher
    {
        internal delegate void ResponseCallback(XmlDocument response, Exception error);

        private ResponseCallback callbacks;

        /// <summary>Registers a callback for the next answers.</summary>
        internal void AddCallback(ResponseCallback callback)
        {
            callbacks = (ResponseCallback)Delegate.Combine(callbacks, callback);
        }

        /// <summary>Removes a registered callback.</summary>
        internal void RemoveCallback(ResponseCallback callback)
        {
            callbacks = (ResponseCallback)Delegate.Remove(callbacks, callback);
        }

        /// <summary>Sends the request and hands its answer to the registered callbacks.</summary>
        internal void Send(string appKey, string userName, string password, string proxyAddress, string proxyUser, string proxyPassword)
        {
            XmlDocument response = null;
            Exception error = null;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(MySettings.Default.ServiceUrl);
                request.Headers.Add("App-Key", appKey);
                request.Headers.Add(HttpRequestHeader.Authorization, "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password)));
                if (proxyAddress != string.Empty)
                {
                    var proxy = new WebProxy(proxyAddress);
                    if (proxyUser != string.Empty)
                    {
                        proxy.Credentials = new NetworkCredential(proxyUser, proxyPassword);
                    }
                    request.Proxy = proxy;
                }
                using (var answer = request.GetResponse())
                using (var reader = new StreamReader(answer.GetResponseStream()))
                {
                    response = JsonConvert.DeserializeXmlNode(reader.ReadToEnd(), "response");
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }
            callbacks?.Invoke(response, error);
        }
    }
}
