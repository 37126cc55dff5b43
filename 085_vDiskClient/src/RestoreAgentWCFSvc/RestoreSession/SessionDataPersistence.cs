/*
 * Stores a restore session's configuration on disk as XML so that it can be read back after a
 * service restart. The store has one header file holding the session type, user and service
 * settings, and one file per virtual machine holding that machine's info, its backups and its disk
 * clones. InitializeSessionData deletes both kinds of file, then parses the host's XML as one of
 * three configuration shapes. It writes any VM files before the header, and the header's presence
 * alone marks a configuration as existing. The non-Internal public methods lock the singleton
 * instance and delegate to Internal helpers that take no lock of their own; per-VM updates read a
 * VM file, replace one part and rewrite the whole file.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using GaldaLor.SnapManager;
using vDiskClient;
using ManagedDiskServices;

using RestoreAgentUtils;


namespace RestoreAgentWCFSvc.RestoreSession
{
    /// <summary>
    /// The constructor is private, so instances come only through the Singleton base. Every locking
    /// public method locks this instance, which serialises reads and writes of the session files
    /// across callers.
    /// </summary>
    public class SessionDataPersistence : Singleton<SessionDataPersistence>
    {
        /// <summary>
        /// Supplies the header file path and the per-VM file paths and names; every file location
        /// used below comes from it.
        /// </summary>
        private PersistencePathFinder m_pathFinder = new PersistencePathFinder();

        private SessionDataPersistence()
        {
        }

        /// <summary>
        ///     Common construct for persisting the session data.
        ///     Initializing session data will wipe out any existing state and start afresh as instructed by the host.
        /// </summary>
        /// <param name="sessionConfiguration">This configuration can be <LimitedSelfServiceRestoreSession> or <RestoreAgentConfiguration> represented in xml. So the one which is not supplied will determine which one is supplied..</param>
        public void InitializeSessionData(string sessionConfiguration)
        {
            // A null string is rejected before anything is deleted, so a null call leaves the
            // previous session on disk intact.
            RARuntimeException.CheckCondition(sessionConfiguration != null, "Invalid config");

            LogUtility.WriteLog(eLogLevel.DEBUG, "Initializing session data with new configuration");

            // The old store is deleted before parsing, so if none of the parsers accepts the XML
            // the method throws with no session left on disk. XmlSerializer throws
            // InvalidOperationException when the root element or namespace does not match, and
            // each Try method turns that into false. The first shape whose root matches is
            // therefore the one persisted, tried in the order limited, self-service, full
            // configuration.
            lock (this)
            {
                //Burn the house down (start afresh)
                CleanSessionDataInternal();

                //Ok so one of them should succeed.
                if (TryPersistingLimitedRestoreSessionConfig(sessionConfiguration))
                {
                    LogUtility.WriteLog(eLogLevel.DEBUG, "Limited restore session config saved.");
                }
                else if (TryPersistingSelfRestoreSessionConfig(sessionConfiguration))
                {
                    LogUtility.WriteLog(eLogLevel.DEBUG, "Self restore session config saved.");
                }
                else if (TryPersistingRestoreAgentConfig(sessionConfiguration))
                {
                    LogUtility.WriteLog(eLogLevel.DEBUG, "Restore session config saved.");
                }
                else
                {
                    // Reached only when all three deserialisations failed; the store was already
                    // cleaned above and stays empty.
                    throw new RAException("ERR_INVALID_CONFIG");
                }
            }

            LogUtility.WriteLog(eLogLevel.DEBUG, "Session data initialized");
        }

        /// <summary>
        ///     Call to check whether previous session information exists
        ///     for resuming the invalid stated session after service restart.
        /// </summary>
        /// <returns></returns>
        public bool IsConfigurationExiststing()
        {
            bool configExists = false;
            lock (this)
            {
                // Only the header file is checked, so VM files alone do not count as a
                // configuration. Initialisation writes the header last, so if writing VM files
                // fails part way through, no configuration is reported.
                configExists = IsConfigurationExiststingInternal();
            }
            return configExists;
        }

        /// <summary>
        ///     Returns the session type based on what was persisted during 
        ///     initializing session data.
        /// </summary>
        public SessionType SessionType
        {
            get
            {
                SessionType sessionType;
                lock (this)
                {
                    // Without a header this fails instead of returning a default type.
                    RARuntimeException.CheckCondition(IsConfigurationExiststingInternal(), "Configuration must exists before retrieving Session Type");

                    // The header is read from disk on every access. For the two self-service
                    // shapes Type was fixed when persisting; for the full configuration it is
                    // whatever FileRestoreSession the host supplied.
                    sessionType = GetSessionMetaDataHeaderInternal().FileRestoreSession.Type;
                }

                return sessionType;
            }
        }

        ///<Summary>
        ///  This call can be made to fetch the Session Meta Data from the previous session as
        ///  Read only information.
        /// </Summary>
        public RestoreAgentConfigurationHeader GetSessionMetaDataHeader()
        {
            RestoreAgentConfigurationHeader raHeader;
            lock (this)
            {
                RARuntimeException.CheckCondition(IsConfigurationExiststingInternal(), "Configuration must exists before retrieving Session metadata.");

                // Each call deserialises a new header object from the file, so changes a caller
                // makes to the returned object are not written back.
                raHeader = GetSessionMetaDataHeaderInternal();
            }

            return raHeader;
        }

        /// <summary> 
        ///     This call deletes all session configuration
        ///     and session files
        /// </summary>
        public void CleanSessionData()
        {
            lock (this)
            {
                // Deletes the header first and then every VM file; a VM file that cannot be
                // deleted is renamed instead.
                CleanSessionDataInternal();
            }
        }

        /// <summary>
        /// Persists information about a single virtual machine.
        /// If the virtual machine info was previously stored, 
        /// and the information fetched is latest, the older information
        /// is updated.
        /// </summary>
        public void PersistVirtualMachine(HyperVisorVisibleGuestInfo virtualMachineInfo)
        {
            lock (this)
            {
                // Unlike PersistVirtualMachines, this adds or updates one VM without deleting the
                // files of any other VM.
                PersistVirtualMachineInternal(virtualMachineInfo);
            }
        }

        /// <summary>
        /// Persists information about virtual machines.
        /// If the virtual machines were previously stored, 
        /// and the information fetched is latest, the older information
        /// is updated.
        /// </summary>
        public void PersistVirtualMachines(IEnumerable<HyperVisorVisibleGuestInfo> virtualMachinesInfo)
        {
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Persisting Virtual machines information..");
            lock (this)
            {
                // Treats the given set as the complete list: each VM is added or updated, and then
                // every VM file matching none of them is deleted.
                PersistVirtualMachinesInternal(virtualMachinesInfo);
            }
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Virtual machines information persisted");
        }

        /// <summary>
        ///  Fetch persisted virtual machines information
        /// </summary>
        public IEnumerable<HyperVisorVisibleGuestInfo> GetPersistedVMsInfo()
        {
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Fetching existing Virtual machines information..");
            List<HyperVisorVisibleGuestInfo> vmInfo = new List<HyperVisorVisibleGuestInfo>();
            
            lock (this)
            {
                RestoreAgentVMConfiguration raVmConfig = null;
                // Enumerates GetAllValidExistingVMFilePaths rather than the
                // GetAllExistingVMFilePaths list used for cleanup. Each listed file must still
                // exist and deserialise, otherwise CheckCondition fails the whole call rather than
                // returning a partial list.
                foreach (string vmFilePath in m_pathFinder.GetAllValidExistingVMFilePaths())
                {
                    raVmConfig = null;
                    RARuntimeException.CheckCondition(DeSerializeVMInfoXMLFromFile(vmFilePath, out raVmConfig), "Can not fetch VM, from file " + vmFilePath);
                    // Only the VirtualMachine part is returned; backups and disks stored in the
                    // same file are read through the per-VM getters.
                    vmInfo.Add(raVmConfig.VirtualMachine);
                }
            }
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Virtual machines information fetched");
            return vmInfo;
        }

        /// <summary>
        /// Persist backups for a VM
        /// Providing null will result in clearing backups.
        /// </summary>
        public bool PersistBackupsForVM(GuestIdentifier vmId, Backup[] backups)
        {
            bool vmFound;
            lock (this)
            {
                // Returns false without writing anything when no file exists for vmId; for an
                // existing file the whole Backups array is replaced.
                vmFound = PersistBackupsForVMInternal(vmId, backups);
            }

            return vmFound;
        }

        /// <summary>
        /// Get Persisted backup of a VM
        /// </summary>
        public bool GetPersistedBackupsForVM(GuestIdentifier vmId, out Backup[] backups)
        {
            bool vmFound;
            lock (this)
            {
                // False, with backups set to null, when no VM file exists; otherwise backups is
                // whatever array the VM's file holds.
                vmFound = GetPersistedBackupsForVMInternal(vmId, out backups);
            }

            return vmFound;
        }

        /// <summary>
        /// Persist disks for a VM
        /// Providing null will result in clearing disks.
        /// </summary>
        public bool PersistDisksForVM(GuestIdentifier vmId, HyperVisorVisibleVDiskCloneInfo[] disks)
        {
            bool vmFound;
            lock (this)
            {
                // Returns false without writing when the VM file is missing; otherwise the VM's
                // whole disk array is replaced.
                vmFound = PersistDisksForVMInternal(vmId, disks);
            }

            return vmFound;
        }

        /// <summary>
        /// Get Persisted disk of a VM
        /// </summary>
        public bool GetPersistedDisksForVM(GuestIdentifier vmId, out HyperVisorVisibleVDiskCloneInfo[] disks)
        {
            bool vmFound;
            lock (this)
            {
                // False with disks null when no VM file exists.
                vmFound = GetPersistedDisksForVMInternal(vmId, out disks);
            }

            return vmFound;
        }

        #region Restore Session Config Serialization
        /// <summary>
        /// Deserialize per the configuration type and persist
        /// for use.
        /// </summary>
        /// <returns> true or false depending on if submitted data is a LimitedSelfServiceRestoreSession config type. </returns>
        private bool TryPersistingLimitedRestoreSessionConfig(string sessionConfiguration)
        {
            LogUtility.WriteLog(eLogLevel.DEBUG, "Trying to retrieve limited service restore session config.");

            bool success = false;
            // The root element must match LimitedSelfServiceRestoreSession in the restore-session
            // namespace, otherwise Deserialize throws InvalidOperationException and the catch
            // below reports the XML as another shape.
            XmlSerializer serializer = new XmlSerializer(typeof(LimitedSelfServiceRestoreSession), RestoreSessionNamespace);
            using (StringReader sr = new StringReader(sessionConfiguration))
            {
                try
                {
                    LimitedSelfServiceRestoreSession session = serializer.Deserialize(sr) as LimitedSelfServiceRestoreSession;

                    success = true;

                    LogUtility.WriteLog(eLogLevel.DEBUG, "Limited service restore session config retrieved. Persisting now.");

                    // Writes a VM file and disks for each VM found on the disk clones, then the
                    // header with type LimitedSelfService.
                    PersistRestoreAgentConfiguration(session);

                    // Device names come from the attribute bundles carried in the offline config.
                    // The result, possibly null, overwrites the static
                    // SCSIControllersDeviceDriverNames value.
                    string[] deviceNames = GetSCSIControllerDeviceDriverNames(session);
                    ManagedDiskServices.ManagedDiskServices.SCSIControllersDeviceDriverNames = deviceNames;
                }
                catch (InvalidOperationException ex)
                {
                    LogUtility.WriteLog(eLogLevel.ERROR, "Supplied xml config is not for limited restore session. Parsing error {0}", ex.Message);
                }
            }

            return success;
        }

        /// <summary>
        /// Deserialize per the configuration type and persist
        /// for use.
        /// </summary>
        /// <returns> true or false depending on if submitted data is a SelfServiceRestoreSession config type. </returns>
        private bool TryPersistingSelfRestoreSessionConfig(string sessionConfiguration)
        {
            LogUtility.WriteLog(eLogLevel.DEBUG, "Trying to retrieve self service restore session config.");

            bool success = false;
            // Same namespace as the limited shape, but the root must match
            // SelfServiceRestoreSession.
            XmlSerializer serializer = new XmlSerializer(typeof(SelfServiceRestoreSession), RestoreSessionNamespace);
            using (StringReader sr = new StringReader(sessionConfiguration))
            {
                try
                {
                    SelfServiceRestoreSession session = serializer.Deserialize(sr) as SelfServiceRestoreSession;

                    success = true;

                    LogUtility.WriteLog(eLogLevel.DEBUG, "Self service restore session config retrieved. Persisting now.");

                    // Only a header is written for this shape; no VM or disk files are created.
                    PersistRestoreAgentConfiguration(session);

                    // This overload queries the vDisk service online through the current
                    // RestoreSession's executor; failures there are logged and give null rather
                    // than an exception.
                    string[] deviceNames = GetSCSIControllerDeviceDriverNames(session);
                    ManagedDiskServices.ManagedDiskServices.SCSIControllersDeviceDriverNames = deviceNames;
                }
                catch (InvalidOperationException ex)
                {
                    LogUtility.WriteLog(eLogLevel.ERROR, "Supplied xml config is not for limited restore session. Parsing error {0}", ex.Message);
                }
            }

            return success;
        }

        /// <summary>
        /// Deserialize per the configuration type and persist
        /// for use.
        /// </summary>
        /// <returns> true or false depending on if submitted data is a cumulative session config type. </returns>
        private bool TryPersistingRestoreAgentConfig(string sessionConfiguration)
        {
            LogUtility.WriteLog(eLogLevel.DEBUG, "Trying to retrieve cumulative restore session config.");

            bool success = false;
            // No default namespace is passed here, unlike the two session shapes, so the root must
            // match RestoreAgentConfiguration's own XML mapping.
            XmlSerializer serializer = new XmlSerializer(typeof(RestoreAgentConfiguration));
            using (StringReader sr = new StringReader(sessionConfiguration))
            {
                try
                {
                    RestoreAgentConfiguration session = serializer.Deserialize(sr) as RestoreAgentConfiguration;

                    success = true;
                    LogUtility.WriteLog(eLogLevel.DEBUG, "restore session config retrieved. Persisting now.");

                    // Writes VMs, disks and backups, then the header. No SCSI device names are set
                    // for this shape, so the static value keeps whatever it held before.
                    PersistRestoreAgentConfiguration(session);
                }
                catch (InvalidOperationException ex)
                {
                    LogUtility.WriteLog(eLogLevel.ERROR, "Supplied xml config is not for limited restore session. Parsing error {0}", ex.Message);
                }
            }

            return success;
        }

        /// <summary>
        /// First categorize and persist virtual disks as they constitute of Virtual machine creating.
        /// Followed by categorize and persist backup information on the disks whose VM has been created.
        /// Finally persist restore agent configuration header meta data.
        /// </summary>
        private void PersistRestoreAgentConfiguration(RestoreAgentConfiguration raConfiguration)
        {
            RARuntimeException.CheckCondition(raConfiguration != null, "RestoreAgentConfiguration invalid");
            // VMs must be written first: PersistDisksForVMInternal and PersistBackupsForVMInternal
            // return false when a VM file is missing, and the CheckCondition calls in the
            // categorise steps turn that into failure. The stale-file pass inside removes only
            // files matching none of these VMs.
            PersistVirtualMachinesInternal(raConfiguration.VirtualMachines);

            RARuntimeException.CheckCondition(raConfiguration.VDisks != null, "VDisks must be supplied.");
            CategorizeAndPersistDisks(raConfiguration.VDisks);

            // Backups are split per VM, and each VM's file gets only the backups, and within each
            // backup only the disks, attached to that VM.
            CategorizeAndPersistBackups(raConfiguration.Backups);

            // The header carries only session and service settings; all VM data lives in the
            // per-VM files.
            RestoreAgentConfigurationHeader raConfigHeader = new RestoreAgentConfigurationHeader();
            raConfigHeader.FileRestoreSession = raConfiguration.FileRestoreSession;
            raConfigHeader.SnapManagerService = raConfiguration.SnapManagerService;

            // Written last, which is what makes IsConfigurationExiststing report true.
            PersistRestoreAgentConfigurationHeader(raConfigHeader);
        }

        private void PersistRestoreAgentConfiguration(LimitedSelfServiceRestoreSession raConfiguration)
        {
            RARuntimeException.CheckCondition(raConfiguration != null, "RestoreAgentConfiguration invalid");

            RARuntimeException.CheckCondition(raConfiguration.VDiskClones != null, "VDisks must be supplied.");
            // This shape lists no VMs directly, so CategorizeAndPersistDisksAndVM creates each VM
            // file from the guest info carried on its disks.
            CategorizeAndPersistDisksAndVM(raConfiguration.VDiskClones);

            RestoreAgentConfigurationHeader raConfigHeader = new RestoreAgentConfigurationHeader();
            raConfigHeader.FileRestoreSession = new FileRestoreSession();
            // SessionType later reads this Type, so the session kind follows from which parser
            // accepted the XML rather than from a type value inside it.
            raConfigHeader.FileRestoreSession.Type = SessionType.LimitedSelfService;
            raConfigHeader.FileRestoreSession.User = raConfiguration.User;
            raConfigHeader.SnapManagerService = raConfiguration.SnapManagerService;

            PersistRestoreAgentConfigurationHeader(raConfigHeader);
        }

        private void PersistRestoreAgentConfiguration(SelfServiceRestoreSession raConfiguration)
        {
            RARuntimeException.CheckCondition(raConfiguration != null, "RestoreAgentConfiguration invalid");

            RestoreAgentConfigurationHeader raConfigHeader = new RestoreAgentConfigurationHeader();
            raConfigHeader.FileRestoreSession = new FileRestoreSession();
            // Fixed to SelfService for the same reason as in the limited overload.
            raConfigHeader.FileRestoreSession.Type = SessionType.SelfService;
            raConfigHeader.FileRestoreSession.User = raConfiguration.User;
            raConfigHeader.SnapManagerService = raConfiguration.SnapManagerService;

            PersistRestoreAgentConfigurationHeader(raConfigHeader);
        }

        private static string[] GetSCSIControllerDeviceDriverNames(SelfServiceRestoreSession selfServicedSession)
        {
            LogUtility.WriteInfo("GetSCSIControllerDeviceDriverNames(). Retrieving SCSI Controller device name list online via vDisk API.");

            // Both service calls below go through the RestoreSession singleton's executor and pass
            // its version, client, guest and auth headers.
            VDiskExecutor wcfExecutor = Singleton<RestoreSession>.Instance.VDiskExecutor;

            try
            {
                //retrieve vdisk implementation information
                LogUtility.WriteInfo("Retrieve vDisk implementation properties...");
                // Captured by the delegate below and assigned when Execute runs it.
                vDiskClient.ImplementationProperties implProps = null;
                wcfExecutor.Execute(new WCFExecutor<vDiskClient.HyperVisorStorageServiceClient, vDiskClient.HyperVisorStorageService, SingleWCFClientProvider<vDiskClient.HyperVisorStorageServiceClient, vDiskClient.HyperVisorStorageService>>.WCFMethod(
                    delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
                    {
                        implProps = svcClient.ImplementationPropertiesGet(
                        wcfExecutor.vDiskVersionHeader,
                        wcfExecutor.vDiskClientHeader,
                        wcfExecutor.GuestHeader,
                        wcfExecutor.AuthHeader);
                    }
                ));

                // The response is serialised back to XML only to write it to the verbose log.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(vDiskClient.ImplementationProperties));
                using (StringWriter sw = new StringWriter())
                {
                    xmlSerializer.Serialize(sw, implProps);
                    LogUtility.WriteVerbose("Response:\n" + sw.ToString());
                }

                LogUtility.WriteInfo("vDisk implementation details: HyperVisorType:{0}, Provider:{1}. Version:{2}", implProps.HyperVisorType, implProps.Provider, implProps.Version);

                // For any other provider value the hypervisor API is not asked for device names
                // and null is returned.
                if (implProps.Provider != "SMVI")
                {
                    // we are not with restore agent for guest provider id, so no SCSI controller device names available in hyper visor API
                    return null;
                }

                //retrieve attributes bundles belonging to the restore agent windows provider
                vDiskClient.Attribute[] attribs = null;
                // Only this one attribute name is requested from the windowsRestoreAgent bundle.
                string[] attributeNames = new string[] {"scsiControllerDeviceNames"};

                LogUtility.WriteInfo("Retrieve windowsRestoreAgent attributes ...");
                wcfExecutor.Execute(new WCFExecutor<vDiskClient.HyperVisorStorageServiceClient, vDiskClient.HyperVisorStorageService, SingleWCFClientProvider<vDiskClient.HyperVisorStorageServiceClient, vDiskClient.HyperVisorStorageService>>.WCFMethod(
                    delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
                    {
                        attribs = svcClient.AttributeList(
                        wcfExecutor.vDiskVersionHeader,
                        wcfExecutor.vDiskClientHeader,
                        wcfExecutor.GuestHeader,
                        wcfExecutor.AuthHeader,
                        "windowsRestoreAgent",
                        attributeNames);
                    }
                ));

                XmlSerializer xmlSerializerAttribs = new XmlSerializer(typeof(vDiskClient.Attribute[]));
                using (StringWriter sw = new StringWriter())
                {
                    xmlSerializerAttribs.Serialize(sw, attribs);
                    LogUtility.WriteVerbose("Response:\n" + sw.ToString());
                }

                // The first attribute with the requested name is taken and cast to
                // MultiValuedAttribute. A failed cast, a null attribs array or any service error
                // lands in the catch and yields null.
                foreach(vDiskClient.Attribute attrib in attribs)
                {
                    if (attrib.Name == "scsiControllerDeviceNames")
                    {
                        vDiskClient.MultiValuedAttribute multiValuedAttribute = (vDiskClient.MultiValuedAttribute)attrib;
                        return multiValuedAttribute.Values;
                    }
                }
            }
            catch(Exception ex)
            {
                // Do not fail here to retrieve device names here, to remain in a working state.
                // Retriveving scsi controller device names is not so core and can be avoided for now.
                // However log the error for info.
                LogUtility.WriteLog(eLogLevel.ERROR, "Exception occurred while calling AttributeList().\n Error: " + ex.Message);
            }

            // Null here leaves the caller to store no device names instead of failing session
            // setup.
            return null;
        }


        private static string[] GetSCSIControllerDeviceDriverNames(LimitedSelfServiceRestoreSession limitedSession)
        {
            LogUtility.WriteInfo("GetSCSIControllerDeviceDriverNames(). Retrieving SCSI Controller device name list from offline config file.");

            // Reads the same data the online overload fetches, but from the
            // ImplementationProperties and AttributeBundles stored in the config, so no service
            // call is made.
            vDiskClient.ImplementationProperties implProps = limitedSession.SnapManagerService.ImplementationProperties;
            if (implProps == null)
            {
                return null;
            }

            LogUtility.WriteInfo("vDisk implementation details: HyperVisorType:{0}, Provider:{1}. Version:{2}", implProps.HyperVisorType, implProps.Provider, implProps.Version);

            // Same provider check as the online path.
            if (implProps.Provider != "SMVI")
            {
                // we are not with restore agent for guest provider id, so no SCSI controller device names available offline
                return null;
            }

            if (limitedSession.AttributeBundles == null)
            {
                return null;
            }

            // retrieve persisted attributes bundles belonging to the restore agent windows provider
            foreach (vDiskClient.AttributeBundle bundle in limitedSession.AttributeBundles)
            {
                // Only the first bundle named windowsRestoreAgent is searched; the break stops
                // there even when that bundle lacks the attribute.
                if (bundle.BundleName == "windowsRestoreAgent")
                {
                    foreach (vDiskClient.Attribute attrib in bundle.Attributes)
                    {
                        if (attrib.Name == "scsiControllerDeviceNames")
                        {
                            // There is no catch in this overload, so an attribute of another type
                            // under this name throws InvalidCastException. That exception passes
                            // through the caller's catch, which handles only
                            // InvalidOperationException.
                            vDiskClient.MultiValuedAttribute multiValuedAttribute = (vDiskClient.MultiValuedAttribute)attrib;
                            return multiValuedAttribute.Values;
                        }
                    }
                    break;
                }
            }

            return null;
        }

        #endregion

        #region Common session data persistence

        private bool IsConfigurationExiststingInternal()
        {
            // Existence of the header file alone decides the answer.
            bool exists = File.Exists(m_pathFinder.GetRestoreSessionHeaderFilePath());
            if (exists)
            {
                LogUtility.WriteLog(eLogLevel.VERBOSE, "Previous configuration exists.");
            }
            else
            {
                LogUtility.WriteLog(eLogLevel.VERBOSE, "No previous configuration exists.");

            }
            return exists;
        }

        private void CleanSessionDataInternal()
        {
            LogUtility.WriteLog("Cleaning up the Persistence store (Deleting all session files.)...");

            // delete header
            string restoreSessionHeaderFilePath = m_pathFinder.GetRestoreSessionHeaderFilePath();
            // The header is removed before the VM files, so if a later VM file step throws, the
            // store already reports no configuration.
            if (File.Exists(restoreSessionHeaderFilePath))
            {
                File.Delete(restoreSessionHeaderFilePath);
            }
            // delete vm config files
            foreach (string vmFilePath in m_pathFinder.GetAllExistingVMFilePaths())
            {
                // Each file on the full existing list is either deleted or, if deletion throws,
                // renamed.
                DeleteVirtualMachineFile(vmFilePath);
            }

            LogUtility.WriteLog("Persistence store cleaned up...");
        }

        #endregion

        #region Restore Session Initialization
        /// <summary>
        /// Namespace expected for the xml session config to have.
        /// </summary>
        private string RestoreSessionNamespace
        {
            // Shared by both self-service parsers; RestoreAgentConfiguration is parsed without it.
            get
            {
                return "http://www.vdisk.example/vdisk/v1/restore-session";
            }
        }

        private void CategorizeAndPersistDisks(HyperVisorVisibleVDiskCloneInfo[] disks)
        {
            // Each group must map to an existing VM file. A disk attached to a VM not listed in
            // VirtualMachines makes CheckCondition fail and aborts initialisation.
            IDictionary<GuestIdentifier, List<HyperVisorVisibleVDiskCloneInfo>> disksMap = CategorizeDisksOnVM(disks);
            foreach (KeyValuePair<GuestIdentifier, List<HyperVisorVisibleVDiskCloneInfo>> disksInfo in disksMap)
            {
                RARuntimeException.CheckCondition(PersistDisksForVMInternal(disksInfo.Key, disksInfo.Value.ToArray()), "Could not persist disks for VM. VM not found " + disksInfo.Key);
            }
        }

        private void CategorizeAndPersistDisksAndVM(HyperVisorVisibleVDiskCloneInfo[] disks)
        {
            IDictionary<GuestIdentifier, List<HyperVisorVisibleVDiskCloneInfo>> disksMap = CategorizeDisksOnVM(disks);
            foreach (KeyValuePair<GuestIdentifier, List<HyperVisorVisibleVDiskCloneInfo>> disksInfo in disksMap)
            {
                HyperVisorVisibleVDiskCloneInfo[] diskInfoForVM = disksInfo.Value.ToArray();

                // Each group from CategorizeDisksOnVM is created holding its first disk, so index
                // 0 below always exists.
                RARuntimeException.CheckCondition(diskInfoForVM.Count() > 0, "No disk found. Disks were expected");

                LogUtility.WriteLog(eLogLevel.VERBOSE, "Persisting disks for VM {0}", disksInfo.Key.ID);
                if (!PersistDisksForVMInternal(disksInfo.Key, diskInfoForVM))
                {
                    // When the VM file is missing, the VM is built from the first disk's guest
                    // attachment, the same GuestInfo whose ID formed this group's key. The disk
                    // write is then retried once, and a second failure is fatal.
                    LogUtility.WriteLog(eLogLevel.VERBOSE, "VM not found. Persist VM first and than disks.");

                    // assuming that disk on restored from a backup are attached to the VM they are backed up from.
                    PersistVirtualMachineInternal(diskInfoForVM[0].VDiskBackupInfo.VDiskInfo.GuestAttachment.GuestInfo);

                    LogUtility.WriteLog(eLogLevel.VERBOSE, "VM persisted. Persisting disks now.");

                    RARuntimeException.CheckCondition(PersistDisksForVMInternal(disksInfo.Key, diskInfoForVM), "Could not persist disks for VM. VM not found " + disksInfo.Key);
                    LogUtility.WriteLog(eLogLevel.VERBOSE, "Disks persisted for VM.");
                }
            }
        }

        private IDictionary<GuestIdentifier, List<HyperVisorVisibleVDiskCloneInfo>> CategorizeDisksOnVM(HyperVisorVisibleVDiskCloneInfo[] disks)
        {
            // Groups disks by the ID of the guest each disk's backup was attached to, compared
            // with GuestIdentifierComparer. For example, disks d1 on VM A, d2 on VM B and d3 on VM
            // A give A→[d1, d3] and B→[d2], keeping input order within each group.
            IDictionary<GuestIdentifier, List<HyperVisorVisibleVDiskCloneInfo>> disksMap =
                new Dictionary<GuestIdentifier, List<HyperVisorVisibleVDiskCloneInfo>>(new GuestIdentifierComparer());
            // A null disks array is not handled here; both callers check it for null first.
            foreach (HyperVisorVisibleVDiskCloneInfo disk in disks)
            {
                GuestIdentifier vmId = disk.VDiskBackupInfo.VDiskInfo.GuestAttachment.GuestInfo.ID;
                List<HyperVisorVisibleVDiskCloneInfo> diskList = null;
                if (disksMap.TryGetValue(vmId, out diskList))
                {
                    diskList.Add(disk);
                }
                else
                {
                    diskList = new List<HyperVisorVisibleVDiskCloneInfo>();
                    diskList.Add(disk);
                    disksMap.Add(vmId, diskList);
                }
            }

            return disksMap;
        }

        private void CategorizeAndPersistBackups(IEnumerable<Backup> backups)
        {
            // Each VM's grouped backups replace that VM's Backups array; a backup touching a VM
            // with no file makes CheckCondition fail.
            IDictionary<GuestIdentifier, IEnumerable<Backup>> backupMap = CategorizeBackupsOnVM(backups);
            foreach (KeyValuePair<GuestIdentifier, IEnumerable<Backup>> backupPair in backupMap)
            {
                RARuntimeException.CheckCondition(PersistBackupsForVMInternal(backupPair.Key, backupPair.Value.ToArray()), "Could not persist backups for VM. VM not found " + backupPair.Key);
            }
        }

        private IDictionary<GuestIdentifier, IEnumerable<Backup>> CategorizeBackupsOnVM(IEnumerable<Backup> backups)
        {
            // Two-level map: VM ID, then backup, then the disks of that backup that are attached
            // to that VM.
            IDictionary<GuestIdentifier, IDictionary<Backup, IList<VDiskBackupInfo>>> backupMapTemp =
                new Dictionary<GuestIdentifier, IDictionary<Backup, IList<VDiskBackupInfo>>>(new GuestIdentifierComparer());

            foreach (Backup backup in backups)
            {
                // A backup with null VDisks fails; an empty array passes, and the backup is then
                // added to no VM.
                RARuntimeException.CheckCondition(backup.VDisks != null, "Backup must contain at least one disk.");
                foreach (VDiskBackupInfo disk in backup.VDisks)
                {
                    GuestIdentifier vmId = disk.VDiskInfo.GuestAttachment.GuestInfo.ID;
                    IDictionary<Backup, IList<VDiskBackupInfo>> backupInVMMapTemp = null;
                    IList<VDiskBackupInfo> disksOfBackupList = null;
                    if (backupMapTemp.TryGetValue(vmId, out backupInVMMapTemp))
                    {
                        // The lookup uses the original backup while entries are keyed by the
                        // CloneBasicBackupInfo result. Later disks of the same backup join the
                        // existing list only when BackupComparer treats the two as equal.
                        if (!backupInVMMapTemp.TryGetValue(backup, out disksOfBackupList))
                        {
                            disksOfBackupList = new List<VDiskBackupInfo>();
                            // The stored key is the CloneBasicBackupInfo result, and it is this
                            // key whose VDisks ArrangeBackupsInVMs later overwrites.
                            backupInVMMapTemp.Add(backup.CloneBasicBackupInfo(), disksOfBackupList);
                        }
                    }
                    else
                    {
                        backupInVMMapTemp = new Dictionary<Backup, IList<VDiskBackupInfo>>(new BackupComparer());
                        disksOfBackupList = new List<VDiskBackupInfo>();
                        backupInVMMapTemp.Add(backup.CloneBasicBackupInfo(), disksOfBackupList);
                        backupMapTemp.Add(vmId, backupInVMMapTemp);
                    }
                    disksOfBackupList.Add(disk);
                }
            }

            // Example: backup B with disks d1 on VM A, d2 on VM B and d3 on VM A yields A→[clone
            // of B with VDisks d1, d3] and B→[clone of B with VDisks d2], given the comparer
            // matches clone and original.
            return ArrangeBackupsInVMs(backupMapTemp);

        }

        private IDictionary<GuestIdentifier, IEnumerable<Backup>> ArrangeBackupsInVMs(IDictionary<GuestIdentifier, IDictionary<Backup, IList<VDiskBackupInfo>>> backupMap)
        {
            IDictionary<GuestIdentifier, IEnumerable<Backup>> backupMapTemp = new Dictionary<GuestIdentifier, IEnumerable<Backup>>();
            foreach (KeyValuePair<GuestIdentifier, IDictionary<Backup, IList<VDiskBackupInfo>>> backupInVM in backupMap)
            {
                foreach (KeyValuePair<Backup, IList<VDiskBackupInfo>> disksOfBackup in backupInVM.Value)
                {
                    // Replaces each backup key's VDisks with only the disks grouped under it for
                    // this VM.
                    disksOfBackup.Key.VDisks = disksOfBackup.Value.ToArray();
                }
                // That VM's backup keys become its backup array.
                backupMapTemp.Add(backupInVM.Key, backupInVM.Value.Keys.ToArray());
            }

            return backupMapTemp;
        }

        private void PersistRestoreAgentConfigurationHeader(RestoreAgentConfigurationHeader raConfigHeader)
        {
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Persisting configuration header for restore session.");
            string raConfigHeaderFilePath = m_pathFinder.GetRestoreSessionHeaderFilePath();

            // only one configuration header file should exists.
            RARuntimeException.CheckCondition(!m_pathFinder.IsRestoreSessionHeaderFileExists(),
                "Configuration header file already exists. call CleanSessionDataInternal before this method " + raConfigHeaderFilePath);

            // The check above means an existing header is never overwritten, so callers must clean
            // the store first.
            XmlSerializer raConfigHeaderSerializer = new XmlSerializer(typeof(RestoreAgentConfigurationHeader));
            // The using block closes the file before the success log.
            using (TextWriter txtWriter = new StreamWriter(raConfigHeaderFilePath))
            {
                raConfigHeaderSerializer.Serialize(txtWriter, raConfigHeader);
            }
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Configuration header for restore session persisted.");
        }

        #endregion

        #region Restore Session Initialization Access

        /// <summary>
        /// Return XML deserialized values of restore session
        /// configuration MetaData header type. 
        ///     example: 
        ///        SessionType.
        /// </summary>
        private RestoreAgentConfigurationHeader GetSessionMetaDataHeaderInternal()
        {
            string raConfigHeaderFilePath = m_pathFinder.GetRestoreSessionHeaderFilePath();
            // method should be called only after XML encoded import session configuration has been supplied
            // and written to disk.
            RARuntimeException.CheckCondition(m_pathFinder.IsRestoreSessionHeaderFileExists(),
                "Configuration header file must exists. call InitializeSessionData before this method " + raConfigHeaderFilePath);

            RestoreAgentConfigurationHeader raConfiguration = null;
            // Deserialize throws if the file does not hold a RestoreAgentConfigurationHeader; a
            // fresh object is returned on each call.
            XmlSerializer raConfigHeaderSerializer = new XmlSerializer(typeof(RestoreAgentConfigurationHeader));
            using (TextReader txtReader = new StreamReader(raConfigHeaderFilePath))
            {
                raConfiguration = (RestoreAgentConfigurationHeader)raConfigHeaderSerializer.Deserialize(txtReader);
            }

            return raConfiguration;
        }

        #endregion

        #region Virtual machines information serialization

        public void PersistVirtualMachinesInternal(IEnumerable<HyperVisorVisibleGuestInfo> virtualMachinesInfo)
        {

            // The collection is enumerated here and again once per existing file in
            // RemoveStaleVirtualMachines, so it must yield the same items each time.
            foreach (HyperVisorVisibleGuestInfo vmInfo in virtualMachinesInfo)
            {
                PersistVirtualMachineInternal(vmInfo);
            }

            // Runs after the add/update loop, so the files just written match and survive; an
            // empty collection deletes every VM file.
            RemoveStaleVirtualMachines(virtualMachinesInfo);
        }

        private void PersistVirtualMachineInternal(HyperVisorVisibleGuestInfo vmInfo)
        {
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Persisting Virtual machine information {0}..", vmInfo.ID.ID);

            // The VM file's existence decides between update, which keeps stored backups and
            // disks, and add, which starts with empty arrays.
            bool virtualMachineExists = m_pathFinder.IsVMInfoFileExists(vmInfo.ID);
            if (virtualMachineExists)
            {
                UpdateVirtualMachine(vmInfo);
                LogUtility.WriteLog(eLogLevel.VERBOSE, "Virtual machine information updated");
            }
            else
            {
                AddVirtualMachine(vmInfo);
                LogUtility.WriteLog(eLogLevel.VERBOSE, "Virtual machine information added");
            }
        }

        private void SerializeVMInfoXMLToFile(string vmInfoFilePath, RestoreAgentVMConfiguration vmConfig)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(RestoreAgentVMConfiguration));
            // StreamWriter overwrites an existing file, so each call replaces the whole VM file
            // with vmConfig.
            using (TextWriter vmInfoWriter = new StreamWriter(vmInfoFilePath))
            {
                serializer.Serialize(vmInfoWriter, vmConfig);
            }
        }

        private bool DeSerializeVMInfoXMLFromFile(string vmInfoFilePath, out RestoreAgentVMConfiguration vmConfig)
        {
            // Returns false with vmConfig null when the file is missing. When it is present, a
            // result that is not a RestoreAgentVMConfiguration makes CheckCondition fail instead
            // of returning false.
            bool vmInfoExists = File.Exists(vmInfoFilePath);
            if (vmInfoExists)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(RestoreAgentVMConfiguration));
                using (TextReader vmInfoReader = new StreamReader(vmInfoFilePath))
                {
                    vmConfig = serializer.Deserialize(vmInfoReader) as RestoreAgentVMConfiguration;
                }

                RARuntimeException.CheckCondition(vmConfig != null, "Could not construct vm config");
            }
            else
            {
                vmConfig = null;
            }

            return vmInfoExists;
        }

        private void AddVirtualMachine(HyperVisorVisibleGuestInfo vmInfo)
        {
            string vmInfoFilePath = m_pathFinder.GetVMInfoFilePath(vmInfo.ID);
            // Repeats the existence check made by PersistVirtualMachineInternal, so an add can
            // never overwrite a VM file holding backups or disks.
            RARuntimeException.CheckCondition(!m_pathFinder.IsVMInfoFileExists(vmInfo.ID),
                "Can not add virtual machine when VM file already exists " + vmInfoFilePath);

            RestoreAgentVMConfiguration raVmConfig = new RestoreAgentVMConfiguration();
            raVmConfig.VirtualMachine = vmInfo;
            raVmConfig.Backups = new Backup[0]; // empty backups.
            raVmConfig.VDisks = new HyperVisorVisibleVDiskCloneInfo[0];   // empty disks

            SerializeVMInfoXMLToFile(vmInfoFilePath, raVmConfig);
        }

        private void UpdateVirtualMachine(HyperVisorVisibleGuestInfo vmInfo)
        {
            string vmInfoFilePath = m_pathFinder.GetVMInfoFilePath(vmInfo.ID);
            RestoreAgentVMConfiguration raVmConfig = null;
            // Only VirtualMachine is replaced; the Backups and VDisks already in the file are
            // written back unchanged.
            RARuntimeException.CheckCondition(DeSerializeVMInfoXMLFromFile(vmInfoFilePath, out raVmConfig), "Can not update virtual machine when VM file does not exists " + vmInfoFilePath);

            raVmConfig.VirtualMachine = vmInfo;

            SerializeVMInfoXMLToFile(vmInfoFilePath, raVmConfig);
        }

        private void DeleteVirtualMachine(GuestIdentifier vmId)
        {
            DeleteVirtualMachineFile(m_pathFinder.GetVMInfoFilePath(vmId));
        }


        private void DeleteVirtualMachineFile(string vmInfoFilePath)
        {
            try
            {
                LogUtility.WriteLog(eLogLevel.DEBUG, "Deleting VM Info file <{0}>", vmInfoFilePath);
                if (File.Exists(vmInfoFilePath))
                {
                    File.Delete(vmInfoFilePath);
                    LogUtility.WriteLog(eLogLevel.DEBUG, "VM Info file deleted");
                }
                else
                {
                    LogUtility.WriteLog(eLogLevel.DEBUG, "VM Info file not found.");
                }
            }
            catch (Exception ex)
            {
                // If deletion throws, the file is moved to the path GetRenamedFilePath gives; a
                // failing Move is not caught and propagates to the caller.
                LogUtility.WriteLog(eLogLevel.CRITICAL, "Failed to delete VM file: <{0}>. Error {1}", vmInfoFilePath, ex);
                // if we can not delete the file, lets rename it and move on.
                string renamedVMInfoFilePath = m_pathFinder.GetRenamedFilePath(vmInfoFilePath);
                LogUtility.WriteLog(eLogLevel.DEBUG, "Attempting rename. Renaming to {0}", renamedVMInfoFilePath);
                File.Move(vmInfoFilePath, renamedVMInfoFilePath);
                LogUtility.WriteLog(eLogLevel.DEBUG, "Rename succeeded.");
            }
        }

        /// <summary>
        ///  Remove stale information if required
        /// </summary>
        private void RemoveStaleVirtualMachines(IEnumerable<HyperVisorVisibleGuestInfo> virtualMachinesInfo)
        {
            // A file on disk is deleted when no supplied VM's GetVMInfoFileName equals its file
            // name. For example, with files F1 and F2 present and the supplied VMs mapping only to
            // F1, F2 is deleted.
            IEnumerable<string> existingVMFilePaths = m_pathFinder.GetAllExistingVMFilePaths();
            foreach (string existingVMFilePath in existingVMFilePaths)
            {
                string existingVMFileName = System.IO.Path.GetFileName(existingVMFilePath);
                // The selected IDs are used only for their count; any match keeps the file.
                IEnumerable<string> allFilesForVMs = virtualMachinesInfo.Where(vmInfo => existingVMFileName.Equals(m_pathFinder.GetVMInfoFileName(vmInfo.ID)))
                    .Select(vmInfo => vmInfo.ID.ID);

                if (allFilesForVMs.Count() == 0)
                {
                    DeleteVirtualMachineFile(existingVMFilePath);
                }
            }
        }

        private bool GetVMConfiguration(GuestIdentifier vmId, out RestoreAgentVMConfiguration vmConfig)
        {
            bool vmConfigFileExists = false;

            vmConfig = null;
            // Existence is checked first so that a missing VM yields false rather than an error;
            // the CheckCondition below fails if the file disappears between this check and the
            // read.
            if (m_pathFinder.IsVMInfoFileExists(vmId))
            {
                vmConfigFileExists = true;

                string vmInfoFilePath = m_pathFinder.GetVMInfoFilePath(vmId);
                RARuntimeException.CheckCondition(DeSerializeVMInfoXMLFromFile(vmInfoFilePath, out vmConfig), "Can not fetch VM info as VM file not found :" + vmInfoFilePath);
            }

            return vmConfigFileExists;
        }

        private bool PersistBackupsForVMInternal(GuestIdentifier vmId, Backup[] backups)
        {
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Persisting Backups for VM : {0}", vmId.ID);

            RestoreAgentVMConfiguration vmConfig = null;
            bool vmFound = GetVMConfiguration(vmId, out vmConfig);
            if (vmFound)
            {
                string vmInfoFilePath = m_pathFinder.GetVMInfoFilePath(vmId);
                // The whole array is replaced, not merged with what was stored; passing null
                // stores null.
                vmConfig.Backups = backups;
                SerializeVMInfoXMLToFile(vmInfoFilePath, vmConfig);

                LogUtility.WriteLog(eLogLevel.VERBOSE, "Backups persisted");
            }
            else
            {
                LogUtility.WriteLog(eLogLevel.ERROR, "VM not found for persisting backups.");
            }

            return vmFound;
        }

        private bool GetPersistedBackupsForVMInternal(GuestIdentifier vmId, out Backup[] backups)
        {
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Deserializing Backups for VM : {0}", vmId.ID);

            RestoreAgentVMConfiguration vmConfig = null;
            bool vmFound = GetVMConfiguration(vmId, out vmConfig);
            if (vmFound)
            {
                // The array comes from a freshly read file, so changing it does not alter the file
                // until it is persisted again.
                backups = vmConfig.Backups;
                LogUtility.WriteLog(eLogLevel.VERBOSE, "Backups deserialized");
            }
            else
            {
                backups = null;
                LogUtility.WriteLog(eLogLevel.ERROR, "VM not found for deserializing backups.");
            }

            return vmFound;
        }

        public bool PersistDisksForVMInternal(GuestIdentifier vmId, HyperVisorVisibleVDiskCloneInfo[] disks)
        {
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Persisting Disks for VM : {0}", vmId.ID);

            RestoreAgentVMConfiguration vmConfig = null;
            bool vmFound = GetVMConfiguration(vmId, out vmConfig);
            if (vmFound)
            {
                string vmInfoFilePath = m_pathFinder.GetVMInfoFilePath(vmId);
                // Replaces the VM's disk array wholesale. Unlike PersistDisksForVM, this public
                // method takes no lock itself.
                vmConfig.VDisks = disks;
                SerializeVMInfoXMLToFile(vmInfoFilePath, vmConfig);

                LogUtility.WriteLog(eLogLevel.VERBOSE, "Disks persisted");
            }
            else
            {
                LogUtility.WriteLog(eLogLevel.ERROR, "VM not found for persisting disks.");
            }

            return vmFound;
        }

        private bool GetPersistedDisksForVMInternal(GuestIdentifier vmId, out HyperVisorVisibleVDiskCloneInfo[] disks)
        {
            LogUtility.WriteLog(eLogLevel.VERBOSE, "Deserializing Disks for VM : {0}", vmId.ID);

            RestoreAgentVMConfiguration vmConfig = null;
            bool vmFound = GetVMConfiguration(vmId, out vmConfig);
            if (vmFound)
            {
                // As with backups, this array is read fresh from the file on each call.
                disks = vmConfig.VDisks;
                LogUtility.WriteLog(eLogLevel.VERBOSE, "Disks deserialized");
            }
            else
            {
                disks = null;
                LogUtility.WriteLog(eLogLevel.ERROR, "VM not found for deserializing disks.");
            }

            return vmFound;
        }

        #endregion

    }
}
