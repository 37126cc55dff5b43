/*
 * Exposes three static operations that read, set and remove retention policy rules for SnapMirror
 * relationships, each returning a response whose Message carries an error code and text. Each
 * operation validates the request, groups the requested relationships by their distinct
 * destination storage system name, and calls the SnapMirror management provider once per
 * destination in parallel. Per-destination outcomes are merged into lists and response fields
 * shared across threads under locks. Every operation catches all exceptions into the response
 * instead of throwing, and the set and remove paths write a completion or failure event in their
 * finally blocks.
 */
using Microsoft.Win32;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Security.AccessControl;
using System.Threading.Tasks;
using SnapDriveEventMsgs;

namespace SnapDrive.Pelnetia.Core
{
    public class SnapMirrorPolicyManager
    {
        /// <summary>
        /// Gets retention policy rule info for the requested relationships. It first checks that
        /// every requested relationship appears in the current status list, then fetches policies
        /// per destination and collects the generated rule info into one list before building the
        /// response.
        /// </summary>
        public static SDRetentionPolicyRuleGetResponse SDRetentionPolicyRuleGet(SDRetentionPolicyRuleGetRequest request)
        {
            var response = new SDRetentionPolicyRuleGetResponse();
            response.Message = new SDMessage();
            response.Message.SDError = (int)Constants.SDErrorCodes.SD_OK;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                //Validate request
                SnapMirrorPolicyHelper.ValidateRequest(request);

                //Get all snapmirror relationship
                SDSnapmirrorGetStatusRequest smRequest = new SDSnapmirrorGetStatusRequest();
                // An empty status request is sent, so the status of all relationships is fetched
                // and then narrowed to the requested ones below.
                SDSnapmirrorGetStatusResponse smResponse = ReplicationManager.SDSnapmirrorGetStatus(smRequest);

                var result = smResponse.StorageVolumeSnapMirrorStatus.ToList()
                             .SelectMany(snapMirrorStatus => snapMirrorStatus.SnapMirrorRelationshipStatus);
                // This query is deferred, so it is re-run by each Count() call and again inside
                // every parallel iteration below.
                var requestedSnapmirrorStatusList = from snapmirrorStatus in result.Select(snapmirrorStatus => snapmirrorStatus)
                                                    where request.SnapMirrorRelationships.Contains(snapmirrorStatus.SnapMirrorRelationship)
                                                    select snapmirrorStatus;
                // Any mismatch aborts the whole call: for example, 3 requested relationships with
                // only 2 found gives 2 != 3 and throws. A relationship listed twice in the request
                // also makes the counts differ. The throw lands in the catch below, which builds
                // the response with a null list.
                if (request.SnapMirrorRelationships.Count() != requestedSnapmirrorStatusList.Count())
                {
                    PelnetiaLogger.LogError("Some/all of the specified relationships do not exist.");
                    throw new PelnetiaException(SDResources.SPECIFIED_RELATIONSHIP_NOT_EXIST);
                }

                //Get vserver List
                var vserverList = (from relation in request.SnapMirrorRelationships
                                   select relation.DestinationStorageLocation.StorageSystemName).Distinct();

                //Get policy rule info for one relationship
                var policyRuleInfoList = new List<RelationshipRetentionPolicyRuleInfo>();

                // Distinct uses the default case-sensitive string comparison while the filter
                // inside is case-insensitive, so names like "VS1" and "vs1" each get an iteration
                // and each picks up the relationships of both.
                Parallel.ForEach(vserverList, destVserver =>
                {
                    var relationshipList = from snapmirrorStatus in requestedSnapmirrorStatusList
                                           where String.Compare(destVserver, snapmirrorStatus.SnapMirrorRelationship.DestinationStorageLocation.StorageSystemName, true) == 0
                                           select snapmirrorStatus;

                    // An empty match only ends this destination's iteration; the other
                    // destinations still run.
                    if (requestedSnapmirrorStatusList == null || relationshipList.Count() == 0)
                    {
                        PelnetiaLogger.LogTrace(string.Format("There is no relationship with destination vserver {0}", destVserver));
                        return;
                    }

                    var relations = (from snapmirrorStatus in relationshipList select snapmirrorStatus.SnapMirrorRelationship);
                    // Distinct names keep one policy request from naming the same policy twice
                    // when several relationships share it.
                    var policyNames = (from snapmirrorStatus in relationshipList select snapmirrorStatus.SnapMirrorPolicyName).Distinct();

                    if (relations != null && relations.Count() > 0)
                    {
                        var policyRequest = new GetRetentionPolicyRequest(destVserver, policyNames != null ? policyNames.ToList() : null);
                        var SMPolicyResponse = StorageServiceProviderFactory.SnapMirrorManagementServiceProvider.GetSnapMirrorPolicy(policyRequest);

                        var relationshipRetentionPolicyRuleInfos = SnapMirrorPolicyHelper.GenerateRelationshipRetentionPolicyRuleInfo(relationshipList, SMPolicyResponse);
                        if (relationshipRetentionPolicyRuleInfos != null && relationshipRetentionPolicyRuleInfos.Count() > 0)
                        {
                            // List<T> is not thread-safe, and several destinations may add their
                            // rule info at the same time.
                            lock (policyRuleInfoList)
                            {
                                policyRuleInfoList.AddRange(relationshipRetentionPolicyRuleInfos);
                            }
                        }
                        else
                        {
                            // Aggregate without a seed needs at least one element;
                            // relationshipList is non-empty here, so policyNames has at least one
                            // name. Names "a" and "b" are logged as "a,b".
                            PelnetiaLogger.LogTrace(string.Format("There is no policy rules on {0} for {1}", destVserver, policyNames.Aggregate((name, nameappend) => name + "," + nameappend)));
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace("There is no relationship found in the requestedVserverSnapmirrorStatusList.");
                    }
                });

                // Parallel.ForEach returns only after every destination has finished, so the list
                // is complete here.
                SnapMirrorPolicyHelper.GenerateResponse(response, policyRuleInfoList);
            }
            catch (Exception)
            {
                // The exception is discarded and the response is built with a null rule list
                // instead.
                SnapMirrorPolicyHelper.GenerateResponse(response, null);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Sets retention policy rules on the destination of each requested relationship. The rule
        /// operations are derived once from the request and sent unchanged to every distinct
        /// destination. Each destination's outcome is then copied into one result per relationship
        /// that has that destination.
        /// </summary>
        public static SDRetentionPolicyRuleSetResponse SDRetentionPolicyRuleSet(SDRetentionPolicyRuleSetRequest request)
        {
            var response = new SDRetentionPolicyRuleSetResponse();
            response.Message = new SDMessage();
            response.Message.SDError = (int)Constants.SDErrorCodes.SD_OK;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Validate the request
                SnapMirrorPolicyHelper.ValidateRequest(request);

                // Aggregate without a seed throws on an empty RetentionPolicyRules sequence, which
                // sends the call to the catch block before any provider call is made.
                PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPVAULT, MessageID.MSG_SDW_SET_SNAPMIRROR_POLICYRULE,
                    request.RetentionPolicyRules.Select(rule => rule.ToString()).Aggregate((name, nameappend) => name + "," + nameappend));

                // Get retentionPolicyRuleOperations from the request
                List<RetentionPolicyRuleOperation> ruleOps = SnapMirrorPolicyHelper.GetRetentionPolicyRuleOperationType(request);
                // Returning here still runs the finally block, which logs an error event because
                // SDError is no longer zero.
                if (ruleOps == null)
                {
                    PelnetiaLogger.LogError("The count for rule operations is 0.");
                    response.Message.SDError = (int)Constants.SDErrorCodes.SD_SNAPMIRROR_POLICY_ERROR;
                    response.Message.Message = SDResources.FAILED_SET_SNAPMIRRORPOLICYRULE;
                    return response;
                }

                List<SetRetentionPolicyRuleResult> results = new List<SetRetentionPolicyRuleResult>();

                // Get vserver List
                var vserverList = (from relation in request.SnapMirrorRelationships
                                   select relation.DestinationStorageLocation.StorageSystemName).Distinct();

                // Send request to driver
                Parallel.ForEach(vserverList, destVserver =>
                {
                    // Set retention policy rule on server
                    SetRetentionPolicyRuleRequest ruleRequest = new SetRetentionPolicyRuleRequest();
                    ruleRequest.StorageSystem = destVserver;
                    // The same ruleOps list is shared by every parallel request. None of the code
                    // here modifies it.
                    ruleRequest.PolicyRuleOps = ruleOps;
                    SetRetentionPolicyRuleResponse ruleResponse = StorageServiceProviderFactory.SnapMirrorManagementServiceProvider.SetSnapMirrorPolicyRule(ruleRequest);

                    // The response-level Message is shared by all destinations. A failing
                    // destination overwrites it, and the last failure to take the lock wins. A
                    // successful destination never resets it, so one failure anywhere leaves the
                    // overall call marked failed.
                    if (null == ruleResponse || null == ruleResponse.Result)
                    {
                        lock (response)
                        {
                            response.Message.SDError = (int)Constants.SDErrorCodes.SD_SNAPMIRROR_POLICY_ERROR;
                            PelnetiaLogger.LogError("Failed to add/set SnapMirror Policy Rule.");
                            response.Message.Message = SDResources.FAILED_SET_SNAPMIRRORPOLICYRULE;
                        }
                    }
                    else if (ruleResponse.Result.SDError != 0)
                    {
                        // The lock keeps SDError and Message from the same destination together
                        // when two destinations fail at once.
                        lock (response)
                        {
                            response.Message.SDError = ruleResponse.Result.SDError;
                            response.Message.Message = ruleResponse.Result.Message;
                        }
                    }

                    // Matching is case-insensitive, so every relationship whose destination equals
                    // destVserver apart from case gets an entry built from this destination's
                    // response.
                    var relationList = from relation in request.SnapMirrorRelationships
                                       where String.Compare(destVserver, relation.DestinationStorageLocation.StorageSystemName, true) == 0
                                       select relation;
                    foreach (SnapMirrorRelationship relation in relationList)
                    {
                        SetRetentionPolicyRuleResult result = new SetRetentionPolicyRuleResult();
                        // result.Result holds the outcome reported by this relationship's own
                        // destination, independent of other destinations.
                        result.Result = (null == ruleResponse || null == ruleResponse.Result)
                            ? new SDMessage { SDError = (int)Constants.SDErrorCodes.SD_SNAPMIRROR_POLICY_ERROR, Message = SDResources.FAILED_SET_SNAPMIRRORPOLICYRULE }
                            : ruleResponse.Result;
                        result.SnapMirrorRelationship = relation;

                        // Results come from parallel iterations, so their order in the final array
                        // can differ from the order in the request.
                        lock (results)
                        {
                            results.Add(result);
                        }
                    }
                });

                // Taken after all iterations end. If an exception escapes before this point, the
                // results field is left unset.
                response.SetRetentionPolicyRuleResults = results.ToArray();
            }
            catch (Exception ex)
            {
                // Replaces the whole Message object, discarding any per-destination error written
                // earlier.
                response.Message = SnapMirrorPolicyHelper.GenerateErrorMessage(ex);
            }
            finally
            {
                // The event type is chosen only from the final SDError. A zero value counts as
                // success even when individual results carry errors.
                if (response.Message.SDError == 0)
                {
                    SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPVAULT, MessageID.MSG_SDW_SET_SNAPMIRROR_POLICYRULE_COMPLETE);
                }
                else
                {
                    string policyRuleNames = string.Empty;
                    // Guards Aggregate against a null or empty list. This matters here because the
                    // failure may have come from the unguarded Aggregate in the try block.
                    if (request.RetentionPolicyRules != null && request.RetentionPolicyRules.Count() > 0)
                    {
                        policyRuleNames = request.RetentionPolicyRules.Select(rule => rule.ToString()).Aggregate((name, nameappend) => name + "," + nameappend);
                    }

                    if (string.IsNullOrEmpty(policyRuleNames))
                    {
                        policyRuleNames = SDResources.NO_SNAPMIRROR_RETENTIONRULE;
                    }
                    PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEVENT_SNAPVAULT, MessageID.ERR_SDW_SET_SNAPMIRROR_POLICYRULE, policyRuleNames, response.Message.SDError.ToString(), response.Message.Message);
                }
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Removes retention policy rules by snapshot label. The rules currently on the
        /// relationships are loaded first, and only those whose label matches a requested label are
        /// sent to the destinations. Results are gathered per relationship in the same way as in
        /// the set operation.
        /// </summary>
        public static SDRetentionPolicyRuleRemoveResponse SDRetentionPolicyRuleRemove(SDRetentionPolicyRuleRemoveRequest request)
        {
            var response = new SDRetentionPolicyRuleRemoveResponse();
            response.Message = new SDMessage();
            response.Message.SDError = (int)Constants.SDErrorCodes.SD_OK;

            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Validate the request
                SnapMirrorPolicyHelper.ValidateRequest(request);

                PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPVAULT, MessageID.MSG_SDW_REMOVE_SNAPMIRROR_POLICYRULE,
                    request.RetentionPolicyRules.Select(rule => rule.ToString()).Aggregate((name, nameappend) => name + "," + nameappend));

