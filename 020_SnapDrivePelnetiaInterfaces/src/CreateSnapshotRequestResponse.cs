using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1_1")]
    public enum FileLevelRestore {
        
        /// <remarks/>
        no,
        
        /// <remarks/>
        yes,
        
        /// <remarks/>
        continueonerror,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public enum CloneLevel {
        
        /// <remarks/>
        lunclone,
        
        /// <remarks/>
        optimal,
        
        /// <remarks/>
        unrestricted,
        // Other spellings that callers use for the members above (each equals the member it means).
        ALLOW_UNLIMITED_CLONE_DEPTH = unrestricted,
        FULL_SPLIT = unrestricted,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Snapshot/v_1.0")]
    public enum CheckResultStatusType {
        
        /// <remarks/>
        success,
        
        /// <remarks/>
        fail,
        
        /// <remarks/>
        skipped,
    }
}
