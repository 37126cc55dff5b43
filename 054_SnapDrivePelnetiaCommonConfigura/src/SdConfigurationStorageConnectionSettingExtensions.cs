/*
 * Extension methods that link the wire-level storage connection types with the
 * SettingStorageConnection wrapper. The credential helpers move a PSCredential into the setting's
 * UserName and Password fields through a caller-supplied encryption function, and back through a
 * decryption function. GetSettings turns a retrieval response into wrappers for the successful
 * entries only. GenerateReponse builds a removal response. ProcessConfigurationResult maps each
 * processed setting to one result and folds any failure into a single overall SDMessage.
 * CheckForOverallPartialSuccess then flags a mix of successes and failures, and legacy failure
 * results are appended last.
 */
namespace SnapDrive.Pelnetia.Common.Configuration
{
    using System;
    using SnapDrive.Pelnetia.Common.Infrastructure;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Resources;

    /// <summary>
    /// Extension methods for SDConfigurationStorageConnectionSetting class
    /// </summary>
    public static class SDConfigurationStorageConnectionSettingExtensions
    {
        /// <summary>
        /// Gets Storage System Name Description
        /// </summary>
        /// <param name="setting">storage connection setting</param>
        /// <returns>Name of Storage System</returns>
        public static string GetStorageSystemNameDescription(this SDConfigurationStorageConnectionSetting setting)
        {
            // The wrapper takes this object as its Data, so the result is the default-setting text
            // when DefaultSetting is set, otherwise the name, otherwise an unknown-system text.
            var wrapper = new SettingStorageConnection(setting);
            return wrapper.GetStorageSystemNameDescription();
        }

        /// <summary>
        /// Generates the response for a remove storage connection request
        /// </summary>
        /// <param name="request">Remove storage connection request</param>
        /// <param name="processedSettings">List of processed Storage Connection Settings</param>
        /// <param name="failedLegacyOperationResults">Failed legacy operation results</param>
        /// <param name="operationDescription">Operation Description</param>
        /// <returns>Remove storage connection response</returns>
        public static SDRemoveStorageConnectionResponse GenerateReponse(this SDRemoveStorageConnectionRequest request, System.Collections.Generic.List<SettingStorageConnection> processedSettings, System.Collections.Generic.List<SDConfigurationSettingResult> failedLegacyOperationResults, string operationDescription)
        {
            // ProcessConfigurationResult fills this list: one entry per processed setting,
            // followed by any legacy failure results.
            var operationResults = new System.Collections.Generic.List<SDConfigurationSettingResult>();

            // The overall status starts as success (error 0). ProcessConfigurationResult may
            // replace it with a failed setting's status, or set it to 105.
            var overallResult = new SDMessage
            {
                SDError = 0,
                Message = SDResources.SDCONFIG_SUCCESSFUL_182
            };

            // This call throws when fewer results than requested settings come back, so a response
            // is returned only when each requested setting has a result.
            ProcessConfigurationResult(ref overallResult, ref operationResults, operationDescription, processedSettings, request.SettingsToRemove, failedLegacyOperationResults);

            return new SDRemoveStorageConnectionResponse(overallResult, operationResults.ToArray());
        }

        /// <summary>
        /// Get all Storage Connection Settings
        /// </summary>
        /// <param name="response">Storage Connection Settings Response</param>
        /// <returns>List of Storage Connection Settings</returns>
        public static System.Collections.Generic.List<SettingStorageConnection> GetSettings(this SDGetStorageConnectionResponse response)
        {
            var settings = new System.Collections.Generic.List<SettingStorageConnection>();

            // A missing response, overall result or result array yields an empty list rather than
            // null.
            if (response == null ||
                response.Result == null ||
                null == response.SettingsRetrieved)
            {
                return settings;
            }

            foreach (SDConfigurationSettingResult operationResult in response.SettingsRetrieved)
            {
                // Entries with a null Result or a nonzero SDError are skipped. For example, three
                // entries with errors 0, 7 and 0 give two wrappers.
                if (operationResult.Result != null &&
                    0 == operationResult.Result.SDError)
                {
                    // The wrapper uses the retrieved setting object as its Data, so changes made
                    // through it land on the response's object.
                    settings.Add(new SettingStorageConnection(operationResult.StorageConnectionSetting));
                }
            }

            return settings;
        }

