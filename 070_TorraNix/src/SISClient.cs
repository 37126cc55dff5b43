using System;
using System.Xml.Linq;

namespace TorraNix
{
    /// <summary>
    /// Asks the SIS server which PatchIt tool belongs to an appliance version: an HTTP GET of
    /// the SIS url with "applianceVersion=..." added, answered by an XML document holding the
    /// elements PatchItURL, PatchItVersion, PatchItSizeInBytes and PatchItChecksum. When the
    /// server can't be reached or answers nonsense, the values stay null.
    /// </summary>
    class SISClient
    {
        private readonly AgentLog _log;

        public SISClient(string sisServerUrl, string applianceVersion)
            : this(sisServerUrl, applianceVersion, false)
        {
        }

        /// <param name="verbose">Logs the answer as received.</param>
        public SISClient(string sisServerUrl, string applianceVersion, bool verbose)
        {
            _log = new AgentLog(AgentLog.LoggerType.UpdateManager);
            if (string.IsNullOrEmpty(sisServerUrl))
            {
                _log.Error("There is no SIS server url");
                return;
            }

            string url = sisServerUrl + (sisServerUrl.Contains("?") ? "&" : "?") + "applianceVersion=" + Uri.EscapeDataString(applianceVersion ?? string.Empty);
            try
            {
                string answer;
                using (ExtendedWebClient client = new ExtendedWebClient())
                {
                    client.Timeout = 60 * 1000;
                    if (AdministrationManager.Instance().GetConfigurationProxy() != null)
                        client.Proxy = AdministrationManager.Instance().GetConfigurationProxy();
                    answer = client.DownloadString(url);
                }
                if (verbose)
                    _log.TraceFormat("SIS({0}) answered {1}", url, answer);

                XElement root = XDocument.Parse(answer).Root;
                PatchItURL = Value(root, "PatchItURL");
                PatchItSizeInBytes = Value(root, "PatchItSizeInBytes");
                PatchItChecksum = Value(root, "PatchItChecksum");
                string version = Value(root, "PatchItVersion");
                if (!string.IsNullOrEmpty(version))
                    PatchItVersion = new Version(version);
            }
            catch (Exception e)
            {
                _log.ErrorFormat("Couldn't get PatchIt details from SIS({0}). {1}", url, e.Message);
            }
        }

        public string PatchItURL { get; private set; }
        public Version PatchItVersion { get; private set; }
        public string PatchItSizeInBytes { get; private set; }
        public string PatchItChecksum { get; private set; }

        private static string Value(XElement root, string name)
        {
            XElement element = root.Element(name);
            return element == null ? null : element.Value.Trim();
        }
    }
}
