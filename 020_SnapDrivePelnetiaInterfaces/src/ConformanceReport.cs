using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum ConformanceStatus {
        
        /// <remarks/>
        conformant,
        
        /// <remarks/>
        conforming,
        
        /// <remarks/>
        nonconformant,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum ProtectionStatus {
        
        /// <remarks/>
        @protected,
        
        /// <remarks/>
        uninitialized,
        
        /// <remarks/>
        protection_suspended,
        
        /// <remarks/>
        protection_failure,
        
        /// <remarks/>
        lag_warning,
        
        /// <remarks/>
        lag_error,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum RetentionType {
        
        /// <remarks/>
        hourly,
        
        /// <remarks/>
        daily,
        
        /// <remarks/>
        weekly,
        
        /// <remarks/>
        monthly,
        
        /// <remarks/>
        unlimited,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Dataset/v_1.0")]
    public enum ConnectionType {
        
        /// <remarks/>
        backup,
        
        /// <remarks/>
        mirror,
    }
}
