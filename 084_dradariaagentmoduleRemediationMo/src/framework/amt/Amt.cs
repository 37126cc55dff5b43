using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

// The agent framework's AMT helpers that the remediation module calls; no part holds this namespace, and 084 is its
// only user, so it is built here. Status names come from 021's IntAMTPowerManager.amt.AMTConstants (the full table).
namespace dradaria.agent.framework.amt
{
    public static class AMTConstants
    {
        /// <summary>A status code the AMT firmware returns; its members and names are 021's INTEL_PT_STATUS.</summary>
        public enum INTEL_PT_STATUS : uint
        {
            PT_STATUS_SUCCESS = 0
        }

        public static string ConvertStatusToString(INTEL_PT_STATUS status)
        {
            return ((IntAMTPowerManager.amt.AMTConstants.INTEL_PT_STATUS)(uint)status).ToString() + " (" + (uint)status + ")";
        }

        /// <summary>True when the host answers on the AMT port 16992; message tells what was found.</summary>
        public static bool IsAMTEnabled(string host, ref string message)
        {
            return IntAMTPowerManager.util.NLocalMsg.IsAMTEnabled(host, out message);
        }
    }

    /// <summary>The agent's AMT storage registration: application, enterprise and vendor names, and SOAP retries.</summary>
    public class AMTSupportConfig : AgentConfigBase
    {
        private static readonly AMTSupportConfig instance = new AMTSupportConfig();

        public static AMTSupportConfig Instance
        {
            get { return instance; }
        }

        private AMTSupportConfig()
        {
            AppName = Setting("AMTAppName", null);
            EnterpriseName = Setting("AMTEnterpriseName", null);
            VendorName = Setting("AMTVendorName", null);
            MaxSoapRetries = ushort.Parse(Setting("AMTMaxSoapRetries", "3"));
        }

        public string AppName { get; set; }
        public string EnterpriseName { get; set; }
        public string VendorName { get; set; }
        public ushort MaxSoapRetries { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = StorageAdministrationService.Namespace)]
    public class StorageApplicationAttributesType
    {
        public StorageApplicationAttr ApplicationAttr;
    }

    [Serializable]
    [XmlType(Namespace = StorageAdministrationService.Namespace)]
    public class StorageApplicationAttr
    {
        public string VendorName;
        public string ApplicationName;
        public string EnterpriseName;
    }

    /// <summary>Client of the AMT device's storage administration SOAP service (http://host:16992/StorageAdministrationService).</summary>
    [WebServiceBinding(Name = "StorageAdministrationSoapBinding", Namespace = Namespace)]
    public class StorageAdministrationService : SoapHttpClientProtocol
    {
        public const string Namespace = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01";

        [SoapDocumentMethod(Namespace + "#AdminGetRegisteredApplications", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("Status")]
        public uint AdminGetRegisteredApplications(uint StartIndex, ref uint TotalApplicationCount, ref uint ApplicationsReturned, [XmlElement("ApplicationHandles")] ref uint[] ApplicationHandles)
        {
            object[] results = Invoke("AdminGetRegisteredApplications", new object[] { StartIndex, TotalApplicationCount, ApplicationsReturned, ApplicationHandles });
            TotalApplicationCount = (uint)results[1];
            ApplicationsReturned = (uint)results[2];
            ApplicationHandles = (uint[])results[3];
            return (uint)results[0];
        }

        [SoapDocumentMethod(Namespace + "#AdminGetApplicationAttributes", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("Status")]
        public uint AdminGetApplicationAttributes(uint Handle, ref StorageApplicationAttributesType Attributes)
        {
            object[] results = Invoke("AdminGetApplicationAttributes", new object[] { Handle, Attributes });
            Attributes = (StorageApplicationAttributesType)results[1];
            return (uint)results[0];
        }

        [SoapDocumentMethod(Namespace + "#AdminRemoveApplication", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("Status")]
        public uint AdminRemoveApplication(uint Handle)
        {
            return (uint)Invoke("AdminRemoveApplication", new object[] { Handle })[0];
        }
    }
}
