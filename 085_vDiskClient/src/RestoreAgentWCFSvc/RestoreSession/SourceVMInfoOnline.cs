/*
 * Wraps one source VM for restore work by calling the hypervisor storage service through a shared
 * executor, and covers backup listing, clone discovery, disk discovery, backup create, restore,
 * query, rename, delete and a version lookup. Every remote call goes through
 * m_wcfExecutor.Execute, which passes a service client to a delegate, and every call sends the
 * executor's four header values. Calls that return an operation reference are then waited on
 * through RAOperationResult.GetOperationResult with a 30 second limit. The two list methods
 * persist each live result through the SessionDataPersistence singleton and fall back to the
 * persisted copy when an RAException occurs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using GaldaLor.SnapManager;
using RestoreAgentUtils;

namespace RestoreAgentWCFSvc.RestoreSession
{
    public class SourceVMInfoOnline : SourceVMInfo
    {
         /// <summary>
         /// Supplies both the service client and the headers for every call in this class; it is
         /// set once in the constructor and never replaced.
         /// </summary>
         private VDiskExecutor m_wcfExecutor;

         /// <summary>
         /// Shared serializer for the backup listing log output.
         /// </summary>
         private static readonly XmlSerializer s_iterationResultSerializer =
             new XmlSerializer(typeof(vDiskClient.IterationResult), new Type[] { typeof(vDiskClient.Backup) });

         /// <summary>
         /// The VM description and the destination flag go to the base class; only the executor is
         /// kept here.
         /// </summary>
         public SourceVMInfoOnline(
             vDiskClient.HyperVisorVisibleGuestInfo vmInfo,
             VDiskExecutor wcfExecutor,
             bool         isDestinationVM)
             : base(vmInfo, isDestinationVM)
         {
             this.m_wcfExecutor = wcfExecutor;
         }

        /// <summary>
        /// Gets the backups possible for the Source VM represented by this class instance. In the event of 
        /// exception from the hypervisor, it tried to check if the information is persisted.
        /// </summary>
        /// <param name="exFromHyperVisor">Reason for different results (and use of this method)</param>
         public override IEnumerable<vDiskClient.Backup> GetBackups(out Exception exFromHyperVisor)
         {
             // The ID is logged first so that a failure below can be tied to the VM it belongs to.
             LogUtility.WriteInfo("SourceVMInfoOnline::GetBackups() - VM ID {0}", VMInfo.ID.ID);

             List<vDiskClient.Backup> backupsList = new List<vDiskClient.Backup>();
             // Null means the list came live from the hypervisor; the catch block below sets it
             // when the list came from persistence.
             exFromHyperVisor                     = null;
             
             try
             {
                 // Assigned inside the delegate, because the service client exists only within the
                 // Execute call.
                 vDiskClient.IterationResult iterResult = null;

                 // We are not using pagination here; just passing in 0 items
                 m_wcfExecutor.Execute(delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
                 {
                     iterResult = svcClient.BackupIterate(
                         m_wcfExecutor.vDiskVersionHeader,
                         m_wcfExecutor.vDiskClientHeader,
                         m_wcfExecutor.GuestHeader,
                         m_wcfExecutor.AuthHeader,
                         this.VMInfo.ID, 
                         0        // Zero numToReturn means ALL
                         );
                 });

                 // Serialize response to the verbose log
                 XmlSerializer serializer = s_iterationResultSerializer;
                 // The whole response is serialized on every call, whatever the log level, so
                 // large backup lists cost time here even when verbose output is off.
                 using (StringWriter writer = new StringWriter())
                 {
                     serializer.Serialize(writer, iterResult);
                     LogUtility.WriteVerbose("Response:\n" + writer.ToString());
                 }

                 // Results are copied into a new list so that the same items can be persisted as
                 // an array and then returned.
                 foreach (vDiskClient.Backup backup in iterResult.Results)
                 {
                     backupsList.Add(backup);
                 }

                 // Persist the current information. 
                 Singleton<SessionDataPersistence>.Instance.PersistBackupsForVM(this.VMInfo.ID, backupsList.ToArray());
             }
             catch (RAException ex)
             {
                 // We need to check if the data has been persisted in event of an exception.
                 LogUtility.WriteLog(GaldaLor.SnapManager.eLogLevel.LOGWARN, "Exception occurred while calling BackupIterate()." +
                    "Retrieving Backups from persistence." + "\n Error: " + ex.Message);

                 IEnumerable<vDiskClient.Backup> backupsFromPersistence = null;

                 // Only RAException reaches this fallback; any other exception type from the call,
                 // the serialization or the persist step goes to the caller.
                 backupsFromPersistence = GetPersistedBackups();

                 // A null from persistence becomes an empty list, so callers can always enumerate
                 // the result.
                 if (backupsFromPersistence == null)
                 {
                     backupsFromPersistence = new List<vDiskClient.Backup>();
                 }

                 backupsList          = backupsFromPersistence.ToList<vDiskClient.Backup>();
                 // Only the message is carried over, so the caller learns that the data is stale
                 // but not the original exception type or stack.
                 exFromHyperVisor     = new Exception(ex.Message);
             }

             return backupsList;
         }

        /// <summary>
        /// Gets the cloned disks discovered for the VM represented by this class instance. In the event 
        /// of an exception from the hypervisor it returns the persisted copies of the disks.
        /// The expiration time of each disk is computed from its remaining time until expiration.
        /// </summary>
        /// <param name="exFromHyperVisor">Exception from the hypervisor, if the persisted disks were returned</param>
        /// <returns>The cloned disks attached for this VM</returns>
        public override IEnumerable<vDiskClient.HyperVisorVisibleVDiskCloneInfo> GetDiscoveredClonedDisks(
            out Exception exFromHyperVisor)
        {
            LogUtility.WriteInfo("SourceVMInfoOnline::GetDiscoveredClonedDisks() - VM ID {0}", VMInfo.ID.ID);

            // Stays null when the clones were discovered live; the catch block sets it when
            // persisted clones are returned.
            exFromHyperVisor = null;

            IEnumerable<vDiskClient.HyperVisorVisibleVDiskCloneInfo> clonedDisks = null;

            try
            {
                vDiskClient.OperationReference opRef = null;
                vDiskClient.OperationInfo      opInfo = null;

                // Run it synchronously
                m_wcfExecutor.Execute(delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
                {
                    // A null filter asks for every visible disk; the query below narrows the
                    // result to this VM's clones.
                    opRef = svcClient.VDiskDiscover(
                        m_wcfExecutor.vDiskVersionHeader,
                        m_wcfExecutor.vDiskClientHeader,
                        m_wcfExecutor.GuestHeader,
                        m_wcfExecutor.AuthHeader,
                        null
                        );
                });

                // Waits up to 30 seconds for the discover operation. A false result throws
                // RAException, which the catch at the end of this method handles, so a failed
                // discovery also falls back to persisted clones.
                if (!RAOperationResult.GetOperationResult(opRef, m_wcfExecutor, 30 /* seconds */, out opInfo))
                {
                    throw new RAException("ERR_VDISKDISCOVER_FAILED", opInfo.Error.Message.Text);
                }

                // The cast assumes that a successful discover operation always carries a
                // VDiskDiscoverResult.
                vDiskClient.VDiskDiscoverResult vdiskResult = (vDiskClient.VDiskDiscoverResult)opInfo.Result;

                // Serialize response to the verbose log
                XmlSerializer serializer = new XmlSerializer(typeof(vDiskClient.VDiskDiscoverResult));
                using (StringWriter writer = new StringWriter())
                {
                    serializer.Serialize(writer, vdiskResult);
                    LogUtility.WriteVerbose("Response:\n" + writer.ToString());
                }

                vDiskClient.HyperVisorVisibleVDiskInfo[] disks = vdiskResult.VDisks;

                // The query keeps only disks whose runtime type is exactly
                // HyperVisorVisibleVDiskCloneInfo, so subclasses are excluded, and whose attached
                // guest ID string equals this VM's ID. The query is lazy and runs again on each
                // enumeration, but it returns the same disk objects from the array each time.
                clonedDisks =
                    from disk in disks
                    where
                    disk.GetType().Equals(typeof(vDiskClient.HyperVisorVisibleVDiskCloneInfo)) &&
                    ((vDiskClient.HyperVisorVisibleVDiskCloneInfo)disk).VDiskBackupInfo.VDiskInfo.GuestAttachment.GuestInfo.ID.ID.Equals(this.VMInfo.ID.ID)
                    select (vDiskClient.HyperVisorVisibleVDiskCloneInfo)disk;


                // Expiration is fixed against the local clock at discovery time. For example, a
                // TimeUntilExpiration of "PT1H30M" parses as an XSD duration of 1:30:00, so
                // TimeOfExpiration becomes now plus ninety minutes. These values are set on the
                // array's objects, so the persist call and the caller both see them.
                foreach (vDiskClient.HyperVisorVisibleVDiskCloneInfo disk in clonedDisks.ToArray<vDiskClient.HyperVisorVisibleVDiskCloneInfo>())
                {
                    TimeSpan ts          = System.Runtime.Remoting.Metadata.W3cXsd2001.SoapDuration.Parse(disk.TimeUntilExpiration);
                    disk.TimeOfExpiration = DateTime.Now + ts;
                }
                    
                // Persist the current information.
                Singleton<SessionDataPersistence>.Instance.PersistDisksForVM(
                    this.VMInfo.ID, 
                    clonedDisks.ToArray<vDiskClient.HyperVisorVisibleVDiskCloneInfo>()
                );
            }
            catch (RAException ex)
            {
                // We need to check if the data has been persisted in event of an exception.
                LogUtility.WriteLog(GaldaLor.SnapManager.eLogLevel.LOGWARN,
                    "Exception occurred while calling VDiskDiscover()." + "Retrieving disks from persistence." +
                    "\n Error: " + ex.Message);

                // Returns whatever the base class has persisted for this VM's attached clones;
                // live results are not merged in.
                clonedDisks = GetPersistedAttachedClonedDisks();

                // Tells the caller that the returned clones come from persistence, not from the
                // hypervisor.
                exFromHyperVisor = new Exception(ex.Message);
            }

            return clonedDisks;
        }

        /// <summary>
        /// Creates one backup named backupName that covers the given disk identifiers, then blocks
        /// until the operation finishes or the 30 second wait ends. The bUpdateSnapMirror flag is
        /// passed to the service as it is.
        /// </summary>
        public void CreateBackUp(string backupName, string[] vdiskIdentifier, bool bUpdateSnapMirror)
        {            
            LogUtility.WriteVerbose("CreateBackUp" + backupName);
            // Each string is wrapped in a VDiskIdentifier in the same order; an empty input array
            // sends an empty identifier list.
            vDiskClient.VDiskIdentifier[] vID = new vDiskClient.VDiskIdentifier[vdiskIdentifier.Length];
            for (int i = 0; i < vdiskIdentifier.Length; i++)
            {
                LogUtility.WriteVerbose("CreateBackUp" + vdiskIdentifier[i]);
                vDiskClient.VDiskIdentifier vdisk = new vDiskClient.VDiskIdentifier();
                vdisk.Value = vdiskIdentifier[i];
                vID.SetValue(vdisk, i);
                LogUtility.WriteVerbose("CreateBackUp" + vID[i].Value);
            }
            vDiskClient.OperationReference opRef = null;
            vDiskClient.OperationInfo info = null;

            // Run it synchronously
            m_wcfExecutor.Execute(delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
            {
                opRef = svcClient.BackupCreate(
                    m_wcfExecutor.vDiskVersionHeader,
                    m_wcfExecutor.vDiskClientHeader,
                    m_wcfExecutor.GuestHeader,
                    m_wcfExecutor.AuthHeader,
                    backupName,
                    bUpdateSnapMirror,
                    vID
                    );
            });

            // Failure is reported as a plain Exception that holds only the service's error text,
            // not as RAException.
            if (!RAOperationResult.GetOperationResult(opRef, m_wcfExecutor, 30 /* seconds */, out info))
            {
                throw new Exception(info.Error.Message.Text);
            }
        }

         /// <summary>
         /// Discovers file-backed disks for the service and runs UpdateAccessPoint on each one
         /// before returning the array. Unlike GetDiscoveredClonedDisks, it has no persistence
         /// fallback, so RAException from a failed discover reaches the caller.
         /// </summary>
         public IEnumerable<vDiskClient.HyperVisorVisibleVDiskInfo> GetDiscoveredDisks()
         {
             LogUtility.WriteInfo("SourceVMInfoOnline::GetDiscoveredDisks() - VM ID {0}", VMInfo.ID.ID);

             vDiskClient.OperationReference opRef = null;
             vDiskClient.OperationInfo info = null;

             vDiskClient.VDiskBackingTypeDiscoveryFilter filter = new vDiskClient.VDiskBackingTypeDiscoveryFilter();

             // Limits discovery to disks whose backing type is File.
             filter.BackingType = vDiskClient.VDiskBackingType.File;

             // Run it synchronously
             m_wcfExecutor.Execute(delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
             {

                 opRef = svcClient.VDiskDiscover(
                     m_wcfExecutor.vDiskVersionHeader,
                     m_wcfExecutor.vDiskClientHeader,
                     m_wcfExecutor.GuestHeader,
                     m_wcfExecutor.AuthHeader,
                     filter
                     );
             });

             if (!RAOperationResult.GetOperationResult(opRef, m_wcfExecutor, 30 /* seconds */, out info))
             {
                 throw new RAException("ERR_VDISKDISCOVER_FAILED", info.Error.Message.Text);
             }

             vDiskClient.VDiskDiscoverResult vdiskResult = (vDiskClient.VDiskDiscoverResult)info.Result;

             // Serialize response to the verbose log
             XmlSerializer serializer = new XmlSerializer(typeof(vDiskClient.VDiskDiscoverResult));
             using (StringWriter writer = new StringWriter())
             {
                 serializer.Serialize(writer, vdiskResult);
                 LogUtility.WriteVerbose("Response:\n" + writer.ToString());
             }

             vDiskClient.HyperVisorVisibleVDiskInfo[] disks = vdiskResult.VDisks;
             foreach (vDiskClient.HyperVisorVisibleVDiskInfo disk in disks)
             {
                 // Every disk passes through UpdateAccessPoint with true before the caller sees
                 // it.
                 this.UpdateAccessPoint(disk, true);
             }
             // The same array from the result is returned, not a copy.
             return disks;
         }

        

        /// <summary>
        /// Restores the named backup onto exactly one disk, then waits up to 30 seconds for the
        /// operation to finish.
        /// </summary>
        public void RestoreBackUp(string backupName, string vdiskIdentifier)
        {
            LogUtility.WriteVerbose("RestoreBackUp");
            // The service takes an array, so the single identifier is wrapped in a one-element
            // array.
            vDiskClient.VDiskIdentifier[] vID = new vDiskClient.VDiskIdentifier[1];


            vDiskClient.VDiskIdentifier vdisk = new vDiskClient.VDiskIdentifier();
            vdisk.Value = vdiskIdentifier;
            vID.SetValue(vdisk, 0);


            vDiskClient.OperationReference opRef = null;
            vDiskClient.OperationInfo info = null;

            // Run it synchronously
            m_wcfExecutor.Execute(delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
            {
                opRef = svcClient.BackupRestore(
                    m_wcfExecutor.vDiskVersionHeader,
                    m_wcfExecutor.vDiskClientHeader,
                    m_wcfExecutor.GuestHeader,
                    m_wcfExecutor.AuthHeader,
                    backupName,
                    vID
                    );
            });

            if (!RAOperationResult.GetOperationResult(opRef, m_wcfExecutor, 30 /* seconds */, out info))
            {
                // The error text is logged before the throw, so it appears in the verbose log even
                // if the caller swallows the exception.
                LogUtility.WriteVerbose("RestoreBackUp failed" + info.Error.Message.Text);
                throw new Exception(info.Error.Message.Text);
            }

        }

        /// <summary>
        /// Maps a backup name to its ID with a single BackupQuery call; DeleteBackUp needs that ID,
        /// not the name.
        /// </summary>
        public string GetBackupId(string backupName)
        {
            LogUtility.WriteVerbose("GetBackupId");
            String backupId = null;
            vDiskClient.Backup bkup = null;

            m_wcfExecutor.Execute(delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
            {
                bkup = svcClient.BackupQuery(
                    m_wcfExecutor.vDiskVersionHeader,
                    m_wcfExecutor.vDiskClientHeader,
                    m_wcfExecutor.GuestHeader,
                    m_wcfExecutor.AuthHeader,
                    backupName
                    );
            });
            // Uses the Backup that the query returned; no check is made here for a missing backup.
            backupId = bkup.ID;
            return backupId;
        }

        /// <summary>
        /// The rename call returns no operation reference, so no wait or status check follows it;
        /// exceptions from the call reach the caller.
        /// </summary>
        public void RenameBackUp(string oldBackupName, string newBackupName)
        {
            LogUtility.WriteVerbose("RenameBackUp");
            // Run it synchronously
            m_wcfExecutor.Execute(delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
            {
                svcClient.BackupRename(
                    m_wcfExecutor.vDiskVersionHeader,
                    m_wcfExecutor.vDiskClientHeader,
                    m_wcfExecutor.GuestHeader,
                    m_wcfExecutor.AuthHeader,
                    oldBackupName,
                    newBackupName
                    );
            });


            LogUtility.WriteVerbose("Finish RenameBackUp");
        }


         /// <summary>
         /// The backup is chosen by ID; GetBackupId can supply the ID from a name. As with rename,
         /// no operation reference is waited on.
         /// </summary>
         public void DeleteBackUp(string backupId)
         {
             LogUtility.WriteVerbose("DeleteBackUp");
             // Run it synchronously
             m_wcfExecutor.Execute(delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
             {
                 svcClient.BackupDelete(
                     m_wcfExecutor.vDiskVersionHeader,
                     m_wcfExecutor.vDiskClientHeader,
                     m_wcfExecutor.GuestHeader,
                     m_wcfExecutor.AuthHeader,
                     backupId
                     );
             });

             LogUtility.WriteVerbose("Finish DeleteBackUp");
         }


         /// <summary>
         /// Returns true and the version string when the service lists an attribute named exactly
         /// "version". Any exception is logged as a warning and not thrown, so callers only see the
         /// boolean.
         /// </summary>
         public bool GetSMVIVersion(out string strSMVIVersion)
         {
             bool retVal = false;

             strSMVIVersion = null;
             try
             {
                 LogUtility.WriteVerbose("GetSMVIVersion");
                 vDiskClient.Attribute[] attribs = null;
                 m_wcfExecutor.Execute(delegate(vDiskClient.HyperVisorStorageServiceClient svcClient)
                 {
                     // Two null arguments are passed, so the whole attribute list is requested.
                     attribs = svcClient.AttributeList(
                         m_wcfExecutor.vDiskVersionHeader,
                         m_wcfExecutor.vDiskClientHeader,
                         m_wcfExecutor.GuestHeader,
                         m_wcfExecutor.AuthHeader,
                         null,
                         null);
                 });

                 // The loop does not stop at the first match, so if several attributes are named
                 // "version", the last one wins.
                 foreach (vDiskClient.Attribute attrib in attribs)
                 {
                     if (attrib.Name == "version")
                     {
                         // The cast assumes that "version" is single-valued; an
                         // InvalidCastException here is caught below and logged.
                         vDiskClient.SingleValuedAttribute attr = (vDiskClient.SingleValuedAttribute)attrib;
                         strSMVIVersion = attr.Value;
                         retVal = true;
                     }
                 }
             }
             catch (Exception ex)
             {
                 LogUtility.WriteLog(GaldaLor.SnapManager.eLogLevel.LOGWARN,
                     "Exception occurred while calling GetSMVIVersion()." + "\n Error: " + ex.Message);

             }

             LogUtility.WriteVerbose("Finish GetSMVIVersion");

             // False when no "version" attribute was found or when the listing failed before a
             // match.
             return retVal;

         }




    }
}
