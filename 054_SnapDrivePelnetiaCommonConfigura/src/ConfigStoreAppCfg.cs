using System;
using System.Configuration;
using System.Linq;
using System.IO;
using System.Threading;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// This class allocates application configuration for a current application.
    /// </summary>
    public class ConfigStoreAppCfg : IConfigStore
    {
        #region App Cfg specific handlers

        /// <summary>
        /// .NET Application's configuraiton cachhe maintained on per applicaton, url context, domain basis. Theoretically it shouldn't matter but
        /// we are going to lock on a static variable for now as we don't do a lot of operations through this at this time. This could affect 
        /// performance in a multi set get senario where each process has a lots of storage systems to get/set. Such a situation
        /// is not expected at this time in the design. Select product requirements are used as the basis.
        /// </summary>
        static bool loadConfigAttempted = false;
        /// <summary>
        /// appConfig and loadConfigAttempted are static and shared by all instances, but File and
        /// scope belong to each instance. The first instance to load decides which configuration
        /// every later Allocate returns, until SetFile resets them.
        /// </summary>
        static System.Configuration.Configuration appConfig = null;

        /// <summary>
        /// Allocate keeps this monitor held after it returns. Monitor ownership is per thread, so
        /// Release must run on the allocating thread. Nested Allocate calls on one thread re-enter
        /// and need the same number of Releases.
        /// </summary>
        private static volatile object lockConfig = new object();
        ExeConfigurationFileMap file;

        /// <summary>
        /// The configuration location where this store is loacted.
        /// </summary>
        public ExeConfigurationFileMap File
        {
            get { return file; }
            private set { file = value; }
        }

        /// <summary>
        /// This is the user scope from which a setting should be; will be looked for, or found.
        /// </summary>
        ConfigurationUserLevel locationUserLevelScope;
        public ConfigurationUserLevel LocationUserLevelScope
        {
            get { return locationUserLevelScope; }
            private set { locationUserLevelScope = value; }
        }

        #endregion

        #region  Attempt Management
        /// <summary>
        /// Timeout when allocating a resource
        /// </summary>
        TimeSpan allocateTimeout = TimeSpan.FromDays(4);
        public TimeSpan AllocateTimeout
        {
            get { return allocateTimeout; }
            set { allocateTimeout = value; }
        }

        #endregion

        #region Constructors
        string configFullPath = string.Empty;
        private readonly string configFile = "Pelnetia.Config";

        /// <summary>
        /// Default constructor for the configstore for application configuration files. Presides over the complete shared multi 
        /// threaded store for the setting instances. While the store is responsible for loaidng the applicaiton configuraiton for
        /// each of the setting instances, it will not make any attempts to prevent mulitple threads from accessing the underlying 
        /// data in the application context in the respecitive memeory location. This will imply data race when there are simultaneous
        /// operation on the same data.
        /// </summary>
        public ConfigStoreAppCfg()
        {
            File = new ExeConfigurationFileMap();
            // The default file is Pelnetia.Config in the application base directory, not the
            // executable's own .config file.
            configFullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configFile);
            File.ExeConfigFilename = configFullPath;
            LocationUserLevelScope = ConfigurationUserLevel.None;
            AllocateTimeout = allocateTimeout;
        }
        #endregion

        /// <summary>
        /// Set the current configuration file, to the file provided. Optionally, the current configuration file will be backed up and renamed with extention 'backup'. This
        /// is opportunistic only and no error will be raised if the original configuration is not backed up.
        /// </summary>
        /// <param name="description">any back up related message is returned in description.</param>
        /// <param name="configFileNew"></param>
        /// <param name="configFileBackup"></param>
        public void SetFile(out string description, string configFileNew, bool configFileBackup = false)
        {
            description = string.Empty;
            lock (lockConfig)
            {
                try
                {

                    //Backup the existing file
                    if (configFileBackup)
                    {
                        // The backup is taken from the current path before that path is replaced
                        // below. Failures in copy or delete are swallowed, and description is
                        // already set before either runs.
                        string backup = configFullPath + ".backup";
                        string format = "The previous version has been copied to:{0}. Please copy those settings to the new file:{1}";
                        description = String.Format(format, backup, configFullPath);

                        System.IO.File.Copy(configFullPath, backup, true);
                        System.IO.File.Delete(configFullPath);
                    }
                }
                catch
                {
                }

                //Setup for the new file
                loadConfigAttempted = false;
                // Resetting the cache and the flag makes the next Allocate open the new file.
                appConfig = null;

                File = new ExeConfigurationFileMap();
                File.ExeConfigFilename = configFileNew;
                configFullPath = configFileNew;
            }
        }
        /// <summary>
        /// Reserves a resouce approporiate for setting type that needs to be hosted in ths store.
        /// So far this class is a configuration store that returns the application config represented by config setting instances that host the setting in the store. The application is the current running binary. The setting
        /// is handled as any varaible within an application instance. Use of Allocate by configuration setting object instances across application instances, without locking provisions is at your peril. All setting instances in an application share a single instance of this store
        /// and so this store is responsible to share the application configruation instance in such a way that there is limited data race across multiple setting instances within an instance
        /// of application. 
        /// </summary>
        /// <returns></returns>
        public System.Configuration.Configuration AllocateAppCfg()
        {
            return (System.Configuration.Configuration)Allocate();
        }

        /// <summary>
        /// Releases a resouce that is entered into the store. 
        /// </summary>
        /// <param name="appConfig"></param>
        public void ReleaseAppCfg(ref System.Configuration.Configuration appConfig)
        {
            System.Configuration.Configuration tmp = appConfig;
            // The caller's reference is cleared before the lock is given up, so the caller holds
            // no reference once it is released.
            appConfig = null;
            this.Release(tmp);
        }


        /// <summary>
        /// Allocates a resource
        /// </summary>
        /// <returns></returns>
        public object Allocate()
        {
            PelnetiaLogger.LogBeginFunction();

            //attempt to lock and load the configuration
            if (!Monitor.TryEnter(lockConfig, this.AllocateTimeout))
            {
                // the lock could not be taken within the allocate timeout
                ConfigError.ThrowTypeError(typeof(TimeoutException), SDResources.CONFIGST_FAILEDTOAL_179);
            }

            // On success the lock stays held until Release. The load is tried only once: the flag
            // is set before opening, so if opening throws, appConfig stays null and later calls
            // return null without retrying until SetFile.
            try
            {
                //populate the configuration file if we haven't tried to do so before
                if (!loadConfigAttempted && null == appConfig)
                {
                    //just giving it one shot
                    loadConfigAttempted = true;

                    //ok try to load it
                    PelnetiaLogger.LogTrace(string.Format("Opening configuration:{0} for scope:{1}", this.configFullPath, this.LocationUserLevelScope), null);

                    appConfig = ConfigurationManager.OpenMappedExeConfiguration(this.File, this.LocationUserLevelScope);
                    if (null == appConfig)
                    {
                        ConfigError.ThrowTypeError(typeof(IOException), SDResources.CONFIGST_FAILEDTOLO_180);
                    }
                }
            }
            catch
            {
                // The caller gets no object to Release on this path, so the monitor must be exited
                // here.
                Monitor.Exit(lockConfig);
                throw;
            }
            finally 
            {
                PelnetiaLogger.LogEndFunction();
            }

            // A null result releases the lock here. This matches Release, which exits only for a
            // non-null object.
            if (null == appConfig)
            {
                Monitor.Exit(lockConfig);
            }

            return appConfig;

        }

        /// <summary>
        /// Releases a resouce that is entered into the store. 
        /// </summary>
        /// <param name="backingStore"></param>
        public void Release(object backingStore)
        {
            PelnetiaLogger.LogBeginFunction();

            // This exits once per call. Monitor.Exit throws SynchronizationLockException if this
            // thread does not hold the lock.
            if (null != backingStore)
                Monitor.Exit(lockConfig);

            PelnetiaLogger.LogEndFunction();
        }


    }
}
