using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace TorraNix
{
    /// <summary>
    /// The service's settings, kept in TorraNixConfiguration.xml beside the program. Every setter writes the
    /// file at once. The proxy is kept encrypted for the current account (ProxyEncrypt); a plain
    /// "Proxy" entry is moved there by AdministrationManager.
    /// </summary>
    class Configuration
    {
        public static readonly string FileName = "TorraNixConfiguration.xml";
        public static readonly string ApplianceConfigFileName = "ApplianceConfig.xml";
        private const int DefaultTestHeadTimeout = 60; // seconds

        private readonly AgentLog _log;
        private readonly string _file;
        private readonly object _lock = new object();

        private string _cacheLocation = string.Empty;
        private ulong _cacheSizeInMBs;
        private int _logLevel;
        private string _proxy = string.Empty;
        private string _proxyEncrypted = string.Empty;
        private string _sisServerUrl = string.Empty;
        private string _applianceVersion = string.Empty;
        private bool _cachingEnabled;
        private string _cacheFilesDeleted = string.Empty;
        private string _cacheDeletedInBytes = string.Empty;
        private int _testHeadTimeout = DefaultTestHeadTimeout;

        public Configuration()
        {
            _log = new AgentLog(AgentLog.LoggerType.AdministrationManager);
            _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
            Read();
        }

        /// <summary>
        /// True once the configuration file has been read or written.
        /// </summary>
        public bool Present { get; private set; }

        public string CacheLocation { get { return _cacheLocation; } set { _cacheLocation = value ?? string.Empty; Write(); } }
        public ulong CacheSizeInMBs { get { return _cacheSizeInMBs; } set { _cacheSizeInMBs = value; Write(); } }
        public int LogLevel { get { return _logLevel; } set { _logLevel = value; Write(); } }
        public string SisServerUrl { get { return _sisServerUrl; } set { _sisServerUrl = value ?? string.Empty; Write(); } }
        public string ApplianceVersion { get { return _applianceVersion; } set { _applianceVersion = value ?? string.Empty; Write(); } }
        public bool CachingEnabled { get { return _cachingEnabled; } set { _cachingEnabled = value; Write(); } }
        public string CacheFilesDeleted { get { return _cacheFilesDeleted; } set { _cacheFilesDeleted = value ?? string.Empty; Write(); } }
        public string CacheDeletedInBytes { get { return _cacheDeletedInBytes; } set { _cacheDeletedInBytes = value ?? string.Empty; Write(); } }
        public int TestHeadTimeout { get { return _testHeadTimeout; } }

        /// <summary>
        /// Plain proxy as an older configuration file may hold it.
        /// </summary>
        public string Proxy { get { return _proxy; } set { _proxy = value ?? string.Empty; Write(); } }

        /// <summary>
        /// The proxy as the administrator gives it, "[user[:password]@]host[:port]"; stored
        /// encrypted.
        /// </summary>
        public string ProxyEncrypt
        {
            get { return Decrypt(_proxyEncrypted); }
            set { _proxyEncrypted = Encrypt(value); Write(); }
        }

        public string ProxyString
        {
            get
            {
                string proxy = ProxyEncrypt;
                int at = proxy.LastIndexOf('@');
                return at < 0 ? proxy : proxy.Substring(at + 1);
            }
        }

        public string ProxyUsername
        {
            get { return ProxyCredential(0); }
        }

        public string ProxyPassword
        {
            get { return ProxyCredential(1); }
        }

        public void WriteConfigFileIfNotFound()
        {
            if (!File.Exists(_file))
                Write();
        }

        /// <summary>
        /// Value of the element named key in the probe's ApplianceConfig.xml beside the program, or
        /// an empty string when the file or the element is missing.
        /// </summary>
        public static string ProcessApplianceConfig(string key, AgentLog log)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ApplianceConfigFileName);
            try
            {
                if (!File.Exists(file))
                    return string.Empty;
                XElement element = XDocument.Load(file).Descendants(key).FirstOrDefault();
                return element == null ? string.Empty : element.Value.Trim();
            }
            catch (Exception e)
            {
                log.ErrorFormat("Couldn't read {0} from {1}. {2}", key, file, e.Message);
                return string.Empty;
            }
        }

        private string ProxyCredential(int index)
        {
            string proxy = ProxyEncrypt;
            int at = proxy.LastIndexOf('@');
            if (at < 0)
                return string.Empty;
            string[] credentials = proxy.Substring(0, at).Split(new[] { ':' }, 2);
            return credentials.Length > index ? credentials[index] : string.Empty;
        }

        private void Read()
        {
            if (!File.Exists(_file))
            {
                _log.WarnFormat("Configuration file {0} not found", _file);
                return;
            }

            try
            {
                XElement root = XDocument.Load(_file).Root;
                _cacheLocation = Value(root, "CacheLocation");
                ulong.TryParse(Value(root, "CacheSizeInMBs"), out _cacheSizeInMBs);
                int.TryParse(Value(root, "LogLevel"), out _logLevel);
                _proxy = Value(root, "Proxy");
                _proxyEncrypted = Value(root, "ProxyEncrypt");
                _sisServerUrl = Value(root, "SisServerUrl");
                _applianceVersion = Value(root, "ApplianceVersion");
                bool.TryParse(Value(root, "CachingEnabled"), out _cachingEnabled);
                _cacheFilesDeleted = Value(root, "CacheFilesDeleted");
                _cacheDeletedInBytes = Value(root, "CacheDeletedInBytes");
                if (!int.TryParse(Value(root, "TestHeadTimeout"), out _testHeadTimeout) || _testHeadTimeout <= 0)
                    _testHeadTimeout = DefaultTestHeadTimeout;
                Present = true;
            }
            catch (Exception e)
            {
                _log.ErrorFormat("Couldn't read configuration file {0}. {1}", _file, e);
            }
        }

        private static string Value(XElement root, string name)
        {
            XElement element = root.Element(name);
            return element == null ? string.Empty : element.Value.Trim();
        }

        private void Write()
        {
            lock (_lock)
            {
                try
                {
                    new XDocument(new XElement("Configuration",
                        new XElement("CacheLocation", _cacheLocation),
                        new XElement("CacheSizeInMBs", _cacheSizeInMBs.ToString(CultureInfo.InvariantCulture)),
                        new XElement("LogLevel", _logLevel.ToString(CultureInfo.InvariantCulture)),
                        new XElement("Proxy", _proxy),
                        new XElement("ProxyEncrypt", _proxyEncrypted),
                        new XElement("SisServerUrl", _sisServerUrl),
                        new XElement("ApplianceVersion", _applianceVersion),
                        new XElement("CachingEnabled", _cachingEnabled ? "true" : "false"),
                        new XElement("CacheFilesDeleted", _cacheFilesDeleted),
                        new XElement("CacheDeletedInBytes", _cacheDeletedInBytes),
                        new XElement("TestHeadTimeout", _testHeadTimeout.ToString(CultureInfo.InvariantCulture)))).Save(_file);
                    Present = true;
                }
                catch (Exception e)
                {
                    _log.ErrorFormat("Couldn't write configuration file {0}. {1}", _file, e);
                }
            }
        }

        private string Encrypt(string plain)
        {
            if (string.IsNullOrEmpty(plain))
                return string.Empty;
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        private string Decrypt(string encrypted)
        {
            if (string.IsNullOrEmpty(encrypted))
                return string.Empty;
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(encrypted), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (Exception e)
            {
                _log.ErrorFormat("Couldn't decrypt proxy. {0}", e.Message);
                return string.Empty;
            }
        }
    }
}
