/*
 * Defines the data exchanged when provisioning a CIFS share: the share's settings, the template
 * form of those settings, and the request and response that carry them. A
 * ProvisionCIFSShareRequest names a template, gives CIFSShareSettings directly, or both. A
 * ProvisionCIFSShareResponse returns an SDMessage status plus the share produced. Each class here
 * is a data contract, so only members marked DataMember are written by DataContractSerializer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SnapDrive.Pelnetia.Interfaces
{
    [Serializable()]
    [DataContract()]
    public class CIFSShareProvisioningSettings : ProvisioningSettings
    {
        public CIFSShareProvisioningSettings() { }

        /// <summary>
        /// Wraps existing share settings so they can sit in a template's Settings list beside other
        /// ProvisioningSettings subclasses.
        /// </summary>
        public CIFSShareProvisioningSettings(CIFSShareSettings settings)
        {
            CIFSShareSettings = settings;
        }

        [DataMember()]
        public CIFSShareSettings CIFSShareSettings { get; set; }
    }

    [Serializable()]
    [DataContract()]
    public class CIFSShareSettings
    {
        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public string Path { get; set; }

        [DataMember()]
        public List<String> ShareProperties { get; set; }

        [DataMember()]
        public List<String> SymlinkProperties { get; set; }

        /// <summary>
        /// The umask and cache-lifetime values are nullable, so an unset value stays
        /// distinguishable from zero.
        /// </summary>
        [DataMember()]
        public Nullable<int> FileUmask { get; set; }

        [DataMember()]
        public Nullable<int> DirUmask { get; set; }

        [DataMember()]
        public string Comment { get; set; }

        [DataMember()]
        public Nullable<int> AttributeCacheTtl { get; set; }

        [DataMember()]
        public string StorageSystem { get; set; }

        [DataMember()]
        public string CIFSServer { get; set; }
    }

    [Serializable()]
    [DataContract()]
    public class ProvisionCIFSShareRequest
    {
        [DataMember()]
        public string Template { get; set; }

        [DataMember()]
        public CIFSShareSettings CIFSShareInfo { get; set; }

        public ProvisionCIFSShareRequest() { }

        public ProvisionCIFSShareRequest(string template)
        {
            Template = template;
        }

        public ProvisionCIFSShareRequest(string template, CIFSShareSettings share)
        {
            Template = template;
            CIFSShareInfo = share;
        }

        public ProvisionCIFSShareRequest(CIFSShareSettings share)
        {
            CIFSShareInfo = share;
        }
    }

    [Serializable()]
    [DataContract()]
    public class ProvisionCIFSShareResponse
    {
        [DataMember()]
        public SDMessage Result { get; set; }

        [DataMember()]
        public SDCIFSShare Share { get; set; }

        /// <summary>
        /// Response constructors that take no SDMessage create a fresh one, so Result is non-null
        /// unless null is passed explicitly to a constructor that takes an SDMessage.
        /// </summary>
        public ProvisionCIFSShareResponse()
        {
            Result = new SDMessage();
        }
        public ProvisionCIFSShareResponse(SDMessage result)
        {
            Result = result;
        }
        public ProvisionCIFSShareResponse(SDCIFSShare share)
        {
            Result = new SDMessage();
            Share = share;
        }
        public ProvisionCIFSShareResponse(SDMessage result, SDCIFSShare share)
        {
            Result = result;
            Share = share;
        }
    }
}
