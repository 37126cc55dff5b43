/*
 * Request and response types for querying vservers on storage systems and their export rules.
 * Vserver and VserverAggregateInfo hold the reported details. Each response starts with a new
 * SDMessage as Result. The export-rule response also starts with an empty list, while
 * GetVserverInfoResponse.VserverInfo starts null.
 */
using System.Collections.Generic;

namespace SnapDrive.Pelnetia.Interfaces

{
    public class GetVserverInfoRequest
    {
        public string StorageSystem { get; set; }

        public GetVserverInfoRequest() {
            
        }

        public GetVserverInfoRequest(string storageSystem)
        {
            StorageSystem = storageSystem;
        }
    } 

    public class GetVserverInfoResponse
    {
        public SDMessage Result { get; set; }
        
        public List<Vserver> VserverInfo { get; set; }

        public GetVserverInfoResponse()
        {
            Result = new SDMessage();
        }
    }

    public class GetVserverExportRuleRequest
    {
        public List<string> StorageSystems { get; set; }

        public GetVserverExportRuleRequest()
        {
            StorageSystems = new List<string>();
        }

        /// <summary>
        /// Stores the given list itself, not a copy, so later changes by the caller show through.
        /// Passing null leaves StorageSystems null, unlike the parameterless constructor.
        /// </summary>
        public GetVserverExportRuleRequest(List<string> storageSystem)
        {
            StorageSystems = storageSystem;
        }
    }

    public class GetVserverExportRuleResponse
    {
        public SDMessage Result { get; set; }

        public List<ExportRuleResult> ExportRuleResultList { get; set; }

        public GetVserverExportRuleResponse()
        {
            Result = new SDMessage();
            ExportRuleResultList = new List<ExportRuleResult>();
        }
    }

    public class ExportRuleResult
    {
        public string PolicyName { get; set; }
        /// <summary>
        /// An array, so one rule result can name several protocols.
        /// </summary>
        public string[] Protocol { get; set; }
        public string VserverName { get; set; }
    }

    public class Vserver
    {
        public List<string> AggrList { get; set; }
        public List<string> AllowedProtocols { get; set; }
        public string AntivirusOnAccessPolicy { get; set; }
        public string Comment { get; set; }
        public List<string> DisallowedProtocols { get; set; }
        public string Language { get; set; }
        public string LdapDomain { get; set; }
        /// <summary>
        /// MaxVolumes is nullable. None of the list properties has an initializer, so each stays
        /// null until assigned.
        /// </summary>
        public long? MaxVolumes { get; set; }
        public List<string> NameMappingSwitch { get; set; }
        public List<string> NameServerSwitch { get; set; }
        public string NisDomain { get; set; }
        public string QuotaPolicy { get; set; }
        public string RootVolume { get; set; }
        public string RootVolumeAggregate { get; set; }
        public string RootVolumeSecurityStyle { get; set; }
        public string SnapshotPolicy { get; set; }
        public string State { get; set; }
        public string Uuid { get; set; }
        public string VserverName { get; set; }
        public string VserverType { get; set; }
        public List<VserverAggregateInfo> AggrInfoList { get; set; } 
    }

    /// <summary>
    /// There is no parameterless constructor, so both values must be given at creation. A
    /// serializer that needs such a constructor cannot create this type.
    /// </summary>
    public class VserverAggregateInfo
    {
        public string AggrAvailableSize { get; set; }
        public string AggrName { get; set; }
        /// <summary>
        /// The size is kept as the given text and is not parsed into a number.
        /// </summary>
        public VserverAggregateInfo(string size, string name){
          AggrAvailableSize = size;
          AggrName = name;
        }
    }


}
