namespace SnapDrive.Pelnetia.Interfaces
{
    using System;
    using System.ServiceModel;
    using System.Management.Automation;
    using System.Management.Automation.Runspaces;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.galdalor.com/SnapDrive/Common/v_1.0")]
    public enum ClonedStorageVolumeVolumeType {
        
        /// <remarks/>
        restricted,
        
        /// <remarks/>
        unrestricted,
    }
}
