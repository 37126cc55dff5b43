namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// The request of SDProvisionAddInitiator.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionAddInitiator", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionAddInitiatorRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public InitiatorParams InitiatorInfo;

        public SDProvisionAddInitiatorRequest()
        {
        }

        public SDProvisionAddInitiatorRequest(InitiatorParams InitiatorInfo)
        {
            this.InitiatorInfo = InitiatorInfo;
        }
    }

    /// <summary>
    /// The response of SDProvisionAddInitiator.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionAddInitiatorResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionAddInitiatorResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public SDMessage Message;

        public SDProvisionAddInitiatorResponse()
        {
        }

        public SDProvisionAddInitiatorResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    /// <summary>
    /// The request of SDProvisionCancelOperation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCancelOperation", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCancelOperationRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public string OperationTag;

        public SDProvisionCancelOperationRequest()
        {
        }

        public SDProvisionCancelOperationRequest(string OperationTag)
        {
            this.OperationTag = OperationTag;
        }
    }

    /// <summary>
    /// The response of SDProvisionCancelOperation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCancelOperationResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCancelOperationResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public SDMessage Message;

        public SDProvisionCancelOperationResponse()
        {
        }

        public SDProvisionCancelOperationResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    /// <summary>
    /// The request of SDProvisionCanConnectStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCanConnectStorage", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCanConnectStorageRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public string LunPath;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public string StorageSystemName;

        public SDProvisionCanConnectStorageRequest()
        {
        }

        public SDProvisionCanConnectStorageRequest(string LunPath, string StorageSystemName)
        {
            this.LunPath = LunPath;
            this.StorageSystemName = StorageSystemName;
        }
    }

    /// <summary>
    /// The response of SDProvisionCanConnectStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCanConnectStorageResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCanConnectStorageResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public StorageConnectInfo StorageConnectInfo;

        public SDProvisionCanConnectStorageResponse()
        {
        }

        public SDProvisionCanConnectStorageResponse(SDMessage Message, StorageConnectInfo StorageConnectInfo)
        {
            this.Message = Message;
            this.StorageConnectInfo = StorageConnectInfo;
        }
    }

    /// <summary>
    /// The request of SDProvisionCanCreateStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCanCreateStorage", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCanCreateStorageRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public string LunPath;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public string StorageSystemName;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 2)]
        public bool DiskGroupLun;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 3)]
        public StorageSystemShare StorageShare;

        public SDProvisionCanCreateStorageRequest()
        {
        }

        public SDProvisionCanCreateStorageRequest(string LunPath, string StorageSystemName, bool DiskGroupLun, StorageSystemShare StorageShare)
        {
            this.LunPath = LunPath;
            this.StorageSystemName = StorageSystemName;
            this.DiskGroupLun = DiskGroupLun;
            this.StorageShare = StorageShare;
        }
    }

    /// <summary>
    /// The response of SDProvisionCanCreateStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCanCreateStorageResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCanCreateStorageResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public StorageCreationInfo StorageCreationInfo;

        public SDProvisionCanCreateStorageResponse()
        {
        }

        public SDProvisionCanCreateStorageResponse(SDMessage Message, StorageCreationInfo StorageCreationInfo)
        {
            this.Message = Message;
            this.StorageCreationInfo = StorageCreationInfo;
        }
    }

    /// <summary>
    /// The request of SDProvisionCanExpandStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCanExpandStorage", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCanExpandStorageRequest
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public StorageExpandInfo StorageExpandInfo;

        public SDProvisionCanExpandStorageRequest()
        {
        }

        public SDProvisionCanExpandStorageRequest(StorageExpandInfo StorageExpandInfo)
        {
            this.StorageExpandInfo = StorageExpandInfo;
        }
    }

    /// <summary>
    /// The response of SDProvisionCanExpandStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCanExpandStorageResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCanExpandStorageResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public StorageExpandInfo StorageExpandInfo;

        public SDProvisionCanExpandStorageResponse()
        {
        }

        public SDProvisionCanExpandStorageResponse(SDMessage Message, StorageExpandInfo StorageExpandInfo)
        {
            this.Message = Message;
            this.StorageExpandInfo = StorageExpandInfo;
        }
    }

    /// <summary>
    /// The request of SDProvisionConnectStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionConnectStorage", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionConnectStorageRequest
    {
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public StorageConnectParams[] StorageConnectParams;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public bool AbortOnError;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 2)]
        public uint iConcurrencyLevel;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 3)]
        public bool JustConnect;

        public SDProvisionConnectStorageRequest()
        {
        }

        public SDProvisionConnectStorageRequest(StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel, bool JustConnect)
        {
            this.StorageConnectParams = StorageConnectParams;
            this.AbortOnError = AbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
            this.JustConnect = JustConnect;
        }
    }

    /// <summary>
    /// The response of SDProvisionConnectStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionConnectStorageResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionConnectStorageResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public ConnectedStorage[] ConnectedStorage;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 2)]
        public uint OperationTag;

        public SDProvisionConnectStorageResponse()
        {
        }

        public SDProvisionConnectStorageResponse(SDMessage Message, ConnectedStorage[] ConnectedStorage, uint OperationTag)
        {
            this.Message = Message;
            this.ConnectedStorage = ConnectedStorage;
            this.OperationTag = OperationTag;
        }
    }

    /// <summary>
    /// The request of SDProvisionCreateStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCreateStorage", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCreateStorageRequest
    {
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public StorageCreateParams[] StorageCreateParams;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public bool AbortOnError;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 2)]
        public uint iConcurrencyLevel;

        public SDProvisionCreateStorageRequest()
        {
        }

        public SDProvisionCreateStorageRequest(StorageCreateParams[] StorageCreateParams, bool AbortOnError, uint iConcurrencyLevel)
        {
            this.StorageCreateParams = StorageCreateParams;
            this.AbortOnError = AbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }

    /// <summary>
    /// The response of SDProvisionCreateStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionCreateStorageResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionCreateStorageResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public SDMessage Message;

        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public CreatedStorage[] CreatedStorage;

        public SDProvisionCreateStorageResponse()
        {
        }

        public SDProvisionCreateStorageResponse(SDMessage Message, CreatedStorage[] CreatedStorage)
        {
            this.Message = Message;
            this.CreatedStorage = CreatedStorage;
        }
    }

    /// <summary>
    /// The request of SDProvisionDeleteStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionDeleteStorage", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionDeleteStorageRequest
    {
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public StorageDisconnectParams[] StorageDisconnectParams;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public bool AbortOnError;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 2)]
        public uint iConcurrencyLevel;

        public SDProvisionDeleteStorageRequest()
        {
        }

        public SDProvisionDeleteStorageRequest(StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel)
        {
            this.StorageDisconnectParams = StorageDisconnectParams;
            this.AbortOnError = AbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }

    /// <summary>
    /// The response of SDProvisionDeleteStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionDeleteStorageResponse", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionDeleteStorageResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public SDMessage Message;

        public SDProvisionDeleteStorageResponse()
        {
        }

        public SDProvisionDeleteStorageResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }

    /// <summary>
    /// The request of SDProvisionDisconnectStorage.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "SDProvisionDisconnectStorage", WrapperNamespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", IsWrapped = true)]
    public partial class SDProvisionDisconnectStorageRequest
    {
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 0)]
        public StorageDisconnectParams[] StorageDisconnectParams;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 1)]
        public bool AbortOnError;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.galdalor.com/SnapDrive/Provision/v_1.0", Order = 2)]
        public uint iConcurrencyLevel;

        public SDProvisionDisconnectStorageRequest()
        {
        }

        public SDProvisionDisconnectStorageRequest(StorageDisconnectParams[] StorageDisconnectParams, bool AbortOnError, uint iConcurrencyLevel)
        {
            this.StorageDisconnectParams = StorageDisconnectParams;
            this.AbortOnError = AbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
}
