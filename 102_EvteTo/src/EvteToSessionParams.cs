/*
 * Holds the connection settings for one session: server, credentials, web port and whether it is
 * secure, CIM ports, cache lifetime and a logger. Every value is fixed at construction except
 * CacheLifeTime, which code in the same assembly can change. GetKey combines the identifying
 * values into one string.
 */
using System.Collections.Generic;
using log4net;

namespace EvteTo
{
    public class EvteToSessionParams
    {
        private string _sessionID;
        private string _serverName;
        private string _userName;
        private string _password;
        private int _WebPort;
        private bool _webPortSecure;
        private IEnumerable<int> _CimPorts;
        private double _cacheLifeTime;
        private ILog _logger;

        public EvteToSessionParams(
            string sessionID,
            double cacheLifeTime,
            string serverName,
            string userName,
            string Password,
            int webPort,
            bool webPortSecure,
            IEnumerable<int> cimPorts,
            ILog logger)
        {
            _sessionID = sessionID;
            _cacheLifeTime = cacheLifeTime;
            _serverName = serverName;
            _userName = userName;
            _password = Password;
            _WebPort = webPort;
            _webPortSecure = webPortSecure;
            _CimPorts = cimPorts;
            _logger = logger;
        }

        public string SessionID
        {
            get { return _sessionID; }
        }

        public string ServerName
        {
            get { return _serverName; }
        }

        public string UserName
        {
            get { return _userName; }
        }

        public string Password
        {
            get { return _password; }
        }

        public double CacheLifeTime
        {
            get { return _cacheLifeTime; }
            // Only code in the same assembly can change the lifetime after construction; outside
            // callers can only read it.
            internal set { _cacheLifeTime = value; }
        }

        public int WebPort
        {
            get { return _WebPort; }
        }

        public bool WebPortSecure
        {
            get { return _webPortSecure; }
        }

        public IEnumerable<int> CimPorts
        {
            get { return _CimPorts; }
        }

        public ILog Logger
        {
            get { return _logger; }
        }

        /// <summary>
        /// Joins SessionID, ServerName and UserName with underscores, then appends Password with no
        /// separator: "s1", "srv", "bob", "pw" gives "s1_srv_bobpw". string.Concat treats null
        /// parts as empty, so a null server name gives "s1__bobpw".
        /// </summary>
        public string GetKey()
        {
            return string.Concat(
                SessionID, "_",
                ServerName, "_",
                UserName, Password);
        }
    }
}