                // Get retention policy from relationship
                var policyRules = SnapMirrorPolicyHelper.GetRetentionPolicyFromRelationship(request);

                // Get retention policy to remove from request and policy rules from relationship
                var policyRulesToRemove = new List<RetentionPolicyRule>();
                // For each requested rule, every existing rule with the same SnapLabel is
                // selected, using a case-sensitive comparison. For example, requested labels
                // "daily" and "weekly" against existing rules "daily" and "hourly" give a removal
                // list holding only "daily", and "weekly" is logged as skipped. A label requested
                // twice adds its matches twice.
                foreach (RetentionPolicyRule ruleInRequest in request.RetentionPolicyRules)
                {
                    var rulesIn = from rule in policyRules
                                  select rule;
                    var rules = rulesIn.Where(rule => String.Compare(rule.SnapLabel, ruleInRequest.SnapLabel) == 0);
                    if (rules != null && rules.Count() > 0)
                    {
                        policyRulesToRemove.AddRange(rules);
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("Policy Rule {0} doesn't exist. Skip", ruleInRequest.SnapLabel));
                    }
                }

                // If no requested label matched, the call fails without contacting any
                // destination; the finally block still logs the error event.
                if (policyRulesToRemove.Count() <= 0)
                {
                    PelnetiaLogger.LogTrace("There is no policy rule to remove.");
                    response.Message.SDError = (int)Constants.SDErrorCodes.SD_SNAPMIRROR_POLICY_ERROR;
                    response.Message.Message = SDResources.FAILED_REMOVE_SNAPMIRRORPOLICYRULE;
                    return response;
                }

