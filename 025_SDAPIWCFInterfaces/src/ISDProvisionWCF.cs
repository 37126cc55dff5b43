using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SDAPIWCFInterfaces
{
    [MessageContract(WrapperName="SDProvisionAddInitiator", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionAddInitiatorRequest
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public InitiatorParams InitiatorInfo;
        
        public SDProvisionAddInitiatorRequest()
        {
        }
        
        public SDProvisionAddInitiatorRequest(InitiatorParams InitiatorInfo)
        {
            this.InitiatorInfo = InitiatorInfo;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionAddInitiatorResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionAddInitiatorResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        public SDProvisionAddInitiatorResponse()
        {
        }
        
        public SDProvisionAddInitiatorResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionCancelOperation", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCancelOperationRequest
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public string OperationTag;
        
        public SDProvisionCancelOperationRequest()
        {
        }
        
        public SDProvisionCancelOperationRequest(string OperationTag)
        {
            this.OperationTag = OperationTag;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionCancelOperationResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCancelOperationResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        public SDProvisionCancelOperationResponse()
        {
        }
        
        public SDProvisionCancelOperationResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionCanConnectStorage", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCanConnectStorageRequest
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public string LunPath;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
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
    
    [MessageContract(WrapperName="SDProvisionCanConnectStorageResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCanConnectStorageResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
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
    
    [MessageContract(WrapperName="SDProvisionCanCreateStorage", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCanCreateStorageRequest
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public string LunPath;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public string StorageSystemName;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=2)]
        public StorageSystemShare StorageShare;
        
        public SDProvisionCanCreateStorageRequest()
        {
        }
        
        public SDProvisionCanCreateStorageRequest(string LunPath, string StorageSystemName, StorageSystemShare StorageShare)
        {
            this.LunPath = LunPath;
            this.StorageSystemName = StorageSystemName;
            this.StorageShare = StorageShare;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionCanCreateStorageResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCanCreateStorageResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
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
    
    [MessageContract(WrapperName="SDProvisionCanExpandStorage", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCanExpandStorageRequest
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public StorageExpandInfo StorageExpandInfo;
        
        public SDProvisionCanExpandStorageRequest()
        {
        }
        
        public SDProvisionCanExpandStorageRequest(StorageExpandInfo StorageExpandInfo)
        {
            this.StorageExpandInfo = StorageExpandInfo;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionCanExpandStorageResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCanExpandStorageResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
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
    
    [MessageContract(WrapperName="SDProvisionConnectStorage", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionConnectStorageRequest
    {
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public StorageConnectParams[] StorageConnectParams;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public bool AbortOnError;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=2)]
        public uint iConcurrencyLevel;
        
        public SDProvisionConnectStorageRequest()
        {
        }
        
        public SDProvisionConnectStorageRequest(StorageConnectParams[] StorageConnectParams, bool AbortOnError, uint iConcurrencyLevel)
        {
            this.StorageConnectParams = StorageConnectParams;
            this.AbortOnError = AbortOnError;
            this.iConcurrencyLevel = iConcurrencyLevel;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionConnectStorageResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionConnectStorageResponse
    {
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        [XmlElement(IsNullable=true)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public ConnectedStorage[] ConnectedStorage;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=2)]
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
    
    [MessageContract(WrapperName="SDProvisionCreateStorage", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCreateStorageRequest
    {
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public StorageCreateParams[] StorageCreateParams;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public bool AbortOnError;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=2)]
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
    
    [MessageContract(WrapperName="SDProvisionCreateStorageResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionCreateStorageResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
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
    
    [MessageContract(WrapperName="SDProvisionDeleteStorage", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionDeleteStorageRequest
    {
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public StorageDisconnectParams[] StorageDisconnectParams;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public bool AbortOnError;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=2)]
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
    
    [MessageContract(WrapperName="SDProvisionDeleteStorageResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionDeleteStorageResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        public SDProvisionDeleteStorageResponse()
        {
        }
        
        public SDProvisionDeleteStorageResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionDisconnectStorage", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionDisconnectStorageRequest
    {
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public StorageDisconnectParams[] StorageDisconnectParams;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public bool AbortOnError;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=2)]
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
    
    [MessageContract(WrapperName="SDProvisionDisconnectStorageResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionDisconnectStorageResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public ConnectedStorage[] DisconnectedStorage;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=2)]
        public uint OperationTag;
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Name="message", Order=3)]
        [XmlElement(IsNullable=true)]
        public SDMessage message1;
        
        public SDProvisionDisconnectStorageResponse()
        {
        }
        
        public SDProvisionDisconnectStorageResponse(SDMessage Message, ConnectedStorage[] DisconnectedStorage, uint OperationTag, SDMessage message1)
        {
            this.Message = Message;
            this.DisconnectedStorage = DisconnectedStorage;
            this.OperationTag = OperationTag;
            this.message1 = message1;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionExpandStorage", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionExpandStorageRequest
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public StorageExpandParams StorageExpandParams;
        
        public SDProvisionExpandStorageRequest()
        {
        }
        
        public SDProvisionExpandStorageRequest(StorageExpandParams StorageExpandParams)
        {
            this.StorageExpandParams = StorageExpandParams;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionExpandStorageResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionExpandStorageResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public ConnectedStorage ExpandedStorage;
        
        public SDProvisionExpandStorageResponse()
        {
        }
        
        public SDProvisionExpandStorageResponse(SDMessage Message, ConnectedStorage ExpandedStorage)
        {
            this.Message = Message;
            this.ExpandedStorage = ExpandedStorage;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionGetOperationResults", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionGetOperationResultsRequest
    {
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public uint OperationTag;
        
        public SDProvisionGetOperationResultsRequest()
        {
        }
        
        public SDProvisionGetOperationResultsRequest(uint OperationTag)
        {
            this.OperationTag = OperationTag;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionGetOperationResultsResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionGetOperationResultsResponse
    {
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public uint OperationTag;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public ConnectedStorage[] ConnectedStorage;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=2)]
        public SDMessage Message;
        
        public SDProvisionGetOperationResultsResponse()
        {
        }
        
        public SDProvisionGetOperationResultsResponse(uint OperationTag, ConnectedStorage[] ConnectedStorage, SDMessage Message)
        {
            this.OperationTag = OperationTag;
            this.ConnectedStorage = ConnectedStorage;
            this.Message = Message;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionGetOperationStatus", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionGetOperationStatusRequest
    {
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public uint OperationTag;
        
        public SDProvisionGetOperationStatusRequest()
        {
        }
        
        public SDProvisionGetOperationStatusRequest(uint OperationTag)
        {
            this.OperationTag = OperationTag;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionGetOperationStatusResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionGetOperationStatusResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        public SDProvisionGetOperationStatusResponse()
        {
        }
        
        public SDProvisionGetOperationStatusResponse(SDMessage Message)
        {
            this.Message = Message;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionNotification", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionNotification
    {
        
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public uint OperationTag;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public SDMessage Message;
        
        public SDProvisionNotification()
        {
        }
        
        public SDProvisionNotification(uint OperationTag, SDMessage Message)
        {
            this.OperationTag = OperationTag;
            this.Message = Message;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionRemoveInitiator", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionRemoveInitiatorRequest
    {
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public HostInitiatorPorts[] Initiators;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public string LunPath;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=2)]
        public string StorageSystemName;
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=3)]
        public string LunSerialNo;
        
        public SDProvisionRemoveInitiatorRequest()
        {
        }
        
        public SDProvisionRemoveInitiatorRequest(HostInitiatorPorts[] Initiators, string LunPath, string StorageSystemName, string LunSerialNo)
        {
            this.Initiators = Initiators;
            this.LunPath = LunPath;
            this.StorageSystemName = StorageSystemName;
            this.LunSerialNo = LunSerialNo;
        }
    }
    
    [MessageContract(WrapperName="SDProvisionRemoveInitiatorResponse", WrapperNamespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", IsWrapped=true)]
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class SDProvisionRemoveInitiatorResponse
    {
        
        [XmlElement(IsNullable=true)]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=0)]
        public SDMessage Message;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://www.storagevendor.example/SnapDrive/Common/v_1.0")]
        [MessageBodyMember(Namespace="http://www.storagevendor.example/SnapDrive/Provision/v_1.0", Order=1)]
        public HostInitiatorPorts[] InitiatorsRemoved;
        
        public SDProvisionRemoveInitiatorResponse()
        {
        }
        
        public SDProvisionRemoveInitiatorResponse(SDMessage Message, HostInitiatorPorts[] InitiatorsRemoved)
        {
            this.Message = Message;
            this.InitiatorsRemoved = InitiatorsRemoved;
        }
    }
}
