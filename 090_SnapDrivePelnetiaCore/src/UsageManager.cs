/*
 * Decides whether a usage-tracking EMS message should be sent and records which features have
 * already been reported. A feature message is sent only while that feature's bit is missing from
 * the configured flag mask. The message goes out through UsageHelper, and the bit is written back
 * only after a successful send. System info messages skip that check and depend only on usage
 * tracking being supported.
 */
using System;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Core
{
    public class UsageManager
    {
        /// <summary>
        /// Each value is the feature's bit position in the flag mask. WorkflowThroughCmd shares
        /// SnapMirror's value, so reporting either one marks both as tracked.
        /// </summary>
        public enum Feature
        {
            ProvisionShare = 21,
            SnapMirror = 0x16,  // 22
            WorkflowThroughCmd = SnapMirror,
        }

        public static void SendEmsMessage(string storageName, SDStorageResource resource, Feature feature)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Returns without sending when tracking is not supported or the feature's bit is
                // already set.
                if (ConfigManager.IsUsageTrackingSupported() == false ||
                    IsFeatureTracked(feature))
                {
                    return;
                }

                bool result = UsageHelper.SendFeatureEmsMessage(storageName, resource, FlagFromFeature(feature));
                if (result)
                {
                    TrackFeature(feature);
                }
            }
            catch (System.Exception ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public static void SendEmsMessage(string storageName, SDStorageResource resource, int storageConnectionCount, int clusterNodeCount)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (ConfigManager.IsUsageTrackingSupported() == false)
                {
                    return;
                }

                UsageHelper.SendSystemInfoEmsMessage(storageName, resource, storageConnectionCount, clusterNodeCount);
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
        
        private static Int64 FlagFromFeature(Feature feature)
        {
            // Shifts 1 left by the feature's bit position: ProvisionShare (21) gives 2097152 and
            // SnapMirror (22) gives 4194304.
            return 1 << (int) feature;
        }

        private static bool IsFeatureTracked(Feature feature)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                Int64 featureFlag = FlagFromFeature(feature);
                Int64 featureFlags = ConfigManager.GetConfigSettingFeatureFlag();
                // Every bit of the feature's flag must already be set in the stored mask.
                if ((featureFlags & featureFlag) == featureFlag)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
                // On error the feature is reported as tracked, which stops SendEmsMessage from
                // sending.
                return true;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Called only after a successful send, so a failed send leaves the feature untracked and
        /// it is tried again on the next call.
        /// </summary>
        private static bool TrackFeature(Feature feature)
        {
            Int64 featureFlag = FlagFromFeature(feature);
            bool result = ConfigManager.UpdateConfigSettingFeatureFlag(featureFlag);
            return result;
        }
    }
}
