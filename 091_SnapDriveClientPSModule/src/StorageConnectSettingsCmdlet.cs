/*
 * Static helpers shared by the storage-connection cmdlets; all output goes through the SdCmdlet
 * passed in, and no state is kept between calls. WriteConnectSettings logs a header and passes
 * each setting to WriteConnectSetting. WriteConnectSetting writes debug lines for one setting and,
 * when showObject is set, emits a new object that copies selected fields. WriteProcessedSettings
 * reports a service response's overall message and each per-setting result, and counts the
 * settings that failed.
 */
using System;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using System.Management.Automation;
using System.ServiceModel;
using System.Security;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Proxy;
using System.Management.Automation.Runspaces;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
    public class StorageConnectSettingCommon
    {
        // DRY: consolidated function for conformance
        public static void WriteConnectSettings(SdCmdlet cmd, string callerMsg, SDConfigurationStorageConnectionSetting[] settings, bool showObject)
        {
            int settingCount = 0;

            cmd.WriteVerbose(callerMsg);
            cmd.WriteDebug(callerMsg + ":");
            cmd.WriteDebug(String.Format(" ParameterSet:     {0}", cmd.ParameterSetName)); // Debug: ParamSet

            // A null array and an empty array both leave the count at 0, so the method logs
            // "Setting Count: 0" and returns without per-setting output.
            if (null != settings && 0 < settings.Length)
            {
                settingCount = settings.Length;
            }
            cmd.WriteDebug(String.Format(" Setting Count:    {0}", settingCount));
            if (0 >= settingCount)
            {
                return;
            }

            foreach (SDConfigurationStorageConnectionSetting setting in settings)
            {
                WriteConnectSetting(cmd, setting, showObject);
            }
        }

        // DRY: consolidated function for conformance
        public static void WriteConnectSetting(SdCmdlet cmd, SDConfigurationStorageConnectionSetting setting, bool showObject)
        {
            //
            // The connect cmdlets all accept a specific object that encapsulates
            // the connection settings, then display pertinent attributes of that
            // object for debugging. This function centralized the display.
            //
            string CredentialUserName = String.Empty;
            SecureString CredentialPassword = new SecureString();

            if (null != setting.Credential)
            {
                if (!String.IsNullOrEmpty(setting.Credential.UserName))
                {
                    CredentialUserName = setting.Credential.UserName;
                }
                if (null != setting.Credential.Password)
                {
                    CredentialPassword = setting.Credential.Password;
                }
            }

            // For a default setting only the DefaultSetting flag is logged, not Name.
            if (setting.DefaultSetting)
            {
                cmd.WriteDebug(String.Format(" setting.DefaultSetting:      {0}", setting.DefaultSetting));
            }
            else
            {
                cmd.WriteDebug(String.Format(" setting.Name:                {0}", setting.Name));
            }
            cmd.WriteDebug(String.Format(" setting.Port:                {0}", setting.Port));
            cmd.WriteDebug(String.Format(" setting.Protocol:            {0}", setting.Protocol));
            cmd.WriteDebug(String.Format(" setting.Timeout:             {0}", setting.Timeout));

            cmd.WriteDebug(String.Format(" setting.NetworkUserName:     {0}", setting.UserName));
            // The network resource line is logged only when an id is present.
            if (null != setting.NetworkResourceId)
            {
                cmd.WriteDebug(String.Format("setting.NetworkResource:     {0}", setting.NetworkResourceId));
            }
            cmd.WriteDebug("");

            if (showObject)
            {
                if (null != setting.NetworkResourceId)
                {
                    cmd.WriteVerbose("");
                    cmd.WriteVerbose(String.Format(SDResources.STORAGEC_SETTINGSNE_116, setting.NetworkResourceId));
                    cmd.WriteVerbose("");
                }
                // A default setting is emitted as the base type without Name, and a named one as
                // SDStorageConnectionSetting with Name. Neither copy carries UserName or
                // NetworkResourceId.
                if (setting.DefaultSetting)
                {
                    SDStorageConnectionSettingBase res = new SDStorageConnectionSettingBase();
                    res.Credential = setting.Credential;
                    res.Port = setting.Port;
                    res.Protocol = setting.Protocol;
                    res.Timeout = setting.Timeout;
                    cmd.WriteObject(res);
                }
                else
                {
                    SDStorageConnectionSetting res = new SDStorageConnectionSetting();

                    res.Credential = setting.Credential;
                    res.Port = setting.Port;
                    res.Protocol = setting.Protocol;
                    res.Timeout = setting.Timeout;
                    res.Name = setting.Name;
                    cmd.WriteObject(res);
                }
            }
        }

        // DRY: consolidated function for conformance
        public static bool WriteProcessedSettings(SdCmdlet cmd, SDMessage overallResult, SDConfigurationSettingResult[] resultSettings)
        {
            int failedSettings = 0;

            // Without an overall result nothing else is examined; the caller gets false after a
            // warning.
            if (null == overallResult)
            {
                cmd.WriteWarning(SDResources.STORAGEC_OVERALLRES_117);
                return false;
            }

            // The integer SDError is cast to SDAPIErrors so GetSDErrorCodeMessage can turn it into
            // status text.
            SDAPIErrors OverallSDError = (SDAPIErrors)overallResult.SDError;
            string overallStatus = OverallSDError.GetSDErrorCodeMessage();
            string overallMsg = string.IsNullOrEmpty(overallResult.Message)
                ? SDResources.STORAGEC_MISSINGRES_118 : overallResult.Message;

            cmd.WriteDebug(String.Format("Response processed configuration settings:"));
            cmd.WriteDebug(String.Format(" Overall Result:{0}", overallMsg));
            cmd.WriteDebug(String.Format(" Overall Status:{0}", overallStatus));

            // 
            // Unexpected result when no individual settings to process
            //

            if (null == resultSettings)
            {
                // A missing result list draws a warning only when the overall status is success
                // (0). On an overall error it is logged at debug level only, and both paths return
                // false.
                if (0 == overallResult.SDError)
                {
                    cmd.WriteWarning(SDResources.STORAGEC_UNEXPECTED_119);
                }
                else
                {
                    cmd.WriteDebug("Response does not contain result settings.");
                }
                return false;
            }

            //
            // Report the results on each setting in the response
            //
            string settingNameOrNetId;
            string settingStatus;
            string settingMsg;

            foreach (SDConfigurationSettingResult resultSetting in resultSettings)
            {
                // Entries lacking the setting or its result are warned about and skipped. They are
                // not counted as failed but are still counted in resultSettings.Length, e.g. 3
                // entries with one null Result and one error log "Failed settings 1 out of 3".
                if ((null == resultSetting.StorageConnectionSetting) || (null == resultSetting.Result))
                {
                    cmd.WriteWarning(SDResources.STORAGEC_UNEXPECTED_120);
                    continue;
                }

                settingNameOrNetId = resultSetting.StorageConnectionSetting.GetStorageSystemNameDescription();

                SDAPIErrors settingSDError = (SDAPIErrors)resultSetting.Result.SDError;

                // An empty per-setting message both raises a warning and is replaced by the
                // placeholder text on the next lines.
                if (string.IsNullOrEmpty(resultSetting.Result.Message))
                {
                    cmd.WriteWarning(SDResources.STORAGEC_NULLOREMPT_121);
                }
                settingStatus = settingSDError.GetSDErrorCodeMessage();
                settingMsg = string.IsNullOrEmpty(resultSetting.Result.Message) ? SDResources.STORAGEC_WARNINGNUL_122 : resultSetting.Result.Message;

                cmd.WriteDebug(String.Format(" "));
                cmd.WriteDebug(String.Format("    Setting for {0}", settingNameOrNetId));
                cmd.WriteDebug(String.Format("      Setting Result:{0}", settingMsg));
                cmd.WriteDebug(String.Format("      Setting Status:{0}", settingStatus));

                // Tally failed settings

                if (settingSDError != SDAPIErrors.Success)
                {
                    failedSettings++;
                }
            }

            cmd.WriteDebug(String.Format("    Failed settings {0} out of {1}", failedSettings, resultSettings.Length));

            // true only means a result list was present; failed settings appear in debug output
            // and do not change the return value.
            return true;
        }
    }

    public enum OpState
    {
        Successful,
        InProgress,
        Failed,
        Partial
    }
}
