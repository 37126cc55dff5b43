/*
 * Runs the volume clone split cmdlets (estimate, start, stop and status) against a storage system
 * through a pooled storage connection's PowerShell invoker, and returns typed results plus an
 * SDMessage. VolumeSplitPSTHelper forwards each call to one of four implementor objects held in
 * static fields that every instance shares. Each implementor derives from VolumeSplitPSTCommon.
 * Its WrappedInvoke borrows a connection, builds the command with Controller and Name parameters,
 * and calls the subclass's RunAndSetOutput override, which runs the command and fills one slot of
 * a CloneSplitResultsWrapper. An exception from that override is turned into an error code and
 * message on the SDMessage instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;

using DataONTAP.C.Types.Volume;
using DataONTAP.C.PowerShell.SDK.Cmdlets;

namespace SnapDrive.Pelnetia.Core.Storage
{
    public class VolumeSplitPSTHelper : ISplitEstimateImplementor, IJobStartImplementor, ISplitStopImplementor, ISplitStatusImplementor
    {
     
        /// <summary>
        /// These fields are shared by all instances and are filled only while still null, so an
        /// implementor assigned here before the first construction is kept and used by every later
        /// helper.
        /// </summary>
        public static ISplitEstimateImplementor splitEstimateImplementor;
        public static IJobStartImplementor jobStartImplementor;
        public static ISplitStopImplementor splitStopImplementor;
        public static ISplitStatusImplementor splitStatusImplementor;
        public VolumeSplitPSTHelper()
        {
            if (splitEstimateImplementor == null)
            {
                splitEstimateImplementor = new VolumeSplitEstimate();
            }
            if (jobStartImplementor == null)
            {
                jobStartImplementor = new StartVolumeSplit();
            }
            if (splitStatusImplementor == null)
            {
                splitStatusImplementor = new VolumeSplitStatus();
            }
            if (splitStopImplementor == null)
            {
                splitStopImplementor = new StopVolumeSplit();
            }
        }

        /// <summary>
        /// Each public method only forwards to its static implementor. Failures while running the
        /// command come back in sdMessage rather than as exceptions, so callers must check it.
        /// </summary>
        public CloneSplitEstimateInfo GetSplitEstimate(SDStorageSystemId sid, string storageSystem, string cloneName, out SDMessage sdMessage)
        {
            return splitEstimateImplementor.GetSplitEstimate(sid, storageSystem, cloneName, out sdMessage);
        }

        public JobStartResult StartSplitJob(SDStorageSystemId sid, string storageSystem, string cloneName, out SDMessage sdMessage)
        {
            return jobStartImplementor.StartSplitJob(sid, storageSystem, cloneName, out sdMessage);
        }

        public VolumeCloneSplitStopResult StopSplit(SDStorageSystemId sid, string storageSystem, string cloneName, out SDMessage sdMessage)
        {
            return splitStopImplementor.StopSplit(sid, storageSystem, cloneName, out sdMessage);
        }

        public VolumeCloneSplitStatusResult SplitStatus(SDStorageSystemId sid, string storageSystem, string cloneName, out SDMessage sdMessage)
        {
            return splitStatusImplementor.SplitStatus(sid, storageSystem, cloneName, out sdMessage);
        }
    }

    internal class VolumeSplitPSTCommon
    {
        /// <summary>
        /// This default does nothing; each subclass overrides it to run psCmd and store its result
        /// in responseWrapper. An override reports failure by throwing, and WrappedInvoke catches
        /// that exception and rewrites sdMessage.
        /// </summary>
        protected virtual void RunAndSetOutput(StorageConnection connection, Command psCmd, CloneSplitResultsWrapper responseWrapper, SDMessage sdMessage)
        {
        }

        // Wrapper of what all function in VolumeSplitPSTCommon(derived classes) returns.
        protected internal class CloneSplitResultsWrapper
        {
            internal CloneSplitEstimateInfo estimateResult;
            internal JobStartResult startResult;
            internal VolumeCloneSplitStopResult stopResult;
            internal VolumeCloneSplitStatusResult statusResult;

            /// <summary>
            /// Every slot starts as a new default object, so the caller gets a non-null result even
            /// when the command failed and the override never assigned its slot.
            /// </summary>
            internal CloneSplitResultsWrapper()
            {
                estimateResult = new CloneSplitEstimateInfo();
                startResult = new JobStartResult();
                stopResult = new VolumeCloneSplitStopResult();
                statusResult = new VolumeCloneSplitStatusResult();
            }
        }

        /// <summary>
        /// errorCode becomes the SDError for every failure in this call, whether the connection is
        /// missing or the override throws.
        /// </summary>
        protected CloneSplitResultsWrapper WrappedInvoke(SDStorageSystemId sid, string storageSystem, string cloneName, out SDMessage sdMessage
            , string pstCmd, int errorCode)
        {
            CloneSplitResultsWrapper responseWrapper = new CloneSplitResultsWrapper();
            sdMessage = new SDMessage();

            try
            {
                PelnetiaLogger.LogBeginFunction();

                using (PelnetiaObjectHandle<StorageConnection> storage = PoolFactory.StorageConnectionPool.GetResource(sid))
                {
                    // This throw sits outside the inner try, so it is not turned into a message
                    // here. It leaves the method after the finally logs the end, with sdMessage
                    // already filled.
                    if (storage == null)
                    {
                        sdMessage.SDError = errorCode;
                        sdMessage.Message = string.Format(SDResources.CIFSSERV_FAILEDTOGE_219, storageSystem);
                        throw new NullReferenceException(sdMessage.Message);
                    }

                    StorageConnection connection = storage.Instance;
                    // Form the PST command
                    Command psCmd = new Command(pstCmd);
                    // Controller takes the connection's own storage-system name; the storageSystem
                    // argument is used only in the error text above.
                    psCmd.Parameters.Add("Controller", connection.StorageSystem);
                    psCmd.Parameters.Add("Name", cloneName);

                    // Send command to PST library
                    try
                    {
                        RunAndSetOutput(connection, psCmd, responseWrapper, sdMessage);
                    }
                    catch (Exception e)
                    {
                        // This replaces any SDError the override set before throwing with the
                        // errorCode of this call.
                        sdMessage.SDError = errorCode;
                        // The deepest message up to two levels down is reported. If the exception
                        // wraps A and A wraps B, B's message is used; with one level of wrapping,
                        // A's message; otherwise the exception's own message.
                        if (e.InnerException != null && e.InnerException.InnerException != null)
                        {
                            sdMessage.Message = e.InnerException.InnerException.Message;
                        }
                        else if (e.InnerException != null)
                        {
                            sdMessage.Message = e.InnerException.Message;
                        }
                        else
                        {
                            sdMessage.Message = e.Message;
                        }
                        // We didn't get any expected response, we cannot continue, further for this storage system
                    }
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            // After a failure this still holds whatever the override assigned before throwing, or
            // the constructor's defaults.
            return responseWrapper;
        }
    }

    internal class VolumeSplitEstimate : VolumeSplitPSTCommon, ISplitEstimateImplementor
    {
        protected override void RunAndSetOutput(StorageConnection connection, Command cmdVol,
            CloneSplitResultsWrapper responseWrapper, SDMessage sdMessage)
        {
            IEnumerable<CloneSplitEstimateInfo> psResults = connection.PSInvoker.RunCommand<CloneSplitEstimateInfo>(cmdVol);

            // Exactly one estimate must come back; zero or several results count as failure. The
            // thrown exception has no inner exception, so WrappedInvoke keeps this message and
            // resets SDError to 800, the same code.
            if (psResults == null || psResults.Count() != 1)
            {
                sdMessage.SDError = 800;
                sdMessage.Message = string.Format(SDResources.OPERATIO_THEOPERATI_43, connection.StorageSystem);
                throw new PelnetiaException(sdMessage.Message);
            }

            responseWrapper.estimateResult = psResults.FirstOrDefault();
        }

        public CloneSplitEstimateInfo GetSplitEstimate(SDStorageSystemId sid, string storageSystem, string cloneName, out SDMessage sdMessage)
        {
            CloneSplitResultsWrapper responseWrapper = new CloneSplitResultsWrapper();
            // The wrapper created above is replaced by the one WrappedInvoke returns.
            responseWrapper = WrappedInvoke(sid, storageSystem, cloneName, out sdMessage, "Get-NcVolCloneSplitEstimate", 800);
            return responseWrapper.estimateResult;
        }
    }

    internal class StartVolumeSplit : VolumeSplitPSTCommon, IJobStartImplementor
    {
        protected override void RunAndSetOutput(StorageConnection connection, Command cmdVol,
            CloneSplitResultsWrapper responseWrapper, SDMessage sdMessage)
        {
            IEnumerable<JobStartResult> psResults =
                connection.PSInvoker.RunCommand<JobStartResult>(cmdVol);

            if (psResults == null)
            {
                sdMessage.SDError = 806;
                sdMessage.Message = SDResources.OPERATIO_THEOPERATI_43;
                throw new PelnetiaException(SDResources.OPERATIO_THEOPERATI_43);
            }
                        
            // First throws on an empty sequence, and WrappedInvoke then reports 806 with that
            // exception's message.
            JobStartResult result = psResults.First();
            responseWrapper.startResult = result;
            
            // A null or zero ErrorCode counts as success, and the message packs status and job id
            // as "Status,JobId;", so status S and job 42 give "S,42;". Otherwise the result's own
            // code and text are returned without throwing, and startResult stays set.
            if (responseWrapper.startResult.ErrorCode == null || responseWrapper.startResult.ErrorCode == 0)
            {
                sdMessage.SDError = 0;
                sdMessage.Message = result.Status + "," + result.JobId + ";";
                return;
            }
            
            sdMessage.SDError = (int)responseWrapper.startResult.ErrorCode;
            sdMessage.Message = responseWrapper.startResult.ErrorMessage;
        }

        // Invokes PS commands, 
        // retrieves and sets responseWrapper with startResult corresponding to split start command
        public JobStartResult StartSplitJob(SDStorageSystemId sid, string storageSystem, string cloneName, out SDMessage sdMessage)
        {
            CloneSplitResultsWrapper responseWrapper = new CloneSplitResultsWrapper();
            responseWrapper = WrappedInvoke(sid, storageSystem, cloneName, out sdMessage, "Start-NcVolCloneSplit", 806);
            return responseWrapper.startResult;
        }
    }

    internal class StopVolumeSplit : VolumeSplitPSTCommon, ISplitStopImplementor
    {
        protected override void RunAndSetOutput(StorageConnection connection, Command cmdVol,
            CloneSplitResultsWrapper responseWrapper, SDMessage sdMessage)
        {
            // Success is set before the command runs, and only a null result collection turns it
            // into error 808. The returned objects are never read, so stopResult is always a fresh
            // default object.
            responseWrapper.stopResult = new VolumeCloneSplitStopResult();
            sdMessage.SDError = 0;
            sdMessage.Message = string.Empty;
                        
            Collection<PSObject> psResults =
                connection.PSInvoker.RunCommand(cmdVol);

            if (psResults == null)
            {
                sdMessage.SDError = 808;
                sdMessage.Message = SDResources.OPERATIO_THEOPERATI_43;
                throw new PelnetiaException(SDResources.OPERATIO_THEOPERATI_43);
            }
        }

        public VolumeCloneSplitStopResult StopSplit(SDStorageSystemId sid, string storageSystem, string cloneName, out SDMessage sdMessage)
        {
            CloneSplitResultsWrapper responseWrapper = new CloneSplitResultsWrapper();
            responseWrapper = WrappedInvoke(sid, storageSystem, cloneName, out sdMessage, "Stop-NcVolCloneSplit", 808);
            return responseWrapper.stopResult;
        }
    }

    internal class VolumeSplitStatus : VolumeSplitPSTCommon, ISplitStatusImplementor
    {
        protected override void RunAndSetOutput(StorageConnection connection, Command cmdVol,
            CloneSplitResultsWrapper responseWrapper, SDMessage sdMessage)
        {
            IEnumerable<CloneSplitDetailInfo> psResults = connection.PSInvoker.RunCommand<CloneSplitDetailInfo>(cmdVol);

            if (psResults == null)
            {
                sdMessage.SDError = 809;
                sdMessage.Message = SDResources.OPERATIO_THEOPERATI_43;
                throw new PelnetiaException(SDResources.OPERATIO_THEOPERATI_43);
            }
            
            // An empty result throws here, and WrappedInvoke reports it as 809.
            CloneSplitDetailInfo result = psResults.First();
            responseWrapper.statusResult = new VolumeCloneSplitStatusResult();
            // The array is sized to the result count, but only index 0 is filled. Three results
            // give a length-3 array whose slots 1 and 2 are null.
            responseWrapper.statusResult.CloneSplitDetails = new CloneSplitDetailInfo[psResults.Count()];
            responseWrapper.statusResult.CloneSplitDetails[0] = result;
            sdMessage.SDError = 0;
            sdMessage.Message = string.Empty;
        }

        public VolumeCloneSplitStatusResult SplitStatus(SDStorageSystemId sid, string storageSystem, string cloneName, out SDMessage sdMessage)
        {
            CloneSplitResultsWrapper responseWrapper = new CloneSplitResultsWrapper();
            responseWrapper = WrappedInvoke(sid, storageSystem, cloneName, out sdMessage, "Get-NcVolCloneSplit", 809);
            return responseWrapper.statusResult;
        }
    }
}