        /// <summary>
        /// Sets client server credentials
        /// </summary>
        /// <param name="setting">sd configuration storage connection setting</param>
        /// <param name="credential">credentials</param>
        /// <param name="encryptionType">encryption Type</param>
        /// <param name="encryptPassword">method to encrypt password</param>
        public static void MarshalClientServerCredential(this SDConfigurationStorageConnectionSetting setting, System.Management.Automation.PSCredential credential, int encryptionType, System.Func<int, string, System.Security.SecureString, string> encryptPassword)
        {
            // The credential and encryption type are stored even when nothing is encrypted. A null
            // credential therefore clears Credential but leaves any earlier UserName and Password
            // in place.
            setting.Credential = credential;
            setting.EncryptionType = encryptionType;
            if (setting.Credential != null && setting.Credential.UserName != null && null != setting.Credential.Password)
            {
                // The encryption function receives the type, user name and secure password and
                // returns the stored string form. UserName is copied only together with it, so the
                // pair stays matched for UnmarshalClientServerCredential.
                setting.Password = encryptPassword(encryptionType, setting.Credential.UserName, setting.Credential.Password);
                setting.UserName = setting.Credential.UserName;
            }
        }

        /// <summary>
        /// Decrypts password
        /// </summary>
        /// <param name="setting">sd configuration storage connection setting</param>
        /// <param name="decryptPassword"> method to decrypt password</param>
        public static void UnmarshalClientServerCredential(this SDConfigurationStorageConnectionSetting setting, System.Func<int, string, string, System.Security.SecureString> decryptPassword)
        {
            // Both stored fields are needed to rebuild a credential. If either is null, Credential
            // keeps whatever it held.
            if (setting.UserName == null || null == setting.Password)
            {
                return;
            }

            // Decryption uses the EncryptionType recorded by MarshalClientServerCredential, paired
            // with the stored user name and password.
            setting.Credential = new System.Management.Automation.PSCredential(setting.UserName, decryptPassword(setting.EncryptionType, setting.UserName, setting.Password));
        }

        /// <summary>
        /// Get successful count
        /// </summary>
        /// <param name="operationResults">list of operation results</param>
        /// <returns> no. of successful operationResults</returns>
        private static int GetSuccessfulCount(System.Collections.Generic.List<SDConfigurationSettingResult> operationResults)
        {
            int successfulCount = 0;

            // Counts the entries whose SDError is 0. CheckForOverallPartialSuccess calls this up
            // to three times, and each call walks the whole list.
            foreach (SDConfigurationSettingResult operationResult in operationResults)
            {
                if (0 == operationResult.Result.SDError)
                {
                    successfulCount++;
                }
            }

            return successfulCount;
        }

        /// <summary>
        ///  check for overall partial success
        /// </summary>
        /// <param name="overallResult"> SDMessage object</param>
        /// <param name="operationResults">operation results</param>
        /// <param name="operationDescription">operationDescription</param>
        private static void CheckForOverallPartialSuccess(
            SDMessage overallResult,
            System.Collections.Generic.List<SDConfigurationSettingResult> operationResults,
            string operationDescription)
        {
            // The message is formatted from the success count, the total, the operation
            // description and the current overall message. It is logged whether or not the overall
            // status changes.
            string messageFormat = SDResources.SDCONFIG_0OFTHE1REQ_183;
            string message = string.Format(
                    messageFormat,
                    GetSuccessfulCount(operationResults),
                    operationResults.Count,
                    operationDescription,
                    overallResult.Message);

            // Only a mix of successes and failures sets 105. With 3 results and 2 successes, 3 > 2
            // and 2 != 0, so the error becomes 105. With 0 or 3 successes the overall status is
            // left as it was.
            if (operationResults.Count > GetSuccessfulCount(operationResults) &&
                0 != GetSuccessfulCount(operationResults))
            {
                // overallResult is a reference passed by value, so these assignments change the
                // caller's SDMessage object.
                overallResult.SDError = 105;
                overallResult.Message = message;
            }

            ////Log the result.
            PelnetiaLogger.LogTrace(message, null, null);
        }

