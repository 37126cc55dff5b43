namespace vDiskClient {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/vdisk/v1/error")]
    public enum ErrorCode {
        
        GenericError,
        
        UnsupportedOperation,
    }
}

namespace vDiskClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/vdisk/v1/domain")]
    public enum GuestIdentifierType {
        
        BIOSSerialNumber,
    }
}

namespace vDiskClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.648")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/vdisk/v1/domain")]
    public enum HostBusAdapterType {
        
        FCP,
        
        iSCSI,
    }
}