                List<RemoveRetentionPolicyRuleResult> results = new List<RemoveRetentionPolicyRuleResult>();

                // Get vserver List
                var vserverList = (from relation in request.SnapMirrorRelationships
                                   select relation.DestinationStorageLocation.StorageSystemName).Distinct();

                // Send request to driver
                Parallel.ForEach(vserverList, destVserver =>
                {
                    // Remove retention policy rule from server
                    RemoveRetentionPolicyRuleRequest ruleRequest = new RemoveRetentionPolicyRuleRequest(destVserver, policyRulesToRemove);
                    RemoveRetentionPolicyRuleResponse ruleResponse = StorageServiceProviderFactory.SnapMirrorManagementServiceProvider.RemoveSnapMirrorPolicyRule(ruleRequest);

                    // As in the set path, any failing destination overwrites the shared response
                    // Message, and the last failure wins.
                    if (null == ruleResponse || null == ruleResponse.Result)
                    {
                        lock (response)
                        {
                            response.Message.SDError = (int)Constants.SDErrorCodes.SD_SNAPMIRROR_POLICY_ERROR;
                            PelnetiaLogger.LogError("Failed to remove SnapMirror Policy Rule.");
                            response.Message.Message = SDResources.FAILED_REMOVE_SNAPMIRRORPOLICYRULE;
                        }
                    }
                    else if (ruleResponse.Result.SDError != 0)
                    {
                        lock (response)
                        {
                            response.Message.SDError = ruleResponse.Result.SDError;
                            response.Message.Message = ruleResponse.Result.Message;
                        }
                    }

                    // One result is made per relationship whose destination matches destVserver
                    // ignoring case, each carrying this destination's outcome.
                    var relationList = from relation in request.SnapMirrorRelationships
                                       where String.Compare(destVserver, relation.DestinationStorageLocation.StorageSystemName, true) == 0
                                       select relation;
                    foreach (SnapMirrorRelationship relation in relationList)
                    {
                        RemoveRetentionPolicyRuleResult result = new RemoveRetentionPolicyRuleResult();
                        // The result holds the outcome reported by this relationship's own
                        // destination, independent of other destinations.
                        result.Result = (null == ruleResponse || null == ruleResponse.Result)
                            ? new SDMessage { SDError = (int)Constants.SDErrorCodes.SD_SNAPMIRROR_POLICY_ERROR, Message = SDResources.FAILED_REMOVE_SNAPMIRRORPOLICYRULE }
                            : ruleResponse.Result;
                        result.SnapMirrorRelationship = relation;

                        lock (results)
                        {
                            results.Add(result);
                        }
                    }
                });

