/*
 * Sets or removes storage connection settings for one host at a time and then merges the outcomes
 * into a single result. Each per-host method takes an object and casts it with as to its expected
 * input; it logs and swallows any exception and returns null in that case. The cluster-node
 * methods send the request to the node's configuration service through a proxy channel, and when
 * the node reports neither success nor partial success they append a message naming that host. The
 * GenerateResponse overloads then fold a list of tasks or responses into one error code and a
 * message with one failure per line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Proxy;
using System.Threading.Tasks;
using SnapDrive.Resources;
using System.Text;
using System.ServiceModel;
using System.Security.Principal;

namespace SnapDrive.Pelnetia.ServiceProviders
{
    public static class SDConfigurationServiceHelper
    {
        /// <summary>
        /// The input must be the request itself; for any other type the as cast gives null, and
        /// that null is passed on to StorageConnectionManager.
        /// </summary>
        public static SDSetStorageConnectionResponse SetConnectionSettingForLocalHostAndLegacy(object input)
        {
            SDSetStorageConnectionResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                var request = input as SDSetStorageConnectionRequest;
                response = StorageConnectionManager.SetStorageConnection(request);
            }
            catch (Exception ex)
            {
                // Every exception is logged and swallowed, so callers get a null response instead
                // of an exception and have to allow for null.
                PelnetiaLogger.LogError(ex);
            }

            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// The input must be a SetStorageConnectionServiceTaskInput holding the node's host name
        /// and the request to forward; with any other type, stInput is null, the dereference throws
        /// inside the try, and the method logs the error and returns null.
        /// </summary>
        public static SDSetStorageConnectionResponse SetConnectionSettingForClusterNodes(object input)
        {
            SDSetStorageConnectionResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                var stInput = input as SetStorageConnectionServiceTaskInput;
                // The using block disposes the channel once the remote call and the result check
                // finish, and also when either of them throws.
                using (SdChannel<SDConfiguraitonChannel> ch =
                           SdProxyFactory.GetConfigurationProxy(stInput.hostname, 808))
                {
                    response = ch.Proxy.SDSetStorageConnection(stInput.request);

                    // Partial success from a node counts as acceptable. For any other non-success
                    // code, SDCONFIG_CLUSTERNODE_521 is formatted with the host name and appended
                    // to the node's own message. A response without Result throws here and ends as
                    // a logged exception with that response still returned.
                    SDAPIErrors SD = (SDAPIErrors)response.Result.SDError;
                    if (SD != SDAPIErrors.SUCCESS && SD != SDAPIErrors.STORAGE_CLUSTER_NODE_PARTIAL_SUCCESS)
                    {
                        string gErrMessage1 = SDResources.SDCONFIG_CLUSTERNODE_521;
                        string gErrMessage2 = String.Format(gErrMessage1, stInput.hostname);
                        // Appended with no separator, so the resource text follows directly after
                        // the node's text.
                        response.Result.Message += gErrMessage2;
                        gErrMessage2 = String.Format("Failed to set Storage system credential for . {0} ", stInput.hostname);
                        PelnetiaLogger.LogError(gErrMessage2);
                    }
				}
            }

            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
            }

            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Runs the wrapped request locally through StorageConnectionManager instead of through a
        /// proxy, and catches exceptions the same way as the other helpers.
        /// </summary>
        public static SDSetStorageConnectionResponse SetSingleConnectionSetting(object input)
        {
            SDSetStorageConnectionResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                var storageInput = input as SetStorageConnectionServiceTaskInput;
                response = StorageConnectionManager.SetStorageConnection(storageInput.request);
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Mirrors the cluster-node set method for removal: the same input cast, proxy, acceptance
        /// of partial success and host-specific message, here formatted from
        /// SDCONFIG_CLUSTERNODE_522.
        /// </summary>
        public static SDRemoveStorageConnectionResponse RemoveConnectionSettingForClusterNodes(object input)
        {
            SDRemoveStorageConnectionResponse response = null;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                var stInput = input as RemoveStorageConnectionServiceTaskInput;
                using (SdChannel<SDConfiguraitonChannel> ch =
                           SdProxyFactory.GetConfigurationProxy(stInput.hostname, 808))
                {
                    response = ch.Proxy.SDRemoveStorageConnection(stInput.request);

                    SDAPIErrors SD1 = (SDAPIErrors)response.Result.SDError;
                    if (SD1 != SDAPIErrors.SUCCESS && SD1 != SDAPIErrors.STORAGE_CLUSTER_NODE_PARTIAL_SUCCESS)
                    {
                        string gErrMessage1 = SDResources.SDCONFIG_CLUSTERNODE_522;
                        string gErrMessage2 = String.Format(gErrMessage1, stInput.hostname);
                        response.Result.Message += gErrMessage2;
                        gErrMessage2 = String.Format("Failed to set Storage system credential for . {0} ", stInput.hostname);
                        PelnetiaLogger.LogError(gErrMessage2);
                    }
				}
            }

            catch (Exception ex)
            {
                PelnetiaLogger.LogError(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Generate the response for the parallel set Connection call
        /// </summary>
        /// <param name="task"></param>
        /// <param name="message"></param>
        public static void GenerateResponse(List<Task<SDSetStorageConnectionResponse>> task,
            SDMessage message)
        {
            // Changes message in place instead of returning a value. If no task result carries a
            // non-zero SDError, message is left as it was; otherwise SDError is set to FAILURE and
            // Message is replaced by the collected failure text.
            try
            {
                PelnetiaLogger.LogBeginFunction();
                var messageBuilder = new StringBuilder();
                // Reading Result on a Task blocks until that task finishes, so this line waits for
                // every task in the list. A null response, as the helpers return after a caught
                // exception, is not counted as an error.
                var errorCount = task.Where(p => p.Result != null && p.Result.Result != null && p.Result.Result.SDError != 0).Count();

                //No response object contains an error, nothing to report
                if (errorCount <= 0)
                {
                    return;
                }
                else
                {
                    //there are some errors. now add the messages to the tasks
                    if (!string.IsNullOrEmpty(message.Message) && message.SDError != (int)SDAPIErrors.SUCCESS)
                    {
                        messageBuilder.AppendLine(message.Message);
                    }
                    //set to error 
                    message.SDError = (int)SDAPIErrors.FAILURE;
                    //now get the message from the tasks
                    foreach (var t in task)
                    {
                        if (t != null && t.Result != null && t.Result.result != null)
                        {
                            if (t.Result.Result.SDError != (int)(SDAPIErrors.SUCCESS) && !string.IsNullOrEmpty(t.Result.Result.Message))
                            {
                                messageBuilder.AppendLine(t.Result.Result.Message);
                            }
                        }
                    }
                    // Example: a caller message A carrying an error code and two tasks failing
                    // with B and C give A, B and C, each followed by a line break, with SDError
                    // set to FAILURE.
                    message.Message = messageBuilder.ToString();
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generate the response for the parallel remove Connection call
        /// </summary>
        /// <param name="task"></param>
        /// <param name="message"></param>
        public static void GenerateResponse(List<Task<SDRemoveStorageConnectionResponse>> task,
            SDMessage message)
        {
            // Aggregates removal results the same way as the set overload, but compares against
            // the literal 0 and sets SDError to the literal 102 rather than to enum members.
            try
            {
                PelnetiaLogger.LogBeginFunction();
                var messageBuilder = new StringBuilder();
                var errorCount = task.Where(p => p.Result != null && p.Result.Result != null && p.Result.Result.SDError != 0).Count();

                //No response object contains an error, nothing to report
                if (errorCount <= 0)
                {
                    return;
                }
                else
                {
                    //there are some errors. now add the messages to the tasks
                    if (!string.IsNullOrEmpty(message.Message) && message.SDError != 0)
                    {
                        messageBuilder.AppendLine(message.Message);
                    }
                    //set to error 
                    message.SDError = 102;
                    //now get the message from the tasks
                    foreach (var t in task)
                    {
                        if (t != null && t.Result != null && t.Result.result != null)
                        {
                            if (t.Result.Result.SDError != 0 && !string.IsNullOrEmpty(t.Result.Result.Message))
                            {
                                messageBuilder.AppendLine(t.Result.Result.Message);
                            }
                        }
                    }
                    message.Message = messageBuilder.ToString();
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Builds a new response instead of changing an input. It appends every SettingsSaved array
        /// in list order, joins the messages of failing responses one per line, and chooses one
        /// code from the counts of SUCCESS and STORAGE_CLUSTER_NODE_PARTIAL_SUCCESS results.
        /// </summary>
        public static SDSetStorageConnectionResponse GenerateResponse(List<SDSetStorageConnectionResponse> responses)
        {
            SDSetStorageConnectionResponse target;
            List<SDConfigurationSettingResult> configResult;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                //create the response
                target = new SDSetStorageConnectionResponse();
                target.Result = new SDMessage();
                target.Result.SDError = 0;
                target.Result.Message = string.Empty;
                configResult = new List<SDConfigurationSettingResult>();
                var messageBuilder = new StringBuilder();
                // A null or empty list returns SDError 0 with an empty message and an empty
                // settings array; the success resource text is not filled in on this path.
                if (responses == null || responses.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("Generate response - set storage connection. responses list null or empty ");
                    target.SettingsSaved = configResult.ToArray();
                    return target;
                }

                //find out error and collate the messages
                foreach (var item in responses)
                {
                    // Entries that are null or have no Result add no message, but they still count
                    // toward responses.Count(), so they rule out an overall SUCCESS.
                    if (item != null && item.Result != null)
                    {
                        if (item.Result.SDError != 0)
                        {
                            if (!string.IsNullOrEmpty(item.Result.Message))
                            {
                                messageBuilder.AppendLine(item.Result.Message);
                            }
                        }
                    }

                    // Settings are taken from failing responses as well, so the combined array
                    // holds every setting that any host reported as saved.
                    if (item != null && item.SettingsSaved != null)
                    {
                        configResult.AddRange(item.SettingsSaved);
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace("Response does not contain saved setting when generating combined set storage connection responses");
                    }
                }

                target.Result.Message = messageBuilder.ToString();

                // Used when no failing response contributed any message text.
                if (string.IsNullOrEmpty(target.Result.Message)) target.Result.Message = SDResources.SDCONFIG_SUCCESSFUL_484;

                var successCount = responses.Where(item => item != null && item.Result != null && item.Result.SDError == (int)(SDAPIErrors.SUCCESS)).Count();
                var partialSuccessCount = responses.Where(item => item != null && item.Result != null && item.Result.SDError == (int)(SDAPIErrors.STORAGE_CLUSTER_NODE_PARTIAL_SUCCESS)).Count();

                // Example with three responses: three SUCCESS give SUCCESS; two SUCCESS and one
                // failure give partial success; one partial success and two failures also give
                // partial success; three failures, or three null entries, give FAILURE.
                if (successCount == responses.Count())
                {
                    target.Result.SDError = (int)(SDAPIErrors.SUCCESS);
                }
                else if (partialSuccessCount > 0 || (successCount > 0 && successCount < responses.Count()))
                {
                    target.Result.SDError = (int)(SDAPIErrors.STORAGE_CLUSTER_NODE_PARTIAL_SUCCESS);
                }
                else
                {
                    target.Result.SDError = (int)(SDAPIErrors.FAILURE);
                }

                target.SettingsSaved = configResult.ToArray();
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return target;
        }
    }
}
