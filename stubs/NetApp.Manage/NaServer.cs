// Stands in for NetApp.Manage.NaServer of the vendor's ONTAPI client library: sends one API call as
// an HTTP(S) POST of <netapp version=.. xmlns=..><api/></netapp> to the cluster's XML request
// servlet with Basic auth and returns the <results> element. Only the members the parts call.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace NetApp.Manage
{
    public class NaServer
    {
        public enum SERVER_TYPE { FILER }
        public enum TRANSPORT_TYPE { HTTP, HTTPS }
        public enum AUTH_STYLE { LOGIN_PASSWORD, LOGIN }

        private const string ServletPath = "/servlets/netapp.servlets.admin.XMLrequest_filer";
        private static readonly XNamespace Ns = "http://www.netapp.com/filer/admin";

        private readonly string _host;
        private readonly int _majorVersion;
        private readonly int _minorVersion;
        private string _user;
        private string _password;
        private int? _port;

        public NaServer(string host, int majorVersion, int minorVersion)
        {
            _host = host;
            _majorVersion = majorVersion;
            _minorVersion = minorVersion;
        }

        public SERVER_TYPE ServerType { get; set; }
        public TRANSPORT_TYPE TransportType { get; set; }
        public AUTH_STYLE Style { get; set; }
        /// <summary>Seconds to wait for a reply.</summary>
        public int TimeOut { get; set; } = 60;

        public int Port
        {
            get { return _port ?? (TransportType == TRANSPORT_TYPE.HTTPS ? 443 : 80); }
            set { _port = value; }
        }

        public void SetAdminUser(string user, string password)
        {
            _user = user;
            _password = password;
        }

        public NaElement InvokeElem(NaElement api)
        {
            var doc = new XDocument(new XElement(Ns + "netapp",
                new XAttribute("version", _majorVersion + "." + _minorVersion), api.ToXElement(Ns)));
            var body = Encoding.UTF8.GetBytes(doc.ToString(SaveOptions.DisableFormatting));
            var scheme = TransportType == TRANSPORT_TYPE.HTTPS ? "https" : "http";
            var request = (HttpWebRequest)WebRequest.Create(new UriBuilder(scheme, _host, Port, ServletPath).Uri);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Timeout = request.ReadWriteTimeout = TimeOut * 1000;
            request.Headers[HttpRequestHeader.Authorization] =
                "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_user + ":" + _password));

            string reply;
            try
            {
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    reply = reader.ReadToEnd();
            }
            catch (WebException e) when (e.Status == WebExceptionStatus.Timeout)
            {
                throw new TimeoutException("No reply from " + _host + " within " + TimeOut + " s", e);
            }
            catch (WebException e) when ((e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.Unauthorized)
            {
                throw new NaAuthException("Authorization failed: server " + _host + " returned 401 Unauthorized", e);
            }
            catch (WebException e)
            {
                throw new NaProtocolException(e.Message, e);
            }

            XElement results;
            try
            {
                results = XDocument.Parse(reply).Root?.Elements().FirstOrDefault(x => x.Name.LocalName == "results");
            }
            catch (Exception e)
            {
                throw new NaProtocolException("Invalid reply: " + e.Message, e);
            }
            if (results == null)
                throw new NaProtocolException("Reply holds no results element");

            var result = NaElement.FromXElement(results);
            if (result.GetAttr("status") == "failed")
                throw new NaApiFailedException(result.GetAttr("reason"));
            return result;
        }
    }
}
