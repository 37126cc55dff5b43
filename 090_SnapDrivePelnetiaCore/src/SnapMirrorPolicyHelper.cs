using System;
using System.Management;
using System.Management.Automation;
using SnapDrive.Pelnetia.Common.Logging;
using System.Collections;
using System.Collections.Generic;
using SnapDrive.Pelnetia.Interfaces;
using System.Linq;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Provide the helper methods for the SnapMirror policy interface.
    /// </summary>
    public class SnapMirrorPolicyHelper
    {
        /// <summary>
        /// Validate the SDRetentionPolicyRuleGetRequest for getting SnapMirror Policy Rule Infomation.
        /// </summary>
        /// <param name="request">A SDRetentionPolicyRuleGetRequest object.</param>
        public static void ValidateRequest(SDRetentionPolicyRuleGetRequest request)
        {
            // The finally block writes the end-of-function log entry even when a validation
            // failure throws, so begin and end entries stay paired.
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A null request, a null relationship list and an empty list all fail with the
                // same error, so callers cannot tell which case applied.
                if (request == null || request.SnapMirrorRelationships == null || 
                    request.SnapMirrorRelationships.Count() <= 0)
                {
                    PelnetiaLogger.LogError("No SnapMirror relationship is specified.");
                    throw new PelnetiaException(SDResources.NO_SNAPMIRROR_RELATIONSHIP);
                }

                // Validation stops at the first incomplete relationship. Both the system name and
                // the volume name are required on each side, and an empty string counts as
                // missing.
                foreach (SnapMirrorRelationship relationship in request.SnapMirrorRelationships)
                {
                    if (relationship.SourceStorageLocation == null ||
                        string.IsNullOrEmpty(relationship.SourceStorageLocation.StorageSystemName) ||
                        string.IsNullOrEmpty(relationship.SourceStorageLocation.StorageVolumeName))
                    {
                        PelnetiaLogger.LogTrace("The source storage system or volume name in the relationship is not specified.");
                        throw new PelnetiaException(SDResources.SOURCESTORAGELOCATION_NOT_SPECIFIED);
                    }

                    if (relationship.DestinationStorageLocation == null ||
                        string.IsNullOrEmpty(relationship.DestinationStorageLocation.StorageSystemName) ||
                        string.IsNullOrEmpty(relationship.DestinationStorageLocation.StorageVolumeName))
                    {
                        PelnetiaLogger.LogTrace("The destination storage system or volume name in the relationship is not specified.");
                        throw new PelnetiaException(SDResources.DESTINATIONSTORAGELOCATION_NOT_SPECIFIED);
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Validate the SDRetentionPolicyRuleSetRequest for adding SnapMirror retention policy.
        /// </summary>
        /// <param name="request">A SDRetentionPolicyRuleSetRequest object.</param>
        public static void ValidateRequest(SDRetentionPolicyRuleSetRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The set request uses the same relationship checks as the get request. It then
                // also needs at least one rule.
                if (request == null || request.SnapMirrorRelationships == null || 
                    request.SnapMirrorRelationships.Count() <= 0)
                {
                    PelnetiaLogger.LogError("No SnapMirror relationship is specified.");
                    throw new PelnetiaException(SDResources.NO_SNAPMIRROR_RELATIONSHIP);
                }

                foreach (SnapMirrorRelationship relationship in request.SnapMirrorRelationships)
                {
                    if (relationship.SourceStorageLocation == null ||
                        string.IsNullOrEmpty(relationship.SourceStorageLocation.StorageSystemName) ||
                        string.IsNullOrEmpty(relationship.SourceStorageLocation.StorageVolumeName))
                    {
                        PelnetiaLogger.LogTrace("The source storage system or volume name in the relationship is not specified.");
                        throw new PelnetiaException(SDResources.SOURCESTORAGELOCATION_NOT_SPECIFIED);
                    }

                    if (relationship.DestinationStorageLocation == null ||
                        string.IsNullOrEmpty(relationship.DestinationStorageLocation.StorageSystemName) ||
                        string.IsNullOrEmpty(relationship.DestinationStorageLocation.StorageVolumeName))
                    {
                        PelnetiaLogger.LogTrace("The destination storage system or volume name in the relationship is not specified.");
                        throw new PelnetiaException(SDResources.DESTINATIONSTORAGELOCATION_NOT_SPECIFIED);
                    }
                }

                // Every rule must carry both a label and a snapshot count. One rule with either
                // value empty rejects the whole request and reports it as "no rule specified".
                if (request.RetentionPolicyRules == null || request.RetentionPolicyRules.Count() == 0 ||
                    request.RetentionPolicyRules.Select(rule => rule).Where(rule => 
                    string.IsNullOrEmpty(rule.SnapLabel) ||
                    string.IsNullOrEmpty(rule.NumberOfSnapsToKeep)).Count() > 0)
                {
                    PelnetiaLogger.LogError("No SnapMirror retention policy rule is specified.");
                    throw new PelnetiaException(SDResources.NO_SNAPMIRROR_RETENTIONRULE);
                }

                foreach (RetentionPolicyRule rule in request.RetentionPolicyRules)
                {
                    // If the "Preserve" parameter is specified, and "PreserveSnaps" is false(no-preserve), and "WarnThreshold" is specified, then that is incorrect.
                    if (rule.PreserveSnaps != null)
                    {
                        // Only an explicit false for PreserveSnaps rules out a warn threshold. If
                        // PreserveSnaps is null or true, any threshold passes here.
                        if (!rule.PreserveSnaps.Value && !string.IsNullOrEmpty(rule.WarnThreshold))
                        {
                            PelnetiaLogger.LogError(string.Format("The parameter \"WarnThreshold\" is not supported for policy {0} when the \"Preserve\" is not specified.",
                                rule.SnapLabel));
                            throw new PelnetiaException(SDResources.WARNTHRESHOLD_PRESERVE_ERROR);
                        }
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Validate the SDRetentionPolicyRuleRemoveRequest for removing SnapMirror policy.
        /// </summary>
        /// <param name="request">A SDRetentionPolicyRuleRemoveRequest object.</param>
        public static void ValidateRequest(SDRetentionPolicyRuleRemoveRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (request == null || request.SnapMirrorRelationships == null || 
                    request.SnapMirrorRelationships.Count() <= 0)
                {
                    PelnetiaLogger.LogError("No SnapMirror relationship is specified.");
                    throw new PelnetiaException(SDResources.NO_SNAPMIRROR_RELATIONSHIP);
                }

                foreach (SnapMirrorRelationship relationship in request.SnapMirrorRelationships)
                {
                    if (relationship.SourceStorageLocation == null ||
                        string.IsNullOrEmpty(relationship.SourceStorageLocation.StorageSystemName) ||
                        string.IsNullOrEmpty(relationship.SourceStorageLocation.StorageVolumeName))
                    {
                        PelnetiaLogger.LogTrace("The source storage system or volume name in the relationship is not specified.");
                        throw new PelnetiaException(SDResources.SOURCESTORAGELOCATION_NOT_SPECIFIED);
                    }

                    if (relationship.DestinationStorageLocation == null ||
                        string.IsNullOrEmpty(relationship.DestinationStorageLocation.StorageSystemName) ||
                        string.IsNullOrEmpty(relationship.DestinationStorageLocation.StorageVolumeName))
                    {
                        PelnetiaLogger.LogTrace("The destination storage system or volume name in the relationship is not specified.");
                        throw new PelnetiaException(SDResources.DESTINATIONSTORAGELOCATION_NOT_SPECIFIED);
                    }
                }

                // Removal needs only the label of each rule. Count and threshold are not checked
                // because they are not needed to name the rule being removed.
                if (request.RetentionPolicyRules == null || request.RetentionPolicyRules.Count() == 0 ||
                    request.RetentionPolicyRules.Select(rule => rule).Where(rule =>
                    string.IsNullOrEmpty(rule.SnapLabel)).Count() > 0)
                {
                    PelnetiaLogger.LogError("No SnapMirror retention policy rule is specified.");
                    throw new PelnetiaException(SDResources.NO_SNAPMIRROR_RETENTIONRULE);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generate a list of object RelationshipRetentionPolicyRuleInfo.
        /// </summary>
        /// <param name="relationshipStatuList">List of relationship status fetched from MP</param>
        /// <param name="responseRetentionPolicy">Retention policy fetched from PELNETIA.</param>
        /// <returns>List of object RelationshipRetentionPolicyRuleInfo.</returns>
        public static List<RelationshipRetentionPolicyRuleInfo> GenerateRelationshipRetentionPolicyRuleInfo(IEnumerable<SnapMirrorRelationshipStatus> relationshipStatuList,
            GetRetentionPolicyResponse responseRetentionPolicy)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Check if the retention policy status is error.
                if (responseRetentionPolicy == null || responseRetentionPolicy.Result == null ||
                    responseRetentionPolicy.Result.SDError != 0)
                {
                    PelnetiaLogger.LogError("Nothing or error is returned from GetSnapMirrorPolicy.");
                    return null;
                }

                List<RelationshipRetentionPolicyRuleInfo> list = new List<RelationshipRetentionPolicyRuleInfo>();

                // Generate a list of object RelationshipRetentionPolicyRuleInfo.
                if (responseRetentionPolicy.PolicyRules != null)
                {
                    // Each relationship gets one entry, and every entry shares the same Result
                    // object from the policy response. If relationshipStatuList is null, this loop
                    // throws.
                    foreach (SnapMirrorRelationshipStatus relationshipStatus in relationshipStatuList)
                    {
                        // Create a RelationshipRetentionPolicyRuleInfo object.
                        RelationshipRetentionPolicyRuleInfo info = new RelationshipRetentionPolicyRuleInfo
                        {
                            Result = responseRetentionPolicy.Result,
                            SnapMirrorRelationship = relationshipStatus.SnapMirrorRelationship,
                            RetentionPolicyName = relationshipStatus.SnapMirrorPolicyName,
                        };

                        // Get all the retention policy rules for the policy of the relationship.
                        info.RetentionPolicyRules = responseRetentionPolicy.PolicyRules
                            .Select(policy => policy)
                            .Where(policy => string.Compare(policy.SnapMirrorPolicy,
                                relationshipStatus.SnapMirrorPolicyName, true) == 0)
                            .ToArray();

                        // Add the RelationshipRetentionPolicyRuleInfo object to list.
                        list.Add(info);
                    }
                }
                else
                {
                    PelnetiaLogger.LogTrace("No policy rules exist for the relationships.");
                    // When no rules came back at all, each relationship is still listed with its
                    // policy name so the response keeps one entry per relationship.
                    foreach (SnapMirrorRelationshipStatus relationshipStatus in relationshipStatuList)
                    {
                        // Create a RelationshipRetentionPolicyRuleInfo object.
                        RelationshipRetentionPolicyRuleInfo info = new RelationshipRetentionPolicyRuleInfo
                       {
                           Result = responseRetentionPolicy.Result,
                           SnapMirrorRelationship = relationshipStatus.SnapMirrorRelationship,
                           RetentionPolicyName = relationshipStatus.SnapMirrorPolicyName,
                           RetentionPolicyRules = null
                       };

                        // Add the RelationshipRetentionPolicyRuleInfo object to list.
                        list.Add(info);
                    }
                }

                return list;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generate the response for getting SnapMirror Policy Rule Infomation.
        /// </summary>
        /// <param name="response">A SDRetentionPolicyRuleGetResponse object.</param>
        /// <param name="policyRuleInfoList">A List of RelationshipRetentionPolicyRuleInfo objects.</param>
        public static void GenerateResponse(SDRetentionPolicyRuleGetResponse response,
            List<RelationshipRetentionPolicyRuleInfo> policyRuleInfoList)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // A null list is the failure signal from
                // GenerateRelationshipRetentionPolicyRuleInfo. The message is created on demand so
                // the error code can be set without a prior message.
                if (policyRuleInfoList == null)
                {
                    if (response.Message == null)
                        response.Message = new SDMessage();

                    response.Message.SDError = 102;
                    response.Message.Message = string.Format("{0}{1}{2}", SDResources.GETTING_SNAPMIRROR_POLICY_FAILED,
                        Environment.NewLine, SDResources.CHECK_LOGS);

                    response.RelationshipRetentionPolicyRuleInfo = null;
                    return;
                }

                // If there are errors in the result, we set SDMessage to the value.
                // Else, we will use the default value for SDMessage.
                foreach (RelationshipRetentionPolicyRuleInfo info in policyRuleInfoList)
                {
                    // Only the first failing entry's Result is copied into the response message.
                    // Later errors are not reported, and the rule information is still returned.
                    if (info.Result != null && info.Result.SDError != 0)
                    {
                        response.Message = info.Result;
                        break;
                    }
                }

                response.RelationshipRetentionPolicyRuleInfo = policyRuleInfoList.ToArray();
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generate the error message according to the exception.
        /// </summary>
        /// <param name="ex">An exception which is being thrown.</param>
        /// <returns></returns>
        public static SDMessage GenerateErrorMessage(Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                SDMessage message = new SDMessage();

                PelnetiaException pelnetiaException = ex as PelnetiaException;
                if (pelnetiaException != null)
                {
                    // The PelnetiaException is assigned directly as the message and keeps its own code
                    // and text. Any other exception becomes error 102 with its description added.
                    message = pelnetiaException;
                }
                else
                {
                    message.SDError = 102;
                    message.Message = string.Format("{0}{1}{2}", SDResources.GETTING_SNAPMIRROR_POLICY_FAILED,
                        Environment.NewLine, PelnetiaException.GetErrorDescription(ex, false));
                }
                // Both branches end with the check-logs hint. For example, an PelnetiaException with
                // text "X" becomes "X", a newline, then the hint.
                message.Message = message.Message + Environment.NewLine + SDResources.CHECK_LOGS;

                return message;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Analyze the rules in the request, and generate the operation type for each rule.
        /// </summary>
        /// <param name="request">A SDRetentionPolicyRuleSetRequest object.</param>
        /// <returns>A list of retention policy rule operations.</returns>
        public static List<RetentionPolicyRuleOperation> GetRetentionPolicyRuleOperationType(SDRetentionPolicyRuleSetRequest request)
        {
            List<RetentionPolicyRuleOperation> ruleOperationList = new List<RetentionPolicyRuleOperation>();
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Get the retention policies and rules of the relationships.
                SDRetentionPolicyRuleGetRequest getRequest = new SDRetentionPolicyRuleGetRequest(request.SnapMirrorRelationships);

                // The rules are looked up again rather than reused from the caller, so the
                // add-or-modify decision reflects the current state of each policy.
                SDRetentionPolicyRuleGetResponse getResponse = SnapMirrorPolicyManager.SDRetentionPolicyRuleGet(getRequest);

                // Any error in the overall get response aborts with null, even if only some
                // relationships failed. Callers must tell null apart from an empty list.
                if (getResponse == null || getResponse.Message == null || 
                    getResponse.Message.SDError != 0)
                {
                    PelnetiaLogger.LogTrace("Failed to get retention policy rules.");
                    return null;
                }

                // Group the rules according to the policies.
                Dictionary<string, List<RetentionPolicyRule>> policiesAndRules =
                    new Dictionary<string, List<RetentionPolicyRule>>();

                // Relationships that share a policy add it only once, and the first entry wins.
                // The dictionary key match is case-sensitive, unlike the label comparison below.
                // Entries whose Result reports an error are skipped.
                foreach (RelationshipRetentionPolicyRuleInfo relationshipRule in getResponse.RelationshipRetentionPolicyRuleInfo)
                {
                    if ((relationshipRule.Result != null) && (relationshipRule.Result.SDError == 0)
                        && !policiesAndRules.ContainsKey(relationshipRule.RetentionPolicyName))
                    {
                        policiesAndRules.Add(relationshipRule.RetentionPolicyName,
                            relationshipRule.RetentionPolicyRules != null ? relationshipRule.RetentionPolicyRules.ToList() : null);
                    }
                }

                // Get the operation type for each rules.
                // AddRule = true, means it needs to be added to the policy, but not modified;
                // AddRule = false, means the existing rule needs to be modified;
                foreach (KeyValuePair<string, List<RetentionPolicyRule>> policyAndRules in policiesAndRules)
                {
                    // One operation is made for each pair of policy and requested rule. For
                    // example, two relationships on policy A plus one on policy B, with 3 rules in
                    // the request, give 2 × 3 = 6 operations.
                    foreach (RetentionPolicyRule ruleInRequest in request.RetentionPolicyRules)
                    {
                        RetentionPolicyRuleOperation operation = new RetentionPolicyRuleOperation();

                        // If the rule name in request does not exist in the policy, add it.
                        operation.AddRule = true;

                        // Each operation gets a new rule object, so setting the policy name on it
                        // does not change the rule in the request.
                        operation.PolicyRule = new RetentionPolicyRule();
                        operation.PolicyRule.SnapLabel = ruleInRequest.SnapLabel;
                        operation.PolicyRule.NumberOfSnapsToKeep = ruleInRequest.NumberOfSnapsToKeep;
                        operation.PolicyRule.WarnThreshold = ruleInRequest.WarnThreshold;
                        // PreserveSnaps is copied only when given, so the new rule keeps its
                        // default value when the request leaves it unset.
                        if (ruleInRequest.PreserveSnaps.HasValue)
                        {
                            operation.PolicyRule.PreserveSnaps = ruleInRequest.PreserveSnaps;
                        }
                        operation.PolicyRule.SnapMirrorPolicy = policyAndRules.Key;

                        // If the policy contains the rule name in request, modify it.
                        if (policyAndRules.Value != null && policyAndRules.Value.Count() > 0)
                        {
                            // Labels are compared case-insensitively, so "Daily" in the request
                            // modifies an existing "daily" rule instead of adding a second one.
                            IEnumerable<RetentionPolicyRule> ruleList = policyAndRules.Value
                                    .Select(policyRule => policyRule)
                                    .Where(policyRule => string.Compare(policyRule.SnapLabel, ruleInRequest.SnapLabel, true) == 0);

                            if (ruleList != null && ruleList.Count() > 0)
                            {
                                PelnetiaLogger.LogTrace(string.Format("Policy {0} rule {1} exists.",
                                    policyAndRules.Key, ruleInRequest.SnapLabel));
                                operation.AddRule = false;
                            }
                        }

                        // Add the rule operation to a list.
                        ruleOperationList.Add(operation);
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            // The result is empty, not null, when no relationship produced a usable policy. Null
            // is returned only when the lookup itself failed.
            return ruleOperationList;
        }

        /// <summary>
        /// Analyze the rules in the request, and generate a list of rules.
        /// </summary>
        /// <param name="request">A SDRetentionPolicyRuleRemoveRequest object.</param>
        /// <returns>A list of rules.</returns>
        public static IEnumerable<RetentionPolicyRule> GetRetentionPolicyFromRelationship(SDRetentionPolicyRuleRemoveRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Get the retention policy rules from relationship.
                SDRetentionPolicyRuleGetRequest relationshipRequest = new SDRetentionPolicyRuleGetRequest(request.SnapMirrorRelationships);

                // The rules come from the current policies of the relationships, not from the
                // request. Filtering them by the requested labels is left to the caller.
                SDRetentionPolicyRuleGetResponse relationshipResponse = SnapMirrorPolicyManager.SDRetentionPolicyRuleGet(relationshipRequest);

                if (relationshipResponse == null || relationshipResponse.Message == null ||
                    relationshipResponse.Message.SDError != 0)
                {
                    PelnetiaLogger.LogTrace("Failed to get retention policy rules.");
                    return null;
                }

                // Get all the rules for all the saved policies of the relationships.
                IEnumerable<RetentionPolicyRule> rules = relationshipResponse.RelationshipRetentionPolicyRuleInfo.SelectMany(ruleInfo =>
                    ruleInfo.RetentionPolicyRules == null ? Enumerable.Empty<RetentionPolicyRule>() :
                    ruleInfo.RetentionPolicyRules.Select(policyRule => policyRule));

                return rules;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
