using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Management.Automation;
using System.Security.Permissions;
using System.Diagnostics;

namespace SnapDrive.Pelnetia.Interfaces
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContractAttribute(WrapperName = "SDDatasetBackupLocationGet", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
	public class SDDatasetBackupLocationGetRequest1
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
		public string DatasetName;
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		[global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 1)]
		public System.Nullable<int> BackupVersion;
		[global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 2)]
		public int BackupId;
		public SDDatasetBackupLocationGetRequest1()
		{
		}
		public SDDatasetBackupLocationGetRequest1(string DatasetName, System.Nullable<int> BackupVersion, int BackupId)
		{
			this.DatasetName = DatasetName;
			this.BackupVersion = BackupVersion;
			this.BackupId = BackupId;
		}
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContractAttribute(WrapperName = "SDDatasetBackupLocationGetResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
	public class SDDatasetBackupLocationGetResponse1
	{
			
		[MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
		[System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
		public SDMessage Message;
		
		[MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 1)]
		[System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
		public BackupLocationInfo1[] BackupLocations;

		public SDDatasetBackupLocationGetResponse1()
		{
		}

		public SDDatasetBackupLocationGetResponse1(SDMessage Message, BackupLocationInfo1[] BackupLocations)
		{
			this.Message = Message;
			this.BackupLocations = BackupLocations;
		}
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContractAttribute(WrapperName = "SDDatasetGetInfo", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
	public class SDDatasetGetInfoRequest1
	{

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
		public string DatasetName;

		public SDDatasetGetInfoRequest1()
		{
		}
		public SDDatasetGetInfoRequest1(string DatasetName)
		{
			this.DatasetName = DatasetName;
		}
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName = "SDDatasetGetInfoResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
    public class SDDatasetGetInfoResponse1
    {

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 1)]
        public DatasetInfo1 DatasetInfo;

        public SDDatasetGetInfoResponse1()
        {
        }

        public SDDatasetGetInfoResponse1(SDMessage Message, DatasetInfo1 DatasetInfo)
        {
            this.Message = Message;
            this.DatasetInfo = DatasetInfo;
        }
    }
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContractAttribute(WrapperName = "SDDatasetPolicyIterNext", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
	public class SDDatasetPolicyIterNextRequest1
	{

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
		public string Tag;

        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 1)]
        public int Maximum;

		public SDDatasetPolicyIterNextRequest1()
		{
		}

		public SDDatasetPolicyIterNextRequest1(string Tag, int Maximum)
		{
			this.Tag = Tag;
			this.Maximum = Maximum;
		}
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName = "SDDatasetPolicyIterNextResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
    public class SDDatasetPolicyIterNextResponse1
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 1)]
        public DatasetPolicyInfo1[] PolicyInfoList;

        public SDDatasetPolicyIterNextResponse1()
        {
        }

        public SDDatasetPolicyIterNextResponse1(SDMessage Message, DatasetPolicyInfo1[] PolicyInfoList)
        {
            this.Message = Message;
            this.PolicyInfoList = PolicyInfoList;
        }
    }
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContractAttribute(WrapperName = "SDDatasetBackupVersionIterNext", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
	public class SDDatasetBackupVersionIterNextRequest1
	{
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
		public string Tag;

        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 1)]
        public int Maximum;

		public SDDatasetBackupVersionIterNextRequest1()
		{
		}

		public SDDatasetBackupVersionIterNextRequest1(string Tag, int Maximum)
		{
			this.Tag = Tag;
			this.Maximum = Maximum;
		}
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName = "SDDatasetBackupVersionIterNextResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
    public class SDDatasetBackupVersionIterNextResponse1
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 1)]
        public BackupVersionInfo1[] BackupVersions;

        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 2)]
        public int Records;

        public SDDatasetBackupVersionIterNextResponse1()
        {
        }

        public SDDatasetBackupVersionIterNextResponse1(SDMessage Message, BackupVersionInfo1[] BackupVersions, int Records)
        {
            this.Message = Message;
            this.BackupVersions = BackupVersions;
            this.Records = Records;
        }
    }
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContractAttribute(WrapperName = "SDDatasetDFMProxy", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
	public class SDDatasetDFMProxyRequest
	{

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
		public string DFMRequest;

		public SDDatasetDFMProxyRequest()
		{
		}
		public SDDatasetDFMProxyRequest(string DFMRequest)
		{
			this.DFMRequest = DFMRequest;
		}
	}
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[MessageContractAttribute(WrapperName = "SDDatasetDFMProxyResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", IsWrapped = true)]
	public class SDDatasetDFMProxyResponse
	{

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 0)]
		public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [MessageBodyMember(Namespace = "http://www.galdalor.com/SnapDrive/Dataset/v_1_2", Order = 1)]
        public string DFMResponse;

		public SDDatasetDFMProxyResponse()
		{
		}
		public SDDatasetDFMProxyResponse(SDMessage Message, string DFMResponse)
		{
			this.Message = Message;
			this.DFMResponse = DFMResponse;
		}
    }

}
