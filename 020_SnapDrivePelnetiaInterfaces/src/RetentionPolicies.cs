/*
 * Defines the request and response payloads for reading, setting and removing retention policy
 * rules on a storage system, each marked for DataContractSerializer. A get request names a storage
 * system and a list of policy names. A set request carries a list of operations, each pairing one
 * rule with an AddRule flag, while a remove request carries the rules directly. Each response
 * returns a Result message alongside a list of RetentionPolicyRule objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable]
    [DataContract]
    public class GetRetentionPolicyRequest
    {
        [DataMember]
        public string StorageSystem { get; set; }

        [DataMember]
        public List<string> PolicyNames { get; set; }

        public GetRetentionPolicyRequest() {}

        public GetRetentionPolicyRequest(string storageSystem, List<string> policyNames)
        {
            StorageSystem = storageSystem;
            PolicyNames = policyNames;
        }
    }

    [Serializable]
    [DataContract]
    public class GetRetentionPolicyResponse
    {
        /// <summary>
        /// Result has no [DataMember], so DataContractSerializer leaves it out of the contract;
        /// only PolicyRules crosses the wire.
        /// </summary>
        public SDMessage Result { get; set; }

        [DataMember] 
        public List<RetentionPolicyRule> PolicyRules { get; set; }

        /// <summary>
        /// DataContractSerializer skips constructors when it deserializes, so a received response
        /// has a null Result, because Result is not a data member.
        /// </summary>
        public GetRetentionPolicyResponse()
        {
            Result = new SDMessage();
        }

        public GetRetentionPolicyResponse(SDMessage result, List<RetentionPolicyRule> policyRules)
        {
            Result = result;
            PolicyRules = policyRules;
        }
    }

    [Serializable]
    [DataContract]
    public class SetRetentionPolicyRuleRequest
    {
        [DataMember]
        public string StorageSystem { get; set; }

        [DataMember]
        public List<RetentionPolicyRuleOperation> PolicyRuleOps { get; set; }

        public SetRetentionPolicyRuleRequest() {}

        public SetRetentionPolicyRuleRequest(string storageSystem, List<RetentionPolicyRuleOperation> policyRules)
        {
            StorageSystem = storageSystem;
            PolicyRuleOps = policyRules;
        }
    }

    [Serializable]
    [DataContract]
    public class RetentionPolicyRuleOperation
    {
        [DataMember]
        public RetentionPolicyRule PolicyRule { get; set; }

        /// <summary>
        /// Nullable, so a serialized operation may omit the flag; the parameterless constructor
        /// sets false, and the typed constructor always sets a value.
        /// </summary>
        [DataMember]
        public bool? AddRule { get; set; }

        public RetentionPolicyRuleOperation()
        {
            AddRule = false;
        }

        public RetentionPolicyRuleOperation(bool addRule, RetentionPolicyRule policyRule)
        {
            AddRule = addRule;
            PolicyRule = policyRule;
        }
    }

    [Serializable]
    [DataContract]
    public class SetRetentionPolicyRuleResponse
    {
        public SDMessage Result { get; set; }

        [DataMember]
        public List<RetentionPolicyRule> PolicyRules { get; set; }

        /// <summary>
        /// Unlike the get and remove responses, this constructor also creates an empty PolicyRules
        /// list, so callers can add rules without a null check.
        /// </summary>
        public SetRetentionPolicyRuleResponse()
        {
            this.Result = new SDMessage();
            this.PolicyRules = new List<RetentionPolicyRule>();
        }

        public SetRetentionPolicyRuleResponse(SDMessage result, List<RetentionPolicyRule> policyRules)
        {
            Result = result;
            PolicyRules = policyRules;
        }
    }

    [Serializable]
    [DataContract]
    public class RemoveRetentionPolicyRuleRequest
    {
        [DataMember]
        public string StorageSystem { get; set; }

        [DataMember]
        public List<RetentionPolicyRule> PolicyRules { get; set; }

        public RemoveRetentionPolicyRuleRequest() {}
        /// <summary>
        /// Takes the rules themselves rather than wrapped operations, so no AddRule flag is
        /// involved in removal.
        /// </summary>
        public RemoveRetentionPolicyRuleRequest(string storageSystem, List<RetentionPolicyRule> policyRules)
        {
            this.StorageSystem = storageSystem;
            this.PolicyRules = policyRules;
        }
    }

    [Serializable]
    [DataContract]
    public class RemoveRetentionPolicyRuleResponse
    {
        public SDMessage Result { get; set; }

        [DataMember]
        public List<RetentionPolicyRule> PolicyRules { get; set; }

        public RemoveRetentionPolicyRuleResponse()
        {
            this.Result = new SDMessage();
        }

        public RemoveRetentionPolicyRuleResponse(SDMessage result, List<RetentionPolicyRule> policyRules)
        {
            this.Result = result;
            this.PolicyRules = policyRules;
        }
    }
}
