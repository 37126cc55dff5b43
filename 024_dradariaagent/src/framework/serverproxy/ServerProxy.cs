using System;
using System.Net;
using log4net;

namespace dradaria.agent.framework.serverproxy
{
    /// <summary>
    /// The agent's link to the central server, through the server's SOAP client ServerMMSService (105,
    /// dradaria.agent.UpdateClient.ServerHealActions.dll, installed in the agent's bin folder). 105 is built on this
    /// framework's T_* types, so the framework takes the client by name at run time rather than referencing it.
    /// The server is the one in ServerConfig (the agent's ServerIP, Port and Protocol settings).
    /// </summary>
    public class ServerProxy
    {
        private const string ClientTypeName = "dradaria.agent.UpdateClient.ServerHealActions.ServerMMSService, dradaria.agent.UpdateClient.ServerHealActions";
        private static readonly ILog Log = LogManager.GetLogger(typeof(ServerProxy));
        private static readonly object instanceLock = new object();
        private static ServerProxy instance;

        private readonly dynamic service;
        private readonly int sessionID;

        /// <summary>The link with an open session (SessionHello); null while the server can't be reached.</summary>
        public static ServerProxy Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        try
                        {
                            instance = new ServerProxy();
                        }
                        catch (Exception e)
                        {
                            Log.Error("No session with the server at " + ServerConfig.Instance.ServerIP + ": " + e.Message);
                        }
                    }
                    return instance;
                }
            }
        }

        private ServerProxy()
        {
            service = Activator.CreateInstance(Type.GetType(ClientTypeName, true));
            ServerConfig config = ServerConfig.Instance;
            string path = new Uri((string)service.Url).AbsolutePath;
            service.Url = new UriBuilder(config.Protocol, config.ServerIP, config.Port, path).Uri.ToString();
            service.Proxy = GetWebProxy();
            int id;
            service.SessionHello(ApplianceConfig.Instance.ApplianceID, typeof(ServerProxy).Assembly.GetName().Version.ToString(),
                ApplianceConfig.Instance.ApplianceVersion, out id);
            sessionID = id;
        }

        /// <summary>The entries with the given names that the server holds for this appliance (ApplianceGetConfig).</summary>
        public T_Config[] GetConfig(string[] names)
        {
            return service.ApplianceGetConfig(sessionID, names);
        }

        /// <summary>The proxy named in ServerConfig, with the proxy credentials; null when none is set.</summary>
        public static IWebProxy GetWebProxy()
        {
            string proxy = ServerConfig.Instance.Proxy;
            if (string.IsNullOrEmpty(proxy))
                return null;
            WebProxy webProxy = new WebProxy(proxy, true);
            if (!string.IsNullOrEmpty(CredentialsConfig.Instance.ProxyUserName))
                webProxy.Credentials = new NetworkCredential(CredentialsConfig.Instance.ProxyUserName, CredentialsConfig.Instance.ProxyPassword);
            return webProxy;
        }
    }
}
