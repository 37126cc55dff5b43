/*
 * Builds usage-tracking EMS autosupport messages and sends them to a storage system. There are two
 * kinds: a feature message reporting the accumulated feature bit mask, and a system info message
 * with the OS version, cluster node count and storage connection count. Both public methods route
 * through SendEmsMessage. It validates the target and description, fills an AutosupportMessage
 * with the assembly version, the USAGE category, the SnapDrive source name and Info level, and
 * turns a missing or non-NOERROR reply into false. Exceptions are caught and logged in every
 * method, so callers get false or nothing rather than an exception.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public class UsageHelper
    {
        private const string EVENT_SOURCE_NAME = "SnapDrive";
        private const string EVENT_CATEGORY_USAGE = "USAGE";

        /// <summary>
        /// Cache for the version string; empty means not yet computed.
        /// </summary>
        private static string _snapDriveVersion = string.Empty;

        /// <summary>
        /// The getter computes the version on first read and returns the cached value after that;
        /// setting it to null or empty makes the next read compute it again.
        /// </summary>
        private static string SnapDriveVersion
        {
            get
            {
                if (!string.IsNullOrEmpty(_snapDriveVersion))
                {
                    return _snapDriveVersion;
                }

                _snapDriveVersion = GetSnapDriveVersion();
                return _snapDriveVersion;
            }

            set
            {
                _snapDriveVersion = value;
            }
        }

        /// <summary>
        /// Numeric event ids written into the EMS message; they run consecutively from 1000 to
        /// 1004.
        /// </summary>
        public enum EventId
        {
            SystemInfo = 0x3e8,
            FeatureUsage = 0x3e9,
            SDEvent = 0x3ea,
            SDSetStorageConnection_Failed = 0x3eb,
            SDGetStorageConnection_Failed = 0x3ec,
        }

        /// <summary>
        /// Declaration order gives the values 0 to 7, so Info is sent as 6.
        /// </summary>
        private enum EventLogLevel
        {
            Emergency,
            Alert,
            Critical,
            Error,
            Warning,
            Notice,
            Info,
            Debug
        }

        /// <summary>
        /// Combines the feature's bit with the flags already stored in configuration, so the
        /// message reports every feature tracked so far. For example, stored flags 2097152 with new
        /// flag 4194304 give 'FEATURE_FLAG: 6291456'. An event log entry is written only when the
        /// send succeeds, and this method does not store the new mask.
        /// </summary>
        public static bool SendFeatureEmsMessage(string storageName, SDStorageResource resource, Int64 featureFlag)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                Int64 featureFlags = ConfigManager.GetConfigSettingFeatureFlag();
                Int64 updatedFeatureFlags = featureFlags | featureFlag;

                string eventDescription = string.Format("FEATURE_FLAG: {0}", updatedFeatureFlags);
                bool result = SendEmsMessage(storageName, resource, EventId.FeatureUsage, eventDescription);
                if (result)
                {
                    PelnetiaLogger.LogEvent(EventLogEntryType.Information, (long) ErrorCategory.StorageError, (long) Event.EmsMessageSend, eventDescription);
                }

                return result;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }


        public static void SendSystemInfoEmsMessage(string storageName, SDStorageResource resource, int storageConnectionCount, int clusterNodeCount)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                string osVersion = Environment.OSVersion.ToString();
                string eventDescription = string.Format("OS:{0};Cluster_Nodes:{1};Storage_Connections:{2}", osVersion, clusterNodeCount, storageConnectionCount);

                // The send result is not checked, so the event log entry below is written whether
                // or not the message reached storage.
                SendEmsMessage(storageName, resource, EventId.SystemInfo, eventDescription);

                PelnetiaLogger.LogEvent(EventLogEntryType.Information, (long) ErrorCategory.StorageError, (long) Event.EmsMessageSend, eventDescription);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        private static bool SendEmsMessage(string storageName, SDStorageResource resource, EventId eventID, string eventDescription)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Either a storage name or a resource is enough to address the message, but the
                // description is required.
                if ((string.IsNullOrEmpty(storageName) && resource == null) || 
                    string.IsNullOrEmpty(eventDescription))
                {
                    PelnetiaLogger.LogTrace("Send EMS message - storage name, resource or event description not specified.");
                    return false;
                }

                SDAdminSendAutosupportRequest request = new SDAdminSendAutosupportRequest();

                request.StorageResource = resource;
                request.StorageSystemName = storageName;
                request.AutosupportMessage = new AutosupportMessage();
                // The version is read from the assembly on every send, not through the cached
                // SnapDriveVersion property.
                request.AutosupportMessage.AppVersion = GetSnapDriveVersion();
                request.AutosupportMessage.Category = EVENT_CATEGORY_USAGE;
                request.AutosupportMessage.EventDesc = eventDescription;
                request.AutosupportMessage.EventID = (int) eventID;
                request.AutosupportMessage.EventSource = EVENT_SOURCE_NAME;
                request.AutosupportMessage.LogLevel = (uint) EventLogLevel.Info;
                request.AutosupportMessage.MessageGenerated = false;

                var sendResponse = EmsAutosupportManager.SendEmsAutosupport(request);

                // A missing response or missing response message counts as a failure, just like an
                // explicit error code.
                if (sendResponse == null || sendResponse.Message == null)
                {
                    PelnetiaLogger.LogError(string.Format("ERROR: Send usage tracking EMS message to {0} failed.", storageName));
                    return false;
                }

                if (sendResponse.Message.SDError != (int) ApiErrors.NOERROR)
                {
                    string errorMessage = string.Format("ERROR: Send usage tracking EMS message to {0} failed. Response: ", storageName);
                    errorMessage += sendResponse.Message.Message;
                    PelnetiaLogger.LogError(errorMessage);
                    return false;
                }

                PelnetiaLogger.LogTrace(string.Format("INFO: Sent usage tracking EMS message to {0}.", storageName));
                return true;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return false;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        private static string GetSnapDriveVersion()
        {
            string defaultVersion = "7.0.0.0";

            try
            {
                PelnetiaLogger.LogBeginFunction();

                Assembly assembly = Assembly.GetExecutingAssembly();
                if (assembly != null && assembly.GetName() != null)
                {
                    Version version = assembly.GetName().Version;
                    if (version != null)
                    {
                        return String.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.MinorRevision);
                    }
                }

                return defaultVersion;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                return defaultVersion;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }

}
