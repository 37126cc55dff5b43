namespace SnapDrive.Pelnetia.Interfaces {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum SDHostOstype {
        
        solaris,
        
        windows,
        
        hpux,
        
        linux,
        
        aix,
        
        netware,
        
        evteto,
        
        openvms,
    }
}
