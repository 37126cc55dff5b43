partial class Module1
{
    /// <summary>
    /// Routes one parsed command line to exactly one place: the command ID picks a group, the
    /// operation ID picks a handler inside that group, and the same cl pointer is passed on
    /// unchanged as the handler's first argument. At most one handler or usage printer runs per
    /// call, and nothing is returned, so any result or error reporting happens inside the handlers.
    /// The method is unsafe only because it carries the raw CCommandLine pointer. It never
    /// dereferences cl itself, so reading the pointer is left entirely to the handlers.
    /// </summary>
    internal static unsafe void executeOperation(ECommandID commandID, EOperationID operationID, CCommandLine* cl)
    {
        // Operation IDs are not tied to a single command. The same operation value, such as
        // GETDFMSERVERS or LISTSMVICONFIG, appears under more than one command and reaches the
        // handler with a different flag. An operation can only be read together with its command.
        // Any command ID with no case below ends at the outer default.
        switch (commandID)
        {
            // Snapshot group. Each operation maps to one handler. CreateSnapShot is the only
            // handler here given arguments beyond cl, and restore is the only operation that
            // chooses between two handlers.
            case ECommandID.CLI_COMMAND_SNAP:

                // Case order inside a group carries no meaning, because each label is a distinct
                // constant and a repeated label would not compile. A new operation belongs in the
                // inner switch of its own command, above or below the others. Any operation value
                // without a case ends at this group's default, which prints usage for this command
                // rather than the general usage.
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_CREATESNAPSHOT:
                        // The two trailing arguments are fixed here at 0 and false. Nothing in the
                        // operation or command selects them, so every snapshot created through
                        // this route gets the same values.
                        CreateSnapShot(cl, 0, false);
                        break;
                    case EOperationID.CLI_OPERATION_DELETESNAPSHOT:
                        DeleteSnapShot(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RESTORESNAPSHOT:
                        // The FLR check runs first and decides between two restore paths. When it
                        // returns true, RestoreFLRNative handles the request and the break inside
                        // the if leaves the inner switch, so RestoreSnapShot is not reached. When
                        // it returns false, control drops through to RestoreSnapShot. Placing the
                        // ordinary restore call above this check would run it for FLR requests as
                        // well.
                        if (isMappingRestoreForFLR(cl) == true)
                        {
                            RestoreFLRNative(cl);
                            break;
                        }
                        RestoreSnapShot(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RENAMESNAPSHOT:
                        RenameSnapShot(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ENUMERATESNAPSHOTS:
                        EnumSnapShots(cl);
                        break;
                    case EOperationID.CLI_OPERATION_MOUNTSNAPSHOT:
                        MountSnapShot(cl);
                        break;
                    case EOperationID.CLI_OPERATION_DISMOUNTSNAPSHOT:
                        DismountSnapShot(cl);
                        break;
                    case EOperationID.CLI_OPERATION_UPDATEMIRROR:
                        UpdateMirror(cl);
                        break;
                    case EOperationID.CLI_OPERATION_LIST_MIRRORS:
                        MirrorList(cl);
                        break;
                    // The feasibility check and the restore that follows it are separate
                    // operations. This method does not run CanVolumeRestoreNonConnectedLUNs before
                    // PerformVolumeRestoreNonConnectedLUNs. Each is dispatched only when its own
                    // operation ID arrives, so any pairing of the two comes from whoever issues
                    // both requests.
                    case EOperationID.CLI_OPERATION_CAN_RESTORE_VOLUMENONCONNECTEDLUNS:
                        CanVolumeRestoreNonConnectedLUNs(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RESTORE_VOLUMENONCONNECTEDLUNS:
                        PerformVolumeRestoreNonConnectedLUNs(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ISVOLUMEQUIESCED:
                        // ISVOLUMEQUIESCED is served by SupportInConsistentSnapshot, whose name
                        // does not follow the operation name. Trace this operation by its case
                        // label.
                        SupportInConsistentSnapshot(cl);
                        break;
                    default:
                        // An operation ID that exists in the enum but is not a snapshot operation
                        // lands here. The usage printed is for the snapshot command only.
                        printCommandUsage(commandID);
                        break;
                }
                // This break is what leaves the outer switch; the breaks inside the inner switch
                // only end that inner switch. C# rejects fall-through between non-empty case
                // sections, so every command case needs its own closing break after its inner
                // switch.
                break;
            // SnapVault group: six operations, each with its own handler taking only cl. Any other
            // operation prints usage for this command.
            case ECommandID.CLI_COMMAND_SNAP_VAULT:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_VERIFY_CONFIGURATION:
                        SnapVaultVerifyConfiguration(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ARCHIVE:
                        SnapVaultArchive(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SNAPSHOT_RENAME:
                        SnapVaultSnapshotRename(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SNAPSHOT_DELETE:
                        SnapVaultSnapshotDelete(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RELATIONSHIP_STATUS:
                        SnapVaultRelationshipStatusCL(cl);
                        break;
                    case EOperationID.CLI_OPERATION_LIST_SNAPSHOTS:
                        SnapVaultEnumSnapShots(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;

            // Virtual disk group. ExpandVirtualDisk is the only handler here given an extra
            // argument. Every other operation passes only cl.
            case ECommandID.CLI_COMMAND_VDISK:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_CREATEVIRTUALDISK:
                        CreateVirtualDisk(cl);
                        break;
                    case EOperationID.CLI_OPERATION_DELETEVIRTUALDISK:
                        DeleteVirtualDisk(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ENUMERATEVIRTUALDISKS:
                        EnumVirtualDisks(cl);
                        break;
                    case EOperationID.CLI_OPERATION_CONNECTVIRTUALDISK:
                        ConnectVirtualDisk(cl);
                        break;
                    case EOperationID.CLI_OPERATION_DELETECONNECTIONTOVIRTUALDISK:
                        DeleteConnectionToVirtualDisk(cl);
                        break;
                    case EOperationID.CLI_OPERATION_EXPANDVIRTUALDISK:
                        // The second argument is fixed at false for every expand request routed
                        // through this case, so no value from the command line reaches it.
                        ExpandVirtualDisk(cl, false);
                        break;
                    case EOperationID.CLI_OPERATION_ADDPATH:
                        AddPath(cl);
                        break;
                    case EOperationID.CLI_OPERATION_REMOVEPATH:
                        RemovePath(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ADDMOUNTPOINTTOVIRTUALDISK:
                        AddMountPointToVirtualDisk(cl);
                        break;
                    case EOperationID.CLI_OPERATION_REMOVEMOUNTPOINTFROMVIRTUALDISK:
                        RemoveMountPointFromVirtualDisk(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RENAMEFLEXCLONE:
                        RenameFlexClone(cl);
                        break;
                    // Only the resize itself lives under this command. The matching
                    // CanResizeVirtualDisk check is routed under the MISC command, so a caller
                    // that checks and then resizes issues two requests with different command IDs.
                    case EOperationID.CLI_OPERATION_RESIZE_VDISK:
                        ResizeVirtualDisk(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            case ECommandID.CLI_COMMAND_CLUSTERED_INITIATOR_GROUP:
                switch (operationID)
                {
                    // This group handles one operation and has no default. Any other operation ID
                    // under this command leaves both switches without calling a handler and
                    // without printing usage.
                    case EOperationID.CLI_OPERATION_CLUSTER_INITIATOR_LIST:
                        LocalFCPInitiatorList(cl);
                        break;
                }
                break;
            // iSCSI initiator group. Establishing and terminating a session are independent
            // requests, and this method keeps no session state between them.
            case ECommandID.CLI_COMMAND_ISCSI_ADAPTOR:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_ISCSI_INITIATOR_LIST:
                        iscsi_initiator_list(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ISCSI_INITIATOR_ESTABLISH_SESSION:
                        iscsi_initiator_establish_session(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ISCSI_INITIATOR_TERMINATE_SESSION:
                        iscsi_initiator_terminate_session(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // iSCSI target group: listing and disconnect. Unknown operations print usage for this
            // command.
            case ECommandID.CLI_COMMAND_ISCSI_TARGET:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_ISCSI_TARGET_LIST:
                        ListISCSITargets(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ISCSI_TARGET_DISCONNECT:
                        iscsi_target_disconnect(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // License group. Unlike the clustered initiator group above, this group has a default,
            // so an unlisted operation here produces usage text rather than silence.
            case ECommandID.CLI_COMMAND_LICENSE:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_UNLICENSE:
                        DeleteLicense(cl);
                        break;
                    case EOperationID.CLI_OPERATION_LIST_LICENSE:
                        ListLicenses(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SET_LICENSE:
                        SetLicense(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Only one operation is handled. Because a default is present, any other operation ID
            // prints usage for the system configuration command.
            case ECommandID.CLI_COMMAND_SYSTEM_CONFIG:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_GET_CONFIG:
                        system_config_list(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Preferred IP group. Delete, list and set each map to one handler taking only cl.
            case ECommandID.CLI_COMMAND_PREFERRED_IP:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_DELETEPREFERREDIP:
                        DeletePreferredIP(cl);
                        break;
                    case EOperationID.CLI_OPERATION_LISTPREFERREDIP:
                        ListPreferredIP(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SETPREFERREDIP:
                        SetPreferredIP(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Space monitoring group. Six operations, each routed one-to-one with no extra
            // arguments.
            case ECommandID.CLI_COMMAND_SPACEMON:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_SPACEMON_DELETE:
                        SpaceMonDelete(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SPACEMON_LIST:
                        SpaceMonList(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SPACEMON_SET:
                        SpaceMonSet(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SPACEMON_SNAP_DELTA:
                        SpaceMonSnapDelta(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SPACEMON_SNAP_RECLAIM:
                        SpaceMonSnapReclaim(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SPACEMON_VOL_INFO:
                        SpaceMonVolInfo(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Mixed group whose operations share no single target. Each case still passes only cl,
            // and any unlisted operation prints usage for MISC.
            case ECommandID.CLI_COMMAND_MISC:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_GETACTIVEDRIVES3:
                        GetActiveDrives3(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETACTIVEDRIVES4:
                        GetActiveDrives4(cl);
                        break;
                    case EOperationID.CLI_OPERATION_CACHELUNENUMERATION:
                        CacheLunEnumeration(cl);
                        break;
                    case EOperationID.CLI_OPERATION_PRODUCTISLICENSED:
                        IsProductLicensedCall(cl);
                        break;
                    case EOperationID.CLI_OPERATION_EXECUTEEMSAUTOSUPPORT:
                        ExecuteEMSAutoSupportCall(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETNUMLUNS:
                        // GETNUMLUNS is served by GetLunStatisticsOnFiler, whose name differs from
                        // the operation name. Search by the case label when tracing it.
                        GetLunStatisticsOnFiler(cl);
                        break;
                    case EOperationID.CLI_OPERATION_VALIDATECONNECTPARAMS:
                        ValidateConnectParams(cl);
                        break;
                    case EOperationID.CLI_OPERATION_CONNECTSTORAGES:
                        ConnectStorages(cl);
                        break;
                    case EOperationID.CLI_OPERATION_DISCONNECTSTORAGES:
                        DisconnectStorages(cl);
                        break;
                    case EOperationID.CLI_OPERATION_DO_VBSR:
                        Do_VBSR(cl);
                        break;
                    // The SnapMirror status, break, resync and release operations are four
                    // separate requests. This method enforces no order among them and holds
                    // nothing from one call to the next.
                    case EOperationID.CLI_OPERATION_GET_SNAPMIRRORSTATUS:
                        GetSnapMirrorStatus(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BREAK_SNAPMIRRORS:
                        BreakSnapMirrors(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RESYNC_SNAPMIRRORS:
                        ResyncSnapMirrors(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RELEASE_SNAPMIRRORS:
                        ReleaseSnapMirrors(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GET_FLEXCLONESTATUS:
                        GetFlexCloneStatus(cl);
                        break;
                    // This is the check paired with ResizeVirtualDisk under the VDISK command. The
                    // two are reached through different command IDs.
                    case EOperationID.CLI_OPERATION_CANRESIZEVIRTUALDISK:
                        CanResizeVirtualDisk(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ISSERVICELICENSED:
                        IsServiceLicensedOnStorage(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Initiator group management: create, delete, rename, list and modify, each one-to-one
            // with a handler.
            case ECommandID.CLI_COMMAND_INITIATOR_GROUP:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_CREATEIGROUP:
                        CreateIGroup(cl);
                        break;
                    case EOperationID.CLI_OPERATION_DELETEIGROUP:
                        DeleteIGroup(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RENAMEIGROUP:
                        RenameIGroup(cl);
                        break;
                    case EOperationID.CLI_OPERATION_LISTIGROUPS:
                        ListIGroups(cl);
                        break;
                    case EOperationID.CLI_OPERATION_MODIFYIGROUP:
                        ModifyIGroup(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Hole punch group. Start, stop, status and the need check are dispatched
            // independently. A stop or status request is routed the same way whether or not a
            // start was issued earlier, and the handler decides what that means.
            case ECommandID.CLI_COMMAND_HOLEPUNCH:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_HOLEPUNCH_START:
                        StartHolePunch(cl);
                        break;
                    case EOperationID.CLI_OPERATION_HOLEPUNCH_STOP:
                        StopHolePunch(cl);
                        break;
                    case EOperationID.CLI_OPERATION_HOLEPUNCH_ISNEEDED:
                        IsHolePunchingNeeded(cl);
                        break;
                    case EOperationID.CLI_OPERATION_HOLEPUNCH_STATUS:
                        HolePunchStatus(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Transport protocol group: delete, list and set. Unknown operations print usage for
            // this command.
            case ECommandID.CLI_COMMAND_TRANSPORT_PROTOCOL:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_DELETETRANSPORTPROTOCOL:
                        DeleteTransportProtocol(cl);
                        break;
                    case EOperationID.CLI_OPERATION_LISTTRANSPORTPROTOCOL:
                        ListTransportProtocol(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SETTRANSPORTPROTOCOL:
                        SetTransportProtocol(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Largest group. Each operation maps to one Dataset handler that takes only cl.
            // Operation IDs ending in 1 are matched exactly as declared and are not aliases of
            // similarly named IDs.
            case ECommandID.CLI_COMMAND_DATASET:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_CREATE:
                        DatasetCreate(cl);
                        break;
                    case EOperationID.CLI_OPERATION_DELETE:
                        DatasetDelete(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RESTORE:
                        DatasetRestore(cl);
                        break;
                    case EOperationID.CLI_OPERATION_LISTMEMBERS:
                        DatasetListMembers(cl);
                        break;
                    case EOperationID.CLI_OPERATION_ADDMEMBER:
                        DatasetAddMembers(cl);
                        break;
                    case EOperationID.CLI_OPERATION_REMOVEMEMBER:
                        DatasetRemoveMembers(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETMETADATA1:
                        DatasetGetMetaData(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SETMETADATA1:
                        DatasetSetMetaData(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETINFO1:
                        DatasetGetInfo(cl);
                        break;
                    case EOperationID.CLI_OPERATION_VERIFYCONFORMANCE1:
                        DatasetVerifyConformance(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETPOLICY1:
                        DatasetGetPolicy(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SETPOLICY1:
                        DatasetSetPolicy(cl);
                        break;
                    case EOperationID.CLI_OPERATION_RESTORESTATUS:
                        DatasetRestoreStatus(cl);
                        break;
                    case EOperationID.CLI_OPERATION_TRANSFERNOW1:
                        DatasetTransferNow(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPINFO:
                        DatasetBackupInfo(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPLIST:
                        DatasetBackupList(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPGETMETADATA:
                        DatasetBackupGetMetadata(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPSETMETADATA:
                        DatasetBackupSetMetadata(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPSTATUS:
                        DatasetBackupStatus(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPADD:
                        DatasetBackupAdd(cl);
                        break;
                    // BACKUPSTART and BACKUPEND, like VSSBACKUPPREPARE and VSSBACKUPEND, arrive as
                    // separate invocations. This method keeps no state between the start of a pair
                    // and its end.
                    case EOperationID.CLI_OPERATION_BACKUPSTART:
                        DatasetBackupStart(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPCHANGERETENTIONTYPE:
                        DatasetBackupChangeRetentionType(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPDELETE:
                        DatasetBackupDelete(cl);
                        break;
                    case EOperationID.CLI_OPERATION_CREATELOCALBACKUP:
                        DatasetCreateLocalBackup(cl);
                        break;
                    case EOperationID.CLI_OPERATION_VSSBACKUPPREPARE:
                        DatasetVSSBackupPrepare(cl);
                        break;
                    case EOperationID.CLI_OPERATION_VSSBACKUPEND:
                        DatasetVSSBackupEnd(cl);
                        break;
                    case EOperationID.CLI_OPERATION_MOUNTBACKUP:
                        DatasetMountBackup(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETRETENTIONINFO:
                        DatasetGetRetentionInfo(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPVERSIONCONVERT:
                        DatasetBackupVersionConvert(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETAVAILABLEPOLICIES:
                        DatasetGetAvailablePolicies(cl);
                        break;
                    case EOperationID.CLI_OPERATION_PROTECT:
                        DatasetProtect(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETBACKUPLOCATION:
                        DatasetGetBackupLocation(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPVERSIONINFOLIST:
                        DatasetBackupVersionInfoList(cl);
                        break;
                    case EOperationID.CLI_OPERATION_DFMRESTORESTATUS:
                        // DFMRESTORESTATUS is served by DatasetDFMRequest rather than a handler
                        // named after the operation, so trace it by this case label.
                        DatasetDFMRequest(cl);
                        break;
                    case EOperationID.CLI_OPERATION_BACKUPEND:
                        DatasetBackupEnd(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // VS configuration group. It includes the datastore list operation alongside delete,
            // get and set.
            case ECommandID.CLI_COMMAND_VSCONFIG:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_DELETEVSCONFIG:
                        DeleteVSConfig(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETVSCONFIG:
                        GetVSConfig(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SETVSCONFIG:
                        SetVSConfig(cl);
                        break;
                    case EOperationID.CLI_OPERATION_GETDATASTORELIST:
                        GetDataStoreList(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Under this command each DFM handler receives false. The same handlers receive true
            // under MON_GLOBAL_DFM_SERVER, so the command alone decides the flag. Here the
            // DELETETHRESHOLDS operation is what reaches DeleteDFMServer. A DELETEDFMSERVER
            // request has no case in this group and ends at the default usage text.
            case ECommandID.CLI_COMMAND_VBOPROPERTIES:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_DELETETHRESHOLDS:
                        DeleteDFMServer(cl, false);
                        break;
                    case EOperationID.CLI_OPERATION_GETDFMSERVERS:
                        ListDFMServers(cl, false);
                        break;
                    case EOperationID.CLI_OPERATION_SETDFMCONFIG:
                        SetDFMServer(cl, false);
                        break;
                    case EOperationID.CLI_OPERATION_SETRBACSUPPORT:
                        SetRbacCacheSupport(cl, false);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Only the VM list operation is handled. The default makes any other operation print
            // usage for this command.
            case ECommandID.CLI_COMMAND_MON:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_GET_HYPERVVMLIST:
                        GetHyperVVMList(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Hyper-V parent configuration group: delete, list and set, each passing only cl.
            case ECommandID.CLI_COMMAND_HYPERV_PARENT_CONFIG:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_DELETEHPCONFIG:
                        DeleteHyperVParentConfig(cl);
                        break;
                    case EOperationID.CLI_OPERATION_LISTHPCONFIG:
                        ListHyperVParentConfig(cl);
                        break;
                    case EOperationID.CLI_OPERATION_SETHPCONFIG:
                        SetHyperVParentConfig(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // SMVI configuration handlers get false here. The same three operations under
            // GLBL_MON_SMVI_CONFIG pass true, so the two commands differ only in that flag.
            case ECommandID.CLI_COMMAND_MON_SMVI_CONFIG:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_DELETESMVICONFIG:
                        DeleteSMVIConfig(cl, false);
                        break;
                    case EOperationID.CLI_OPERATION_LISTSMVICONFIG:
                        ListSMVIConfig(cl, false);
                        break;
                    case EOperationID.CLI_OPERATION_SETSMVICONFIG:
                        SetSMVIConfig(cl, false);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // One operation and no default. Any other operation ID under this command leaves both
            // switches with no handler call and no usage output. SetRbacCacheConfig takes only cl,
            // unlike SetRbacCacheSupport, which also takes a flag.
            case ECommandID.CLI_COMMAND_MON_WHITEOUTS_PATCH:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_SETRBACCACHECONFIG:
                        SetRbacCacheConfig(cl);
                        break;
                }
                break;
            // Counterpart of MON_SMVI_CONFIG with the flag set to true for all three SMVI
            // handlers. The operation IDs are identical, so only the command ID separates the two
            // routes.
            case ECommandID.CLI_COMMAND_GLBL_MON_SMVI_CONFIG:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_DELETESMVICONFIG:
                        DeleteSMVIConfig(cl, true);
                        break;
                    case EOperationID.CLI_OPERATION_LISTSMVICONFIG:
                        ListSMVIConfig(cl, true);
                        break;
                    case EOperationID.CLI_OPERATION_SETSMVICONFIG:
                        SetSMVIConfig(cl, true);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;

            // Counterpart of VBOPROPERTIES with the flag set to true. Here DELETEDFMSERVER, not
            // DELETETHRESHOLDS, is the operation routed to DeleteDFMServer, so the two groups
            // accept different delete operation IDs for the same handler.
            case ECommandID.CLI_COMMAND_MON_GLOBAL_DFM_SERVER:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_DELETEDFMSERVER:
                        DeleteDFMServer(cl, true);
                        break;
                    case EOperationID.CLI_OPERATION_GETDFMSERVERS:
                        ListDFMServers(cl, true);
                        break;
                    case EOperationID.CLI_OPERATION_SETDFMCONFIG:
                        SetDFMServer(cl, true);
                        break;
                    case EOperationID.CLI_OPERATION_SETRBACSUPPORT:
                        SetRbacCacheSupport(cl, true);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Clone split group. Estimate, start, status and stop are independent requests, and
            // this method carries nothing from a start to a later status or stop call.
            case ECommandID.CLI_COMMAND_CLONE_SPLIT:
                switch (operationID)
                {
                    case EOperationID.CLI_OPERATION_CLONESPLIT_ESTIMATE:
                        EstimateCloneSplit(cl);
                        break;
                    case EOperationID.CLI_OPERATION_CLONESPLIT_START:
                        StartCloneSplitOperation(cl);
                        break;
                    case EOperationID.CLI_OPERATION_CLONESPLIT_STATUS:
                        GetCloneSplitOperationStatus(cl);
                        break;
                    case EOperationID.CLI_OPERATION_CLONESPLIT_STOP:
                        StopCloneSplitOperation(cl);
                        break;
                    default:
                        printCommandUsage(commandID);
                        break;
                }
                break;
            // Reached when the command ID matches no case. This includes values outside the
            // declared enum members, since a C# enum variable can hold any value of its underlying
            // type. The general usage is printed because no single command's usage applies.
            default:
                printUsage();
                break;
        }
    }
}
