/*
 * Helpers for storage-connection configuration operations. They mark requested settings as failed
 * when processing stops with an exception, and resolve a storage system name or IP literal to a
 * network resource id through a cache. They also turn processed settings into per-setting results
 * and set the overall status accordingly. ProcessConfigurationResult builds the results and then
 * calls CheckForOverallPartialSuccess, which uses GetSuccessfulCount to decide whether only some
 * settings succeeded.
 */
using System;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.Storage
{
    public static class StorageConnectionHelper
    {
        #region setSettings

        /// <summary>
        /// Records the exception against every requested setting and makes sure the processed list
        /// ends up holding at least one entry that carries an error of the same type as ex.
        /// </summary>
        public static  void  SetRemainingSettingsFailed(
             List<SettingStorageConnection> settingsProcessed, 
             SDConfigurationStorageConnectionSetting[] settingsRequested,
             Exception ex
           )
        {

            foreach (SDConfigurationStorageConnectionSetting requestedSetting in settingsRequested)
            {
                SettingStorageConnection processedSetting = new SettingStorageConnection();
                processedSetting.StorageSystemName = requestedSetting.Name;
                processedSetting.LastError = ex;
                // Contains relies on SettingStorageConnection's equality, so a requested setting
                // that is already in the list is not added a second time.
                if (!settingsProcessed.Contains(processedSetting)) settingsProcessed.Add(processedSetting);
            }
            // Only reached empty when both the processed and requested lists were empty; a
            // placeholder entry named by the unknown-storage resource then carries the error.
            if (settingsProcessed.Count == 0)
            {
                SettingStorageConnection processedSetting = new SettingStorageConnection();
                processedSetting.LastError = ex;
                processedSetting.StorageSystemName = SDResources.SDCONFIG_UNKNOWNSTO_503;
                settingsProcessed.Add(processedSetting);
            }
            else
            {
                SettingStorageConnection anchorSetting = null;
                // Returns as soon as any entry already holds an error of exactly the same runtime
                // type as ex. Entries added above always do, so the fallback below runs only when
                // no requested settings were given.
                foreach (SettingStorageConnection processedSetting in settingsProcessed)
                {
                    anchorSetting = processedSetting;
                    if (processedSetting.LastError != null && processedSetting.LastError.GetType() == ex.GetType()) return;
                }
                // Fallback: the loop leaves anchorSetting on the last entry, and that entry's
                // error is overwritten with ex.
                if (anchorSetting != null) anchorSetting.LastError = ex;
            }
        }


        public static  string GetStorageSystemIdDesciption(SDStorageSystemId storageSystemId)
        {

            // A null id is described by a resource string, not by an empty value.
            if (null == storageSystemId) return SDResources.SDCONFIG_UNKNOWNNUL_504;
            return storageSystemId.ToString();

        }

        public static SDNetworkResourceId ResolveNetworkResourceId(string storageSystemName)
        {

            PelnetiaLogger.LogTrace("Resolving network resource id for: " + storageSystemName + ")");

            SDNetworkResourceId result = null;

            IPAddress ipAddress = null;
            // Text that parses as an IP address is looked up by address; anything else, such as a
            // host name, is looked up by name.
            if (System.Net.IPAddress.TryParse(storageSystemName, out ipAddress))
            {
                result = NetworkResourceIdCache.Resolve(ipAddress);
            }
            else
            {
                result = NetworkResourceIdCache.Resolve(storageSystemName);
            }

            //else throw exception to fail TestConnections
            if (null == result)
            {
                PelnetiaLogger.LogTrace("Failed to resolve valid network resource id for: " + storageSystemName + ")");

                // A failed lookup throws instead of returning null, so callers such as connection
                // tests fail with a formatted message.
                throw new PelnetiaException(
                   String.Format(SDResources.SDCONFIG_FAILEDTORE_505, storageSystemName),
                    SDResources.SDCONFIG_VALIDATETH_506);
            }


            return result;
        }

        /// <summary>
        /// Changes overallResult only when some, but not all, results succeeded. For example, 2
        /// successes out of 3 set partial success and format fmt with 2 and 3. All or none
        /// succeeding, and an empty list, leave it untouched.
        /// </summary>
        public static void CheckForPartialSuccess(SDMessage overallResult, List<SDValidatingSettingResult> operationResults, string fmt)
        {
            if (operationResults.Count > GetSuccessfulCount(operationResults) &&
                            GetSuccessfulCount(operationResults) != 0)
            {
                overallResult.SDError = SDError.SD_API_PARTIAL_SUCCESS;
                overallResult.Message = string.Format(fmt, GetSuccessfulCount(operationResults), operationResults.Count);
            }
        }

        public static void CheckForPartialSuccess(SDMessage overallResult, List<SDConfigurationSettingResult> operationResults, string fmt)
        {
            if (operationResults.Count > GetSuccessfulCount(operationResults) &&
                            GetSuccessfulCount(operationResults) != 0)
            {
                overallResult.SDError = SDError.SD_API_PARTIAL_SUCCESS;
                overallResult.Message = string.Format(fmt, GetSuccessfulCount(operationResults), operationResults.Count);
            }
        }

        public static int GetSuccessfulCount(List<SDConfigurationSettingResult> operationResults)
        {
            int successfulCount = 0;
            foreach (SDConfigurationSettingResult result in operationResults)
            {
                // An SDError of 0 counts as success; any other value counts as failure.
                if (result.Result.SDError == 0)
                {
                    successfulCount++;
                }
            }
            return successfulCount;
        }

        public static int GetSuccessfulCount(List<SDValidatingSettingResult> operationResults)
        {
            int successfulCount = 0;
            foreach (SDValidatingSettingResult result in operationResults)
            {
                if (result.Result.SDError == 0)
                {
                    successfulCount++;
                }
            }
            return successfulCount;
        }

        /// <summary>
        /// Builds the summary from the success count, the total, the operation description and the
        /// current overall message. It logs the summary every time but stores it only on partial
        /// success.
        /// </summary>
        public static void CheckForOverallPartialSuccess(
                   SDMessage overallResult, 
                   List<SDConfigurationSettingResult> operationResults,
                   string operationDescription
                )
        {

            string formatC103 = SDResources.SDCONFIG_0OFTHE1REQ_183 ;
            string msg103 = String.Format(formatC103, GetSuccessfulCount(operationResults),operationResults.Count , operationDescription, overallResult.Message);

            if (operationResults.Count > GetSuccessfulCount(operationResults) 
                      && GetSuccessfulCount(operationResults) != 0)
            {
                overallResult.SDError = SDError.SD_API_PARTIAL_SUCCESS;
                overallResult.Message = msg103;
            }

            PelnetiaLogger.LogTrace(msg103);
        }

        /// <summary>
        /// Turns each processed setting into a result. It then checks that every requested setting
        /// has one, applies partial success, and appends legacy SAN failures. The reassigned
        /// overall status reaches the caller through the ref parameter.
        /// </summary>
        public static void ProcessConfigurationResult(
               ref SDMessage overallResultStatus,
               ref List<SDConfigurationSettingResult> operationResults,
               List<SDConfigurationSettingResult> failedLegacyOperationResults,
               string operationDescription,
               List<SettingStorageConnection> processedSettings,
               SDStorageConnectionSetting[] requestedSettings)
        {

            string formatC184 = string.Empty; string formatC185 = string.Empty;
            SDConfigurationSettingResult settingResult = null;

            SDMessage resultStatus = null;
            foreach (SettingStorageConnection setting in processedSettings)
            {

                settingResult = null; resultStatus = null;
                if (setting.IsFailed)
                {
                    // A PelnetiaException converts to SDMessage directly; other exceptions go
                    // through ToSDMessage.
                    if (setting.LastError is PelnetiaException)
                    {
                        resultStatus = (SDMessage)((PelnetiaException)setting.LastError);
                    }
                    else
                    {
                        resultStatus = setting.LastError.ToSDMessage();
                    }
                    //since the primary setting failed mark the overall success as false
                    overallResultStatus = new SDMessage();
                    overallResultStatus.SDError = resultStatus.SDError;
                    overallResultStatus.Message = resultStatus.Message;
                    overallResultStatus.Source = resultStatus.Source;
                }
                else
                {
                    formatC184 = SDResources.SDCONFIG_THEOPERATI_184;
                    resultStatus = new SDMessage();
                    resultStatus.SDError = SDResult.C_OK;
                    resultStatus.Message = String.Format(formatC184, operationDescription, setting.GetStorageSystemNameDescription());
                }
                settingResult = new SDConfigurationSettingResult(resultStatus, setting.Data);
                operationResults.Add(settingResult);
            }

            int requiredResultCount = 0;
            // The count includes any results the caller already had in operationResults. Fewer
            // results than requested settings throws, with the operation description in the
            // message.
            if (requestedSettings.Length > operationResults.Count + requiredResultCount)
            {
                formatC185 = SDResources.SDCONFIG_THEOPERATI_185;
                string msg404 = string.Format(formatC185, operationDescription);
                throw new Exception(msg404);
            }
            // When some settings succeeded, this can replace the failure status set above with
            // partial success.
            CheckForOverallPartialSuccess(overallResultStatus, operationResults,operationDescription);



            // Legacy SAN failures always force partial success, even when every setting above
            // succeeded.
            if (failedLegacyOperationResults != null &&
                                failedLegacyOperationResults.Count()  > 0)
            {
                string message = string.Format(
                                   "{0}' of the requested settings for the operation ('{1}') failed for SnapDrive support for SAN.", 
                                   failedLegacyOperationResults.Count(), SDResources.SDCONFIG_SAVESTORAG_485);

                operationResults.AddRange(failedLegacyOperationResults);

                // A success message is cleared so that only the legacy failure text is shown; an
                // existing error message has the text appended instead.
                if (overallResultStatus.SDError == SDResult.C_OK)
                    overallResultStatus.Message = string.Empty;

                overallResultStatus.SDError = SDError.SD_API_PARTIAL_SUCCESS;

                if (string.IsNullOrEmpty(overallResultStatus.Message))
                    overallResultStatus.Message = message;
                else
                    overallResultStatus.Message += message;


            }
        }
 

        #endregion
    }

    /// <summary>
    /// Bundles a set-connection request with a host name in one object. The parameterless
    /// constructor leaves both properties null.
    /// </summary>
    public class SetStorageConnectionServiceTaskInput
    {
        public SDSetStorageConnectionRequest request { get; set; }
        public string hostname { get; set; }
        public SetStorageConnectionServiceTaskInput() { }
        public SetStorageConnectionServiceTaskInput(SDSetStorageConnectionRequest request, string hostName)
        {
            this.request = request;
            this.hostname = hostName;
        }
    }

    /// <summary>
    /// Same pairing as above, for a remove-connection request.
    /// </summary>
    public class RemoveStorageConnectionServiceTaskInput
    {
        public SDRemoveStorageConnectionRequest request { get; set; }
        public string hostname { get; set; }
        public RemoveStorageConnectionServiceTaskInput() { }
        public RemoveStorageConnectionServiceTaskInput(SDRemoveStorageConnectionRequest request, string hostName)
        {

            this.request = request;
            this.hostname = hostName;
        }
    }
}
