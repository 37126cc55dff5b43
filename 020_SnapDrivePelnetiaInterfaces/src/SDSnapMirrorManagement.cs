/*
 * Lists SnapMirror operations, each taking one request object and returning one response: info,
 * update, status, policy rules, restore and history.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.ServiceModel;

    /// <summary>
    /// It carries no ServiceContract or OperationContract attributes, so WCF cannot host or proxy
    /// it as written.
    /// </summary>
    public interface SDSnapMirrorManagement
    {
        GetSnapMirrorInfoResponse GetSnapMirrorInfo(GetSnapMirrorInfoRequest request);

        UpdateSnapMirrorResponse UpdateSnapMirror(UpdateSnapMirrorRequest request);

        VolumeSnapmirrorStatusResponse GetVolumeSnapmirrorStatus(VolumeSnapmirrorStatusRequest request);

        /// <summary>
        /// The SnapMirror policy methods reuse the retention-policy request and response types.
        /// </summary>
        GetRetentionPolicyResponse GetSnapMirrorPolicy(GetRetentionPolicyRequest request);

        SetRetentionPolicyRuleResponse SetSnapMirrorPolicyRule(SetRetentionPolicyRuleRequest request);

        RemoveRetentionPolicyRuleResponse RemoveSnapMirrorPolicyRule(RemoveRetentionPolicyRuleRequest request);

        SnapMirrorRestoreResponse SnapMirrorRestore(SnapMirrorRestoreRequest request);

        SnapMirrorHistoryResponse SnapMirrorHistory(SnapMirrorHistoryRequest request);
    }
}
