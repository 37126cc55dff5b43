/*
 * Runs individual best-practice checks and turns task results or exceptions into a best-practice
 * response. Each check builds a BestPracticeResult that starts as an Information-level success and
 * switches to Warning, with problem, impact, resolution and a list of offending names, when
 * something fails. The storage-connection check fetches stored connection settings, keeps those
 * that resolve to a storage system, validates them and maps the outcome through the private
 * GetBestPracticeResult overload; the export-policy check maps through the public overload. The
 * two share checks read the resources carried in BestPracticeInputData. Each method brackets its
 * work with logger begin and end calls, the end call in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Infrastructure;

namespace GaldaLor.Pelnetia.Core
{
    //This class provides the Helper values from any input and output data types for BestPracticeManager
    public static class BestPracticeHelper
    {
        /// <summary>
        /// Gets every stored connection setting, drops those whose name does not resolve to a
        /// storage system ID, validates the rest in one request and lets GetBestPracticeResult turn
        /// the validation response into the Health result.
        /// </summary>
        public static BestPracticeResult CheckStorageConnections(Object inputData)
        {
            PelnetiaLogger.LogBeginFunction();
            BestPracticeResult result = new BestPracticeResult();
            try
            {
                // GetAllSettings asks for every stored connection rather than one named setting.
                SDGetStorageConnectionRequest request = new SDGetStorageConnectionRequest { GetAllSettings = true };
                SDGetStorageConnectionResponse response = new SDGetStorageConnectionResponse();
                response = StorageConnectionManager.GetStorageConnection(request);
                List<SDConfigurationStorageConnectionSetting> settings = new List<SDConfigurationStorageConnectionSetting>();
                // Only the setting objects are kept from the retrieved entries; these are the
                // candidates for validation.
                List<SDConfigurationStorageConnectionSetting> validatingSettings = response.SettingsRetrieved.Select(storconnection => storconnection.StorageConnectionSetting).ToList();
                foreach (var validsettings in validatingSettings)
                {
                    SDStorageSystemId storagecontrol = StorageSystemManager.GetStorageSystemId(validsettings.Name);
                    // A setting whose name yields no storage system ID is left out, so it is
                    // neither validated nor reported. Example: of settings A and B, if only A
                    // resolves, the request carries just A.
                    if (storagecontrol != null) //best practice rule applicable only for SMBShare hence filtering the storage system with full version information
                    {
                        settings.Add(validsettings);
                    }
                }
                // The filtered list is sent as an array; if no setting resolved, the request is
                // built from an empty array.
                SDValidateStorageConnectionRequest request1 = new SDValidateStorageConnectionRequest(settings.ToArray());
                PelnetiaLogger.LogBeginFunction();
                {
                    SDValidateStorageConnectionResponse response1 = StorageConnectionManager.ValidateStorageConnection(request1);

                    // The returned result replaces the default one built at the start of the
                    // method.
                    result = GetBestPracticeResult(response1);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return result;
        }

        /// <summary>
        /// Checks export rules only on storage systems whose Mode is exactly "Cluster", then maps
        /// the rule list through the public GetBestPracticeResult overload.
        /// </summary>
        public static BestPracticeResult CheckExportPolicy(Object inputData)
        {
            PelnetiaLogger.LogBeginFunction();
            BestPracticeResult result = new BestPracticeResult();
            try
            {
                // The mode comparison is case-sensitive, so a system reported with any other
                // spelling is not queried.
                List<String> vservers = StorageSystemManager.StorageSystems.Where(storgessytemId => storgessytemId.Mode == "Cluster").Select(storgessytemId => storgessytemId.Name).ToList();
                GetVserverExportRuleRequest request = new GetVserverExportRuleRequest(vservers);
                GetVserverExportRuleResponse response = StorageServiceProviderFactory.VserverManagementServiceProvider.GetVserverExportRule(request);
                result = GetBestPracticeResult(response);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return result;
        }

        // This method checks the BestPractice Rule for SMB Share having required Property continuously_available.
        // It also frames the best practice Response by comparing actual and expected result
        public static BestPracticeResult CheckSMBShareProperty(Object inputData)
        {
            PelnetiaLogger.LogBeginFunction();
            // The input is expected to be a BestPracticeInputData whose StorageResourceList is
            // set; the `as` cast yields null for any other type.
            BestPracticeInputData orgInputData = inputData as BestPracticeInputData;

            BestPracticeResult result = new BestPracticeResult();
            try
            {
                List<SDCIFSShare> sharesWithoutContinouslyProperty = new List<SDCIFSShare>();
                // Non-share resources in the list are skipped by the `as` cast below and never
                // affect the result.
                foreach (var storageResource in orgInputData.StorageResourceList)
                {
                    SDCIFSShare share = storageResource as SDCIFSShare;
                    if (share != null)
                    {
                        // A share with no properties at all is treated the same as one missing the
                        // continuously_available property.
                        if (share.ShareProperties == null)
                        {
                            sharesWithoutContinouslyProperty.Add(share);
                        }
                        else if (!share.ShareProperties.Contains("continuously_available"))
                        {
                            sharesWithoutContinouslyProperty.Add(share);
                        }
                    }
                }

                // These defaults describe the passing case; they stay in place unless at least one
                // share was collected above.
                result.Rule = SDResources.BESTPRAC_SHARE_PROP_RULE;
                result.Description = SDResources.BESTPRAC_SHARE_PROP_DESC;
                // Enum.GetName stores the member name as text, here "AvailabilityStorageFeatures".
                result.Category = Enum.GetName(typeof(Category), Category.AvailabilityStorageFeatures);
                result.Source = Environment.MachineName;
                result.Severity = Enum.GetName(typeof(Severity), Severity.Information);
                result.Problem = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Impact = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Resolution = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Message = SDResources.BESTPRAC_SHARE_PROP_SUCCESS;
                // The name join below runs only when the list is non-empty, because Aggregate
                // without a seed needs at least one element.
                if (sharesWithoutContinouslyProperty.Count > 0)
                {
                    result.Severity = Enum.GetName(typeof(Severity), Severity.Warning);
                    result.Problem = SDResources.BESTPRAC_SHARE_PROP_PROB;
                    result.Impact = SDResources.BESTPRAC_SHARE_PROP_IMPACT;
                    result.Resolution = SDResources.BESTPRAC_SHARE_PROP_RES;
                    // The lambda puts each next name in front of the accumulated text, so the list
                    // comes out reversed. Example: shares A, B, C give "B,A", then "C,B,A".
                    string shareData = sharesWithoutContinouslyProperty.Select(share => share.ResourceName).Aggregate((shareName, nextShare) => nextShare + "," + shareName);
                    result.Message = string.Format(SDResources.BESTPRAC_SHARE_PROP_ERROR, shareData);
                }

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return result;
        }

        // This method checks the BestPractice Rule for SMB Share ACL with no Everyone Initiators.
        // It also frames the best practice Response by comparing actual and expected result
        public static BestPracticeResult CheckSMBShareACL(Object inputData)
        {
            PelnetiaLogger.LogBeginFunction();
            // Same precondition as the share-property check: the input must be a
            // BestPracticeInputData with a populated resource list.
            BestPracticeInputData orgInputData = inputData as BestPracticeInputData;

            BestPracticeResult result = new BestPracticeResult();
            try
            {
                string vserverName = string.Empty;
                List<string> nodeNames = null;
                ClusterHelper clusterHelper = new ClusterHelper();
                // On a clustered system this also supplies the vserver name used to exempt shares
                // and to extend the Source field.
                bool isClusteredSystem = clusterHelper.IsClusterSystem(out vserverName, out nodeNames);
                List<SDCIFSShare> sharesWithEveryoneACL = new List<SDCIFSShare>();
                foreach (var storageResource in orgInputData.StorageResourceList)
                {
                    SDCIFSShare share = storageResource as SDCIFSShare;
                    if (share != null)
                    {
                        // A share with no ACL is reported together with those granting Everyone.
                        if (share.Acl == null)
                        {
                            sharesWithEveryoneACL.Add(share);
                        }
                        else if (share.Acl.Contains("Everyone"))
                        {
                            // A share granting Everyone is exempt only on a clustered system whose
                            // ACL also contains the vserver name. Example: ACL "Everyone, vs1"
                            // with vserver vs1 passes on a cluster, but is reported on a
                            // non-clustered host.
                            if (!isClusteredSystem || !share.Acl.Contains(vserverName))
                            {
                                sharesWithEveryoneACL.Add(share);
                            }
                        }
                    }
                }

                result.Rule = SDResources.BESTPRAC_ACL_RULE;
                result.Description = SDResources.BESTPRAC_ACL_DESC;
                result.Category = Enum.GetName(typeof(Category), Category.AvailabilityStorageFeatures);
                // On a cluster the source reads "machine,vserver", for instance "HOST1,vs1";
                // otherwise only the machine name is used.
                result.Source = isClusteredSystem ? string.Format("{0},{1}", Environment.MachineName, vserverName) : Environment.MachineName;
                result.Severity = Enum.GetName(typeof(Severity), Severity.Information);
                result.Problem = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Impact = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Resolution = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Message = SDResources.BESTPRAC_ACL_SUCCESS;
                if (sharesWithEveryoneACL.Count > 0)
                {
                    result.Severity = Enum.GetName(typeof(Severity), Severity.Warning);
                    result.Problem = SDResources.BESTPRAC_ACL_PROB;
                    result.Impact = SDResources.BESTPRAC_ACL_IMPACT;
                    result.Resolution = SDResources.BESTPRAC_ACL_RES;
                    // As in the share-property check, names are joined in reverse order, so A then
                    // B gives "B,A".
                    string shareData = sharesWithEveryoneACL.Select(share => share.ResourceName).Aggregate((shareName, nextShare) => nextShare + "," + shareName);
                    result.Message = string.Format(SDResources.BESTPRAC_ACL_ERROR, shareData);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return result;
        }

        /// <summary>
        /// Maps a storage-connection validation response to the Health result. Any exception inside
        /// is logged and not rethrown, so the caller receives whatever fields were set up to that
        /// point.
        /// </summary>
        private static BestPracticeResult GetBestPracticeResult(SDValidateStorageConnectionResponse responseValidate)
        {
            PelnetiaLogger.LogBeginFunction();
            BestPracticeResult result = new BestPracticeResult();
            try
            {
                result.Rule = SDResources.BESTPRAC_STORCONN_RULE;
                result.Description = SDResources.BESTPRAC_STORCONN_DESC;
                result.Category = Enum.GetName(typeof(Category), Category.Health);
                result.Source = Environment.MachineName;
                result.Severity = Enum.GetName(typeof(Severity), Severity.Information);
                result.Problem = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Impact = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Resolution = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Message = SDResources.BESTPRAC_STORCONN_SUCCESS;
                // The warning path is taken when the response or its overall result is missing or
                // its SDError is nonzero; a zero SDError keeps the success defaults.
                if (responseValidate == null || responseValidate.Result == null || responseValidate.Result.SDError != 0)
                {
                    result.Severity = Enum.GetName(typeof(Severity), Severity.Warning);
                    result.Problem = string.Format(SDResources.BESTPRAC_STORCONN_PROB, responseValidate.Result.Message);
                    result.Impact = SDResources.BESTPRAC_STORCONN_IMPACT;
                    result.Resolution = SDResources.BESTPRAC_STORCONN_RES;
                    // Only settings with a nonzero SDError are named. If none are, the error
                    // message is still set, with an empty name list.
                    IEnumerable<String> invalidStorageConnectionList = (from setting in responseValidate.SettingsValidated where (setting.Result.SDError != 0) select setting.StorageConnectionSetting.Name);
                    // Names of the failed settings are joined in their original order, separated
                    // by commas.
                    var shareData = string.Join(",", invalidStorageConnectionList);
                    result.Message = string.Format(SDResources.BESTPRAC_STORCONN_ERROR, shareData);

                    foreach (var setting in responseValidate.SettingsValidated)
                    {
                        StorageSystemManager.GetStorageSystemId(setting.StorageConnectionSetting.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError("Catch an error in GetBestPracticeResult(SDValidateStorageConnectionResponse).", ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return result;
        }

        /// <summary>
        /// Maps a vserver export-rule response to the SecurityIdentityAccess result; unlike the
        /// private overload, an exception here is logged and then rethrown.
        /// </summary>
        public static BestPracticeResult GetBestPracticeResult(GetVserverExportRuleResponse responseExportRule)
        {
            PelnetiaLogger.LogBeginFunction();
            BestPracticeResult result = new BestPracticeResult();
            try
            {
                result.Rule = SDResources.BESTPRAC_EXP_POL_RULE;
                result.Description = SDResources.BESTPRAC_EXP_POL_DESC;
                result.Category = Enum.GetName(typeof(Category), Category.SecurityIdentityAccess);
                result.Source = Environment.MachineName;
                result.Severity = Enum.GetName(typeof(Severity), Severity.Information);
                result.Problem = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Impact = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Resolution = SDResources.BESTPRAC_NOT_APPLICABLE;
                result.Message = SDResources.BESTPRAC_EXP_POL_SUCCESS;
                // A missing response or rule list is reported as a warning that no vservers were
                // found, with problem and message both set to that text.
                if (responseExportRule == null || responseExportRule.ExportRuleResultList == null)
                {
                    result.Severity = Enum.GetName(typeof(Severity), Severity.Warning);
                    result.Problem = SDResources.BESTPRAC_NOVSERVER;
                    result.Impact = SDResources.BESTPRAC_NOT_APPLICABLE;
                    result.Resolution = SDResources.BESTPRAC_NOT_APPLICABLE;
                    result.Message = SDResources.BESTPRAC_NOVSERVER;
                    PelnetiaLogger.LogCriticalError("No VServers found");
                    // The early return still runs the finally block, so the end-of-function log
                    // entry is written.
                    return result;
                }

                // A vserver is flagged when its rule protocol contains neither "cifs" nor "any"; a
                // rule allowing any protocol counts as permitting CIFS.
                IEnumerable<string> vserversWithoutCIFSProtocol = (from exportRuleResult in responseExportRule.ExportRuleResultList where (!exportRuleResult.Protocol.Contains("cifs") && !exportRuleResult.Protocol.Contains("any")) select exportRuleResult.VserverName);
                // The query is lazy, so Count() and the Aggregate below each run it over the rule
                // list again.
                if (vserversWithoutCIFSProtocol.Count() > 0)
                {
                    result.Severity = Enum.GetName(typeof(Severity), Severity.Warning);
                    result.Problem = SDResources.BESTPRAC_EXP_POL_PROB;
                    result.Impact = SDResources.BESTPRAC_EXP_POL_IMPACT;
                    result.Resolution = SDResources.BESTPRAC_EXP_POL_RES;
                    // Unlike the share checks, the names keep their order here: vs1 then vs2 gives
                    // "vs1,vs2".
                    result.Message = string.Format(SDResources.BESTPRAC_EXP_POL_ERROR, vserversWithoutCIFSProtocol.Aggregate((vserver, nextvserver) => vserver + "," + nextvserver));
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError("Catch an error in GetBestPracticeResult(GetVserverExportRuleResponse).", ex);
                throw ex;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return result;
        }

        /// <summary>
        /// Generates response.
        /// </summary>
        /// <param name="enumerationTaskList">The enumeration task list.</param>
        /// <returns> BestPractice Response Values</returns>
        public static SdBestPracticeResponse GenerateResponse(List<Task<BestPracticeResult>> enumerationTaskList)
        {
            // Task status is read once when this method runs, so a task that finishes later is
            // counted as not finished.
            PelnetiaLogger.LogBeginFunction();
            SdBestPracticeResponse response = new SdBestPracticeResponse();
            try
            {
                // Example: three tasks where two ran to completion and one faulted give two
                // results in the list and SDError 102 on the response.
                foreach (Task<BestPracticeResult> task in enumerationTaskList)
                {
                    // Only tasks that ran to completion contribute results. A faulted or cancelled
                    // task is handled like a still-running one.
                    if (task.Status == TaskStatus.RanToCompletion)
                    {
                        // Reading Result here does not block, because the status check guarantees
                        // the task has already produced its value.
                        response.BestPracticeResultList.Add(task.Result);
                    }
                    else
                    {
                        // Any still-running, faulted or cancelled task marks the whole response with error 102. Results
                        // from the completed tasks are still kept.
                        response.Result.SDError = 102;
                        response.Result.Message = SDResources.BESTPRAC_DEBUG_FAILED;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while collecting results is logged and rethrown wrapped in a
                // PelnetiaException.
                PelnetiaLogger.LogError(ex);
                throw new PelnetiaException(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Generates  BestPractice Error Response
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="ex">The ex.</param>
        /// <returns></returns>
        public static SdBestPracticeResponse GenerateErrorResponse(SdBestPracticeRequest request, Exception ex)
        {
            // Builds a failure response for an exception raised while serving the request; the
            // request argument is not read.
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SdBestPracticeResponse response = new SdBestPracticeResponse();
                // An PelnetiaException is used as the result message directly. Any other exception gets
                // error -1 and a failure message with its description.
                PelnetiaException pelnetiaEx = ex as PelnetiaException;
                if (pelnetiaEx != null)
                {
                    // The exception object itself becomes the result, so its error code and
                    // message are passed on unchanged.
                    response.Result = pelnetiaEx;
                }
                else
                {
                    response.Result = new SDMessage();
                    // A generic failure is marked with error code -1, which sets it apart from the
                    // 102 used in GenerateResponse when a task did not complete.
                    response.Result.SDError = -1;
                    // The message is the failure text, a newline, then the description from
                    // PelnetiaException.GetErrorDescription with false as its second argument.
                    response.Result.Message = string.Format("{0}{1}{2}", SDResources.BESTPRAC_DEBUG_FAILED, Environment.NewLine,
                        PelnetiaException.GetErrorDescription(ex, false));
                }
                // The log hint is appended in both cases, which changes the message of the
                // PelnetiaException instance itself.
                response.Result.Message = response.Result.Message + Environment.NewLine + SDResources.CHECK_LOGS;

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
    /// <summary>
    /// Input data to check the best practices for the given list
    /// </summary>
    public class BestPracticeInputData
    {
        /// <summary>
        /// Resources examined by the share checks; only entries that are SDCIFSShare instances are
        /// looked at.
        /// </summary>
        public IEnumerable<SDStorageResource> StorageResourceList { get; set; }
    }
}