                // Filled only after every parallel iteration has completed.
                response.RemoveRetentionPolicyRuleResults = results.ToArray();
            }
            catch (Exception ex)
            {
                response.Message = SnapMirrorPolicyHelper.GenerateErrorMessage(ex);
            }
            finally
            {
                // As in the set path, a zero SDError logs completion even if some per-relationship
                // results carry errors.
                if (response.Message.SDError == 0)
                {
                    SnapDrive.Pelnetia.Common.Logging.PelnetiaLogger.LogEvent(EventLogEntryType.Information, MessageID.CAT_SDW_SVCEVENT_SNAPVAULT, MessageID.MSG_SDW_REMOVE_SNAPMIRROR_POLICYRULE_COMPLETE);
                }
                else
                {
                    string policyRuleNames = string.Empty;
                    if (request.RetentionPolicyRules != null && request.RetentionPolicyRules.Count() > 0)
                    {
                        policyRuleNames = request.RetentionPolicyRules.Select(rule => rule.ToString()).Aggregate((name, nameappend) => name + "," + nameappend);
                    }

                    if (string.IsNullOrEmpty(policyRuleNames))
                    {
                        policyRuleNames = SDResources.NO_SNAPMIRROR_RETENTIONRULE;
                    }
                    PelnetiaLogger.LogEvent(EventLogEntryType.Error, MessageID.CAT_SDW_SVCEVENT_SNAPVAULT, MessageID.ERR_SDW_REMOVE_SNAPMIRROR_POLICYRULE, policyRuleNames, response.Message.SDError.ToString(), response.Message.Message);
                }
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }
    }
}
