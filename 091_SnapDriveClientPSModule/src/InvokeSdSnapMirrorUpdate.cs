/*
 * Requests a SnapMirror or SnapVault update for a relationship and writes the returned
 * relationship statuses. The relationship is chosen either by a resource path or by a source
 * storage system and volume, with an optional destination. ProcessRecord first asks ShouldProcess
 * to confirm against a target string. It then builds one SDSnapmirrorUpdateRequest per pipeline
 * input from whichever parameter set was bound, adds the optional snapshot name and the
 * vault/mirror filter flag, and sends the request in-process or through a proxy, depending on
 * IsStandaloneMode. A nonzero SDError becomes a non-terminating error, while any exception ends
 * the cmdlet as a terminating error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using System.Management.Automation;
using SnapDrive.Resources;
using SnapDrive.Proxy;

namespace SnapDrive.Client.PSModule
{
  /// <summary>
  /// Invokes a snapmirror Id relationship Update
  /// </summary>
  [Cmdlet(VerbsLifecycle.Invoke, "SdSnapMirrorUpdate", SupportsShouldProcess = true,
      ConfirmImpact = ConfirmImpact.Medium, SupportsTransactions = false)]
  [OutputType("SnapDrive.Pelnetia.Interfaces.SDSnapMirrorInfo")]
  public class InvokeSdSnapMirrorUpdate : SdCmdlet
  {
    /// <summary>
    /// These set names are used both by the parameter attributes and by the ParameterSetName
    /// comparisons in ProcessRecord, which pick the branch for whichever set was bound.
    /// </summary>
    private const string PARAMETER_SET_STORAGE = "StorageSystem";
    private const string PARAMETER_SET_PATH = "Path";
    /// <summary>
    /// Starts true, is set to false on a service error or an exception, and is never reset between
    /// pipeline inputs.
    /// </summary>
    private bool bOperationSuccess = true;

    /// <summary> Path to CIFS share.</summary>
    [Parameter( ParameterSetName = PARAMETER_SET_PATH,
      Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
      HelpMessage = "CIFS share for which snapmirror update needs to be issued.")]
    [Alias("id")]
    public object Path { get; set; }

      /// <summary> Source Storage System name on which update snapmirror cmdlet to be executed.</summary>
      [Parameter(ParameterSetName = PARAMETER_SET_STORAGE,
      Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = true,
      HelpMessage = "Name of the Source Storage System of the snapmirror relationship to be updated")]
     [Alias("vsserver", "StorageSystemName")]
    public string SourceStorageSystem { get; set; }

      /// <summary> Source Storage Volume name on which snapmirror cmdlet to be executed.</summary>
      [Parameter(ParameterSetName = PARAMETER_SET_STORAGE,
      Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true,
      HelpMessage = "The source volume of the snapmirror relationship to be updated")]
    [Alias("vol", "volume", "StorageVolumeName")]
      public string SourceVolumeName { get; set; }

      /// <summary> Destination Storage System name on which snapmirror cmdlet is to be executed. </summary>
      [Parameter(ParameterSetName = PARAMETER_SET_STORAGE,
      Position = 2,Mandatory = false,ValueFromPipelineByPropertyName = true,
      HelpMessage = "Name of the destination storage system of the snapmirror relationship to be updated")]
      public string DestinationStorageSystemName { get; set; }

      /// <summary> Destination Storage Volume name on which snapmirror cmdlet is to be executed. </summary>
      [Parameter(ParameterSetName = PARAMETER_SET_STORAGE,
      Position = 3,Mandatory = false, ValueFromPipelineByPropertyName = true,
      HelpMessage = "The destination volume of the snapmirror relationship to be updated")]
      public string DestinationStorageVolumeName { get; set; }


    /// <summary>Maximum transfer rate in bytes per second.</summary>
    [Parameter(ValueFromPipelineByPropertyName = true,
      HelpMessage = "Maximum transfer rate in bytes per second.")]
    [Alias("throttle")]
    public Nullable<long> MaxTransferRate { get; set; }

    /// <summary>Specifies the snapshot copy from the source
    /// to be transferred. This will be processed only for 
    /// vault relationships.In case of Snapmirror relationships 
    /// this parameter will be ignored if specified. </summary>
    [Parameter(
                Mandatory = false,
                ValueFromPipelineByPropertyName = true,
                HelpMessage = "Specifies the snapshot copy from the source to be transferred. This will be processed only for vault relationships.In case of Snapmirror relationships  this parameter will be ignored if specified.")]
    [ValidateLength(1, 256)]
    [Alias("snap")]
    public string Snapshot { get; set; }

        /// <summary>The switch to specify whether to update only by type SnapVault or SnapMirror.</summary>
        [Parameter(Mandatory = false,
        HelpMessage = "If getting secondary snapshots, indicates whether to invoke only by type SnapVault or SnapMirror. Default is 'off'/no.")]
        public SwitchParameter UpdateVaultOnlyIfSnapshotSpecified { get; set; }

      /// <summary>BeginProcessing Method</summary>
      protected override void BeginProcessing()
      {
          WriteDebug(String.Format("{0} begin processing", MyCmdletName));
          base.BeginProcessing();
      }

      /// <summary>ProcessRecord Method</summary>
      protected override void ProcessRecord()
      {
        // The confirmation target is the path as text in the Path set, or the source system and
        // volume joined by a colon; for example "svm1" and "vol1" give "svm1:vol1", and the prompt
        // message starts with that string.
        string target = ParameterSetName == PARAMETER_SET_PATH ? Convert.ToString(Path) : SourceStorageSystem + ":" + SourceVolumeName;
        ShouldProcessReason reason;
        // Declining the prompt, or running with -WhatIf, returns before the try block, so nothing
        // is sent and no status message is written for that input.
        if (!ShouldProcess(target, target + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
        {
          return;
        }
        try
        {
        WriteDebug(String.Format("{0} processrecord", MyCmdletName));
        SDSnapmirrorUpdateRequest sDSnapmirrorUpdateRequest = new SDSnapmirrorUpdateRequest();
        if (ParameterSetName == PARAMETER_SET_PATH)
        {
          // Only the first resolved resource goes into the request; an empty or null result
          // throws, and the catch below ends the cmdlet.
          List<SDStorageResource> answer = GetResources(new List<Object>() { Path }.ToArray());
          if (answer == null || answer.Count() <= 0 || answer[0] == null)
          {
            throw new PelnetiaException(SDResources.INVOKESD_NOVALIDCIF_309);
          }
          sDSnapmirrorUpdateRequest.SDStorageResource = answer[0];
        }
        else
        {
          // In the StorageSystem set the request carries a single relationship built from the
          // source names instead of a resolved resource.
          List<SnapMirrorRelationship> SnapMirrorRelationshipList = new List<SnapMirrorRelationship>();
          SnapMirrorRelationship snapMirrorRelation = new SnapMirrorRelationship();
          snapMirrorRelation.SourceStorageLocation = new StorageVolume();
          snapMirrorRelation.SourceStorageLocation.StorageSystemName = SourceStorageSystem;
          snapMirrorRelation.SourceStorageLocation.StorageVolumeName = SourceVolumeName;
            // The destination system and volume must be given together or not at all; for example,
            // DestinationStorageSystemName "svm2" with no volume throws, while leaving both empty
            // leaves the destination unset.
            if ((!string.IsNullOrEmpty(DestinationStorageSystemName) && string.IsNullOrEmpty(DestinationStorageVolumeName))
                                                                     || (string.IsNullOrEmpty(DestinationStorageSystemName) && !string.IsNullOrEmpty(DestinationStorageVolumeName)))
            {
                throw new PelnetiaException(SDResources.REPLICAT_ERRORINVAL_411);
            }
            // A destination is attached only when both names are non-empty; with neither, the
            // relationship has only a source location.
            if ((!string.IsNullOrEmpty(DestinationStorageSystemName)) && (!string.IsNullOrEmpty(DestinationStorageVolumeName)))
            {
                snapMirrorRelation.DestinationStorageLocation = new StorageVolume();
                snapMirrorRelation.DestinationStorageLocation.StorageSystemName = DestinationStorageSystemName;
                snapMirrorRelation.DestinationStorageLocation.StorageVolumeName = DestinationStorageVolumeName;
            }
          SnapMirrorRelationshipList.Add(snapMirrorRelation);
          sDSnapmirrorUpdateRequest.SnapMirrorRelationships = SnapMirrorRelationshipList.ToArray();
        }
        
          // When Snapshot is omitted, SourceSnapshotName stays unset; ValidateLength(1, 256)
          // already rejects an empty string at binding.
          if (!string.IsNullOrEmpty(Snapshot))
          {
              sDSnapmirrorUpdateRequest.SourceSnapshotName = Snapshot;
          }

          // The switch is inverted into the request flag: with
          // -UpdateVaultOnlyIfSnapshotSpecified, DisableVaultOrMirrorFilter is false and the
          // filter stays on; without it the flag is true.
          if (UpdateVaultOnlyIfSnapshotSpecified.IsPresent)
          {
              sDSnapmirrorUpdateRequest.DisableVaultOrMirrorFilter = false;
          }
          else
          {
              sDSnapmirrorUpdateRequest.DisableVaultOrMirrorFilter = true;
          }

          WriteVerbose(SDResources.INVOKESD_UPDATINGSN_310);

        SDSnapmirrorUpdateResponse sDSnapmirrorUpdateResponse = null;
        if (IsStandaloneMode())
        {
          WriteDebug("Standalone Mode. The SDW API will be invoked.");
          sDSnapmirrorUpdateResponse = ServiceProviderFactory.SnapRemoteServiceProvider.SDSnapmirrorUpdate(sDSnapmirrorUpdateRequest);
        }
        else
        {
          WriteDebug("Webservice Mode. The Webservice API will be invoked");
          // The remote proxy to Host on port 808 exists only for this call and is disposed by the
          // using statement.
          using (SDSnapRemote_v1_3Proxy snapRemote = SdProxyFactory.GetSdSnapRemoteProxy(Host, 808))
            sDSnapmirrorUpdateResponse = snapRemote.SDSnapmirrorUpdate(sDSnapmirrorUpdateRequest);
        }
        // A nonzero SDError is reported without stopping, and any statuses in the same response
        // are still written below.
        if (sDSnapmirrorUpdateResponse.Message.SDError != 0)
        {
          bOperationSuccess = false;
          ErrorRecord err = new ErrorRecord(new Exception(sDSnapmirrorUpdateResponse.Message.Message),
                                            sDSnapmirrorUpdateResponse.Message.SDError.ToString(),
                                            ErrorCategory.InvalidResult, this);
          WriteError(err);
        }
        // Entries that are null or have no SnapMirrorRelationship are skipped, so a response whose
        // list holds only such entries produces no output.
        if (sDSnapmirrorUpdateResponse.SnapMirrorRelationshipStatus != null)
        {
          foreach (SnapMirrorRelationshipStatus snapMirrorRelationshipStatus in sDSnapmirrorUpdateResponse.SnapMirrorRelationshipStatus)
          {
                if (snapMirrorRelationshipStatus != null && snapMirrorRelationshipStatus.SnapMirrorRelationship != null)
              WriteObject(snapMirrorRelationshipStatus);
          }
        }

        base.ProcessRecord();
        }
            catch (Exception e)
            {
                // Every exception, including the PelnetiaException for a bad path or an unpaired
                // destination, becomes a terminating error that keeps only the message text.
                bOperationSuccess = false;
                ErrorRecord err = new ErrorRecord(new Exception(e.Message), SDResources.INVOKESD_SNAPMIRROR_123,
                                                  ErrorCategory.InvalidResult, this);
                ThrowTerminatingError(err);
            }
            finally
            {
                // Runs after a terminating error too, so the status message reflects
                // bOperationSuccess for this input.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
      }

      /// <summary>EndProcessing Method</summary>
      protected override void EndProcessing()
      {
          WriteDebug("invoke-sdsnapmirrorupdate end processing");
          base.EndProcessing();
      }
  }
}
