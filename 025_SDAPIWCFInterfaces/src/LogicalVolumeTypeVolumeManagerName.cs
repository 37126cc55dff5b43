namespace SDAPIWCFInterfaces {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.568")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum LogicalVolumeTypeVolumeManagerName {
        
        vxvm,

        lvm,

        other,
    }
}
