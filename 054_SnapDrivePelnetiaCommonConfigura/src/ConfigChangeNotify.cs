using System;
using System.Configuration;
using System.Globalization;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Resources;

    /// <summary>
    /// class handles notification of setting changes, to subscribers and
    /// to default setting cache
    /// </summary>
    public class ConfigChangeNotify
    {
        #region Private_events
        /// <summary>
        /// delegate for handling storage connection change notifications
        /// </summary>
        private static event ConfigStorageConnectionChangeEvent storageConnectionChangedEvent;

        #endregion // Private_events
        #region Internal_helpers
        /// <summary>
        /// called when a setting has changed
        /// </summary>
        /// <param name="settingIn">setting that was changed</param>
        /// <param name="change">type of change</param>
        internal void NotifyOfConfigurationChange(ConfigSettingBase settingIn, ConfigSettingChange change)
        {
            PelnetiaLogger.LogBeginFunction();

            SettingStorageConnection sef_cached = null;

            try
            {
                // The cast yields null for any other setting type, so the null check below covers
                // both a null argument and a wrong type.
                sef_cached = settingIn as SettingStorageConnection;

                //  bad function precondition IA
                if (null == sef_cached)
                {
                    // Any exception thrown in this try, including this one, is caught below and
                    // only logged, so callers never see a failure from this method.
                    ConfigError.ThrowTypeError(typeof(TimeoutException), SDResources.CONFIGCH_INVALIDNUL_124);
                }

                //  default settings are not passed on to subscribers
                if (sef_cached.DefaultSetting)
                {
                    PelnetiaLogger.LogTrace(String.Format(CultureInfo.CurrentCulture,
                        "UpdateCache, skipping default setting, currently no reason to populate cache with that setting, change '{0}' for setting '{1}'",
			change, settingIn.GetId()));
                    return;
                }

                // The null check is needed because invoking an event with no subscribers would
                // throw.
                if (null != storageConnectionChangedEvent)
                {
                    PelnetiaLogger.LogTrace(String.Format(CultureInfo.CurrentCulture,
                                                     "UpdateCache, notifying callers of configuration change '{0}' for setting '{1}'",
                                                     change, settingIn.GetId()));
                    // Subscribers run on the caller's thread, and one subscriber throwing stops
                    // the rest and lands in the catch below.
                    storageConnectionChangedEvent(sef_cached, change);
                }
            }
            catch (Exception ex)
            {
                String configKey = String.Empty;

                // sef_cached is null when the cast failed, and the log then shows an empty setting
                // name.
                if (null != sef_cached)
                {
                    configKey = sef_cached.ToString();
                }

                PelnetiaLogger.LogCriticalError(String.Format(CultureInfo.CurrentCulture,
                    "Failed to notify callers of configuration change '{0}' for setting '{1}'",
		    change, configKey), ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion // Internal_helpers


        /// <summary>
        /// subscribe to notification on setting changes
        /// </summary>
        /// <param name="callback">event delegate to processing change</param>
        /// <returns>true</returns>
        public Boolean SubscribeToChangeNotification(ConfigStorageConnectionChangeEvent callback)
        {
            PelnetiaLogger.LogBeginFunction();
            // This stays false unless the add succeeds, so a throw during the add still runs the
            // finally and logs the end of the call.
            Boolean retSetup = false;

            //  handle bad arguments
            if (null == callback)
            {
                // A null callback returns before the finally is entered, so no end-of-function
                // entry is logged for it.
                return false;
            }

            try
            {
                // The event is static, so a subscription through any instance is shared by all
                // instances and lasts until it is removed.
                storageConnectionChangedEvent += callback;
                retSetup = true;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return retSetup;
        }


        /// <summary>
        /// unsubscribe to notification on setting changes
        /// </summary>
        /// <param name="callback">event delegate to processing change</param>
        /// <returns>true</returns>
        public Boolean UnsubscribeToChangeNotification(ConfigStorageConnectionChangeEvent callback)
        {
            PelnetiaLogger.LogBeginFunction();

            //  handle bad arguments
            if (null == callback)
            {
                // A null callback leaves the subscriber list unchanged and returns false without
                // logging the end of the call.
                return false;
            }

            // Removing a callback that was never added has no effect, and the method still returns
            // true.
            storageConnectionChangedEvent -= callback;

            PelnetiaLogger.LogEndFunction();

            return true;
        }
    }
}
