using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]

    public class SDSnapRemote_v10Client : System.ServiceModel.DuplexClientBase<SDSnapRemote_v10>, SDSnapRemote_v10
    {
        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance) : base(callbackInstance)
        {
        }

        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : base(callbackInstance, endpointConfigurationName)
        {
        }

        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }

        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }

        public SDSnapRemote_v10Client(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(callbackInstance, binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapmirrorBreakResponse SDSnapRemote_v10.SDSnapmirrorBreak(SDSnapmirrorBreakRequest request)
        {
            return base.Channel.SDSnapmirrorBreak(request);
        }

        public SDMessage SDSnapmirrorBreak(SnapMirrorRelationship[] SnapmirrorRelationships, bool bAbortOnError, uint iConcurrencyLevel, out SnapMirrorRelationshipStatus[] SnapmirrorRelationshipStatus)
        {
            SDSnapmirrorBreakRequest inValue = new SDSnapmirrorBreakRequest();
            inValue.SnapmirrorRelationships = SnapmirrorRelationships;
            inValue.bAbortOnError = bAbortOnError;
            inValue.iConcurrencyLevel = iConcurrencyLevel;
            SDSnapmirrorBreakResponse retVal = ((SDSnapRemote_v10)(this)).SDSnapmirrorBreak(inValue);
            SnapmirrorRelationshipStatus = retVal.SnapmirrorRelationshipStatus;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapmirrorGetStatusResponse SDSnapRemote_v10.SDSnapmirrorGetStatus(SDSnapmirrorGetStatusRequest request)
        {
            return base.Channel.SDSnapmirrorGetStatus(request);
        }

        public SDMessage SDSnapmirrorGetStatus(StorageVolume[] StorageVolumes, out StorageSystemVolumeSnapMirrorStatus[] StorageVolumeSnapMirrorStatus)
        {
            SDSnapmirrorGetStatusRequest inValue = new SDSnapmirrorGetStatusRequest();
            inValue.StorageVolumes = StorageVolumes;
            SDSnapmirrorGetStatusResponse retVal = ((SDSnapRemote_v10)(this)).SDSnapmirrorGetStatus(inValue);
            StorageVolumeSnapMirrorStatus = retVal.StorageVolumeSnapMirrorStatus;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapmirrorReleaseResponse SDSnapRemote_v10.SDSnapmirrorRelease(SDSnapmirrorReleaseRequest request)
        {
            return base.Channel.SDSnapmirrorRelease(request);
        }

        public SDMessage SDSnapmirrorRelease(SnapMirrorRelationship[] SnapMirrorRelationships, out SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus)
        {
            SDSnapmirrorReleaseRequest inValue = new SDSnapmirrorReleaseRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            SDSnapmirrorReleaseResponse retVal = ((SDSnapRemote_v10)(this)).SDSnapmirrorRelease(inValue);
            SnapMirrorRelationshipStatus = retVal.SnapMirrorRelationshipStatus;
            return retVal.Message;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SDSnapmirrorResyncResponse SDSnapRemote_v10.SDSnapmirrorResync(SDSnapmirrorResyncRequest request)
        {
            return base.Channel.SDSnapmirrorResync(request);
        }

        public SDMessage SDSnapmirrorResync(SnapMirrorRelationship[] SnapMirrorRelationships, int nThrottle, uint iCallbackFrequency, out SnapMirrorRelationshipStatus[] SnapMirrorRelationshipStatus)
        {
            SDSnapmirrorResyncRequest inValue = new SDSnapmirrorResyncRequest();
            inValue.SnapMirrorRelationships = SnapMirrorRelationships;
            inValue.nThrottle = nThrottle;
            inValue.iCallbackFrequency = iCallbackFrequency;
            SDSnapmirrorResyncResponse retVal = ((SDSnapRemote_v10)(this)).SDSnapmirrorResync(inValue);
            SnapMirrorRelationshipStatus = retVal.SnapMirrorRelationshipStatus;
            return retVal.Message;
        }
    }
}