        /// <summary>
        /// Process configuration result generated for Storage Connection Settings
        /// </summary>
        /// <param name="overallResultStatus">Overall Result Status</param>
        /// <param name="operationResults">List of Operation Results</param>
        /// <param name="operationDescription">Operation Description</param>
        /// <param name="processedSettings">List of Storage connection Settings</param>
        /// <param name="requestedSettings">List of Storage connection Setting</param>
        /// <param name="failedLegacyOperationResults">Legacy SDW Config Result</param>
        private static void ProcessConfigurationResult(
            ref SDMessage overallResultStatus,
            ref System.Collections.Generic.List<SDConfigurationSettingResult> operationResults,
            string operationDescription,
            System.Collections.Generic.List<SettingStorageConnection> processedSettings,
            SDStorageConnectionSetting[] requestedSettings,
            System.Collections.Generic.List<SDConfigurationSettingResult> failedLegacyOperationResults)
        {
            string messageFormat = string.Empty;
            string message = string.Empty;
            SDConfigurationSettingResult result;
            SDMessage resultStatus;
            // Each processed setting yields exactly one result, in input order, carrying that
            // setting's own Data.
            foreach (SettingStorageConnection processedSetting in processedSettings)
            {
                result = null;
                resultStatus = null;
                if (processedSetting.IsFailed)
                {
                    if (processedSetting.LastError is Pelnetia.Interfaces.PelnetiaException)
                    {
                        // Errors already of type PelnetiaException convert directly, keeping their own
                        // error code and message.
                        resultStatus = (SDMessage)(PelnetiaException)processedSetting.LastError;
                    }
                    else
                    {
                        // Exceptions that are not PelnetiaException are converted through
                        // ToSDMessage.
                        resultStatus = processedSetting.LastError.ToSDMessage();
                    }

                    // Each failure replaces the overall status with a new copy. After the loop it
                    // holds the error, message and source of the last failed setting.
                    overallResultStatus = new SDMessage
                    {
                        SDError = resultStatus.SDError,
                        Message = resultStatus.Message,
                        Source = resultStatus.Source
                    };
                }
                else
                {
                    // A successful setting gets error 0 and a message built from the operation
                    // description and the setting's name description.
                    messageFormat = SDResources.SDCONFIG_THEOPERATI_184;
                    resultStatus = new SDMessage
                    {
                        SDError = 0,
                        Message = string.Format(
                            messageFormat,
                            operationDescription,
                            processedSetting.GetStorageSystemNameDescription())
                    };
                }

                result = new SDConfigurationSettingResult(resultStatus, processedSetting.Data);
                operationResults.Add(result);
            }

            // The request count is compared with results from processed settings only, before
            // legacy results are added. For example, 4 requested and 3 processed throws with the
            // operation description.
            if (requestedSettings.Length > operationResults.Count)
            {
                messageFormat = SDResources.SDCONFIG_THEOPERATI_185;
                throw new System.Exception(string.Format(messageFormat, operationDescription));
            }

            ////Check if overall operation is a partial success operation.
            CheckForOverallPartialSuccess(overallResultStatus, operationResults, operationDescription);

            string overallResultString;
            // Legacy failures are added after the partial-success check. They do not count toward
            // its totals, but they still mark the overall status.
            if (failedLegacyOperationResults != null &&
                failedLegacyOperationResults.Count > 0)
            {
                overallResultString = string.Format("{0}' of the requested settings for the operation ('{1}') failed for SnapDrive for Windows.",
                                failedLegacyOperationResults.Count,
                                SDResources.SDCONFIG_REMOVESTOR_502);
                operationResults.AddRange(failedLegacyOperationResults);
                // An existing nonzero error, such as a failed setting's code or 105, is kept.
                if (0 == overallResultStatus.SDError)
                {
                    overallResultStatus.SDError = 105;
                }

                // The legacy summary is appended directly to an existing message, with no
                // separator added.
                if (string.IsNullOrEmpty(overallResultStatus.Message))
                {
                    overallResultStatus.Message = overallResultString;
                }
                else
                {
                    overallResultStatus.Message += overallResultString;
                }
            }
        }
    }
}
