namespace SnapDrive.Pelnetia.Interfaces {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0", AnonymousType=true)]
    public enum SDClusterGroupState {
        
        Online,
        
        Offline,
        
        Pending,
        
        Failed,
        
        Unknown,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0", AnonymousType=true)]
    public enum SDClusterResourceAttributesState {
        
        Online,
        
        Offline,
        
        Pendng,
        
        Failed,
        
        Unknown,
    }
}
