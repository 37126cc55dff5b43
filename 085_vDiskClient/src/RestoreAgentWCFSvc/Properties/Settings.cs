// The restore agent's settings (RestoreAgentWCFSvc.exe.config, applicationSettings), with their defaults.
using System.Configuration;

namespace RestoreAgentWCFSvc.Properties
{
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>How often the expiration thread looks for clones whose time is up.</summary>
        [ApplicationScopedSetting, DefaultSettingValue("60")]
        public uint ExpirationMonitoringWaitIntervalSeconds
        {
            get { return (uint)this["ExpirationMonitoringWaitIntervalSeconds"]; }
            set { this["ExpirationMonitoringWaitIntervalSeconds"] = value; }
        }

        /// <summary>Folder of the session store (empty: the common application data folder).</summary>
        [ApplicationScopedSetting, DefaultSettingValue("")]
        public string PersistenceFolder
        {
            get { return (string)this["PersistenceFolder"]; }
            set { this["PersistenceFolder"] = value; }
        }
    }
}
