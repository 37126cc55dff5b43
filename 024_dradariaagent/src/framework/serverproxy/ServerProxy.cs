using System.Collections.Generic;
using System.Net;

namespace dradaria.agent.framework.serverproxy
{
    /// <summary>
    /// The agent's link to the central server. The central server (it commands the agents) is not in the tree:
    /// this is its plain stand-in, holding the configuration entries set on it; GetConfig answers from them.
    /// </summary>
    public class ServerProxy
    {
        private static readonly ServerProxy instance = new ServerProxy();
        private readonly Dictionary<string, T_Config> configs = new Dictionary<string, T_Config>();

        public static ServerProxy Instance
        {
            get { return instance; }
        }

        public void SetConfig(T_Config config)
        {
            lock (configs)
                configs[config.name] = config;
        }

        /// <summary>The entries with the given names that the server has sent, in the order asked.</summary>
        public T_Config[] GetConfig(string[] names)
        {
            List<T_Config> found = new List<T_Config>();
            lock (configs)
                foreach (string name in names)
                    if (configs.ContainsKey(name))
                        found.Add(configs[name]);
            return found.ToArray();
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
