/*
 * Serves the four volume clone split requests by resolving the named storage system to an
 * SDStorageSystemId and calling the matching VolumeSplitPSTHelper method with the request's volume
 * as the clone name. It then copies the returned SDMessage and result fields into a response
 * object. Each method follows the same order: resolve and check the id, return early with error
 * 103 if it cannot be used, then invoke the helper. Failures while running the cmdlet arrive only
 * in response.Result, so the response fields are filled from whatever default or partial result
 * the helper returned.
 */
using System.Linq;

using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;

using DataONTAP.C.Types.Volume;
using DataONTAP.C.PowerShell.SDK.Cmdlets;



namespace SnapDrive.Pelnetia.Core.Storage
{
    public class VolumeSplitServiceProvider : SDVolumeSplitManagement
    {
        public VolumeSplitEstimateResponse EstimateVolumeSplit(VolumeSplitEstimateRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            VolumeSplitEstimateResponse response = new VolumeSplitEstimateResponse();
            SDMessage sdMessage;
            // The id must be non-null, resolved and valid. Any other case ends the request here
            // with SDError 103, without contacting the storage system.
            SDStorageSystemId sid = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

            if (sid == null || sid.IsResolved == false || sid.IsValid == false)
            {
                sdMessage = new SDMessage();
                sdMessage.SDError = 103;
                sdMessage.Message = string.Format(SDResources.CIFSSERV_FAILEDTOGE_220, request.StorageSystem);
                response.Result = sdMessage;
                return response;
            }

            // The helper's implementors are static, so this new instance reuses the ones created
            // by earlier requests.
            VolumeSplitPSTHelper vhelp = new VolumeSplitPSTHelper();
            // If no pooled connection is available, the helper throws instead of returning, and
            // that exception leaves this method.
            CloneSplitEstimateInfo psResult = vhelp.GetSplitEstimate(sid, request.StorageSystem, request.Volume, out sdMessage);
            response.Result = sdMessage;

            // The response always carries exactly one estimate entry, even when sdMessage reports
            // an error.
            response.VolSplitEstimate = new VolSplitEstimateInfo[1];
            VolSplitEstimateInfo value = new VolSplitEstimateInfo();
            response.VolSplitEstimate[0] = value;

            if (psResult.EstimateBlocks != null)
            {
                // The value is converted through ToString and long.Parse; when it is null, the
                // field keeps its default.
                value.EstimateBlocks = long.Parse(psResult.EstimateBlocks.ToString());
            }

            if (psResult.EstimateBytes != null)
            {
                value.EstimateBytes = long.Parse(psResult.EstimateBytes.ToString());
            }

            value.Volume = request.Volume;
            PelnetiaLogger.LogEndFunction();
            return response;
        }

        public VolumeSplitStartResponse StartVolumeSplit(VolumeSplitStartRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            VolumeSplitStartResponse response = new VolumeSplitStartResponse();
            SDMessage sdMessage;
            SDStorageSystemId sid = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

            if (sid == null || sid.IsResolved == false || sid.IsValid == false)
            {
                sdMessage = new SDMessage();
                sdMessage.SDError = 103;
                sdMessage.Message = string.Format(SDResources.CIFSSERV_FAILEDTOGE_220, request.StorageSystem);
                response.Result = sdMessage;
                return response;
            }

            VolumeSplitPSTHelper vhelp = new VolumeSplitPSTHelper();
            JobStartResult psResult = vhelp.StartSplitJob(sid, request.StorageSystem, request.Volume, out sdMessage);
            response.Result = sdMessage;

            // JobId is copied only when present, so a failed start leaves response.JobId unset.
            if (psResult.JobId != null)
            {
                response.JobId = psResult.JobId.ToString();
            }

            PelnetiaLogger.LogEndFunction();
            return response;
        }

        public VolumeSplitStopResponse StopVolumeSplit(VolumeSplitStopRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            VolumeSplitStopResponse response = new VolumeSplitStopResponse();
            SDMessage sdMessage;
            SDStorageSystemId sid = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

            if (sid == null || sid.IsResolved == false || sid.IsValid == false)
            {
                sdMessage = new SDMessage();
                sdMessage.SDError = 103;
                sdMessage.Message = string.Format(SDResources.CIFSSERV_FAILEDTOGE_220, request.StorageSystem);
                response.Result = sdMessage;
                return response;
            }

            VolumeSplitPSTHelper vhelp = new VolumeSplitPSTHelper();
            // The stop result is discarded; the response only echoes the request's names and puts
            // the outcome in Result.
            vhelp.StopSplit(sid, request.StorageSystem, request.Volume, out sdMessage);

            response.StorageSystem = request.StorageSystem;
            response.VolumeName = request.Volume;
            response.Result = sdMessage;

            PelnetiaLogger.LogEndFunction();
            return response;
        }

        public VolumeSplitStatusResponse VolumeSplitStatus(VolumeSplitStatusRequest request)
        {
            PelnetiaLogger.LogBeginFunction();
            VolumeSplitStatusResponse response = new VolumeSplitStatusResponse();
            SDMessage sdMessage;
            SDStorageSystemId sid = StorageSystemManager.GetStorageSystemId(request.StorageSystem);

            if (sid == null || sid.IsResolved == false || sid.IsValid == false)
            {
                sdMessage = new SDMessage();
                sdMessage.SDError = 103;
                sdMessage.Message = string.Format(SDResources.CIFSSERV_FAILEDTOGE_220, request.StorageSystem);
                response.Result = sdMessage;
                return response;
            }

            VolumeSplitPSTHelper vhelp = new VolumeSplitPSTHelper();
            VolumeCloneSplitStatusResult psResult = vhelp.SplitStatus(sid, request.StorageSystem, request.Volume, out sdMessage);
            response.Result = sdMessage;
            response.StorageSystem = request.StorageSystem;

            // Only the first detail entry is read. When the array is null or empty, as after a
            // failed call, none of the counters are assigned.
            if (psResult.CloneSplitDetails != null && psResult.CloneSplitDetails.Length > 0)
            {
                CloneSplitDetailInfo psResult1 = psResult.CloneSplitDetails.FirstOrDefault();
                // Each null counter becomes 0, and any other value is parsed into a long through
                // its string form.
                response.BlocksScanned = psResult1.BlocksScanned != null ? long.Parse(psResult1.BlocksScanned.ToString()) : 0;
                response.BlocksUpdated = psResult1.BlocksUpdated != null ? long.Parse(psResult1.BlocksUpdated.ToString()) : 0;
                response.BytesUpdated = psResult1.BytesUpdated != null ? long.Parse(psResult1.BytesUpdated.ToString()) : 0;
                response.BytesScanned = psResult1.BytesScanned != null ? long.Parse(psResult1.BytesScanned.ToString()) : 0;
                response.InodePercentageComplete = psResult1.InodePercentageComplete != null ? long.Parse(psResult1.InodePercentageComplete.ToString()) : 0;
                response.InodesProcessed = psResult1.InodesProcessed != null ? long.Parse(psResult1.InodesProcessed.ToString()) : 0;
                response.InodesTotal = psResult1.InodesTotal != null ? long.Parse(psResult1.InodesTotal.ToString()) : 0;

            }
            PelnetiaLogger.LogEndFunction();
            return response;
        }
    }
}
