/*
 * Serves the clone-split contract by passing estimate, start, status and stop requests to one
 * VolumeSplitManager held in a static field and returning its responses unchanged; a result
 * request throws NotSupportedException.
 */
using System;
using SnapDrive.Pelnetia.Core;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.ServiceProviders
{
    public class SDCloneSplitServiceProvider : SDCloneSplit_v10
    {
        /// <summary>
        /// Being internal, the constructor lets only code in this assembly create the provider.
        /// </summary>
        internal SDCloneSplitServiceProvider() { }

        /// <summary>
        /// Public and static, so every provider instance shares one implementation, and assigning a
        /// new value changes behaviour for all of them at once.
        /// </summary>
        public static SDCloneSplit_v10 _VolumeSplitImplementation = new VolumeSplitManager();

        public SDCloneSplitEstimateResponse SDCloneSplitEstimate(SDCloneSplitEstimateRequest request)
        {
            return _VolumeSplitImplementation.SDCloneSplitEstimate(request);
        }

        public SDCloneSplitStartResponse SDCloneSplitStart(SDCloneSplitStartRequest request)
        {
            return _VolumeSplitImplementation.SDCloneSplitStart(request);
        }

        public SDCloneSplitStatusResponse SDCloneSplitStatus(SDCloneSplitStatusRequest request)
        {
            return _VolumeSplitImplementation.SDCloneSplitStatus(request);
        }

        public SDCloneSplitStopResponse SDCloneSplitStop(SDCloneSplitStopRequest request)
        {
            return _VolumeSplitImplementation.SDCloneSplitStop(request);
        }

        public SDCloneSplitResultResponse SDCloneSplitResult(SDCloneSplitResultRequest request)
        {
            throw new NotSupportedException();
        }
    }
}
