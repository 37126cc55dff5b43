namespace SnapDrive.Pelnetia.ServiceProviders
{
    #region usings

    using System;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Pelnetia.Core;
    using SnapDrive.Pelnetia.Interfaces;

    #endregion

    /// <summary>
    /// This class acts as a Service Provider for SnapRemote Service methods
    /// </summary>
    public partial class SDSnapRemoteServiceProvider : SDSnapRemote_v1_3
    {
        #region SDSnapRemote_v1_2

        /// <summary>
        /// This method updates the snapmirror
        /// </summary>
        /// <param name="request">A parameter of type SDSnapmirrorUpdateRequest. This parameter contains the
        /// information about SDSnapmirrorUpdateRequest</param>
        /// <returns>A response object of type SDSnapmirrorUpdateResponse</returns>
        public SDSnapmirrorUpdateResponse SDSnapmirrorUpdate(SDSnapmirrorUpdateRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // The response is returned unchanged whether it succeeded or failed.
                var response = ReplicationManager.SDSnapmirrorUpdate(request);

                // The tracking message is sent only after a confirmed SUCCESS. A null response or
                // null message skips it.
                if ((response != null) && (response.Message != null) && (response.Message.SDError == SDError.SUCCESS))
                {
                    //ems message for product tracking.
                    SendEmsMessage(request);
                }
                
                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// This method returns the snapmirror status
        /// </summary>
        /// <param name="request">A parameter of type SDSnapmirrorGetStatus. This parameter contains 
        /// the information about SDSnapmirrorGetStatusRequest</param>
        /// <returns>A response object of type SDSnapmirrorGetStatusResponse</returns>
        public SDSnapmirrorGetStatusResponse SDSnapmirrorGetStatus(SDSnapmirrorGetStatusRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                return ReplicationManager.SDSnapmirrorGetStatus(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public SDSnapmirrorBreakResponse SDSnapmirrorBreak(SDSnapmirrorBreakRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapmirrorReleaseResponse SDSnapmirrorRelease(SDSnapmirrorReleaseRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapmirrorResyncResponse SDSnapmirrorResync(SDSnapmirrorResyncRequest request)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region SDSnapRemote_v1_3

        /// <summary>
        /// Sets the snapmirror schedule which can be used after recovering from a snapshot
        /// </summary>
        /// <param name="request">A paramer of type SDRetentionPolicyRuleSetRequest</param>
        /// <returns></returns>
        public SDRetentionPolicyRuleSetResponse SDRetentionPolicyRuleSet(
                SDRetentionPolicyRuleSetRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // No exceptions are caught in this method or in the two rule methods below, so
                // failures reach the caller directly.
                return SnapMirrorPolicyManager.SDRetentionPolicyRuleSet(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Remove the snapmirror schedule associated with the storage resource
        /// </summary>
        /// <param name="request">A paramer of type SDRetentionPolicyRuleRemoveRequest</param>
        /// <returns></returns>
        public SDRetentionPolicyRuleRemoveResponse SDRetentionPolicyRuleRemove(
                SDRetentionPolicyRuleRemoveRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                return SnapMirrorPolicyManager.SDRetentionPolicyRuleRemove(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// This method returns the snapmirror schedule which is associated with the storage resource specified
        /// </summary>
        /// <param name="request">A paramer of type SDRetentionPolicyRuleGetRequest</param>
        /// <returns></returns>
        public SDRetentionPolicyRuleGetResponse SDRetentionPolicyRuleGet(
                SDRetentionPolicyRuleGetRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                return SnapMirrorPolicyManager.SDRetentionPolicyRuleGet(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion

        #region Ems Message Notification.

        /// <summary>
        /// Sends EMS tracking message.
        /// </summary>
        /// <param name="request">Snapmirror update Request.</param>
        private void SendEmsMessage(SDSnapmirrorUpdateRequest request)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Without a storage resource there is nothing to report, so no message is sent.
                if ((request == null) || (request.SDStorageResource == null))
                {
                    return;
                }

                // The storage system id is passed as an empty string. The storage resource is the
                // only thing that identifies the target here.
                string storageSystemId = string.Empty;
                UsageManager.SendEmsMessage(
                                         storageSystemId,
                                         request.SDStorageResource,
                                         UsageManager.Feature.WorkflowThroughCmd);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        #endregion
    }
}
