using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using dradaria.agent.framework.serverproxy;

namespace dradaria.agent.framework.rpc
{
    /// <summary>Fetches files over HTTP(S), through the agent's proxy when one is set.</summary>
    public static class FileDownloader
    {
        /// <summary>Downloads a full URL to a local file.</summary>
        public static void Download(string url, string localPath)
        {
            using (WebClient client = new WebClient())
            {
                IWebProxy proxy = ServerProxy.GetWebProxy();
                if (proxy != null)
                    client.Proxy = proxy;
                client.DownloadFile(url, localPath);
            }
        }

        /// <summary>Downloads a path of the central server (ServerConfig's protocol, address and port), or a full URL.</summary>
        public static void DownloadFromServer(string serverSubPath, string localPath)
        {
            if (serverSubPath.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                Download(serverSubPath, localPath);
                return;
            }
            ServerConfig server = ServerConfig.Instance;
            Download(string.Format("{0}://{1}:{2}/{3}", server.Protocol, server.ServerIP, server.Port, serverSubPath.TrimStart('/')), localPath);
        }
    }

    public static class SHA1Helper
    {
        /// <summary>SHA-1 of a file as hex pairs joined by '-', or null when the file can't be read.</summary>
        public static string encodeFile(string path, object state)
        {
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (SHA1 sha1 = SHA1.Create())
                    return BitConverter.ToString(sha1.ComputeHash(stream));
            }
            catch (IOException)
            {
                return null;
            }
        }
    }

    /// <summary>What the agent is doing; PLUGIN while it is being replaced by a new version.</summary>
    public enum AgentStatus { RUNNING, PLUGIN }

    public class StatusMachine
    {
        private static readonly StatusMachine instance = new StatusMachine();

        public static StatusMachine Instance
        {
            get { return instance; }
        }

        public AgentStatus Status { get; set; }
    }
}
