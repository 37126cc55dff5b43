using System;
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface SDSnapRemote_v1_3Callback
    {
        [OperationContract(IsOneWay=true, Action="urn:#SDSnapmirrorNotification")]
        [XmlSerializerFormat]
        void SDSnapmirrorNotification(SDSnapmirrorNotification request);
    }
}
