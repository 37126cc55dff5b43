/*
 * Answers a datastore status task. Execute validates the task parameters, which must carry a
 * datastore ID, and passes them to EvteToDataStoreScanDetails.GenerateResponse. GenerateResponse
 * calls GetResponse and, while it gets no data or an exception, retries after a one-minute pause
 * with a timeout raised by one each time. GetResponse finds the datastore by exact name across the
 * data centers and takes the first data entry of the base response. It appends cooked entries for
 * disk figures, the guest list, orphaned guests and snapshot summaries. Several snapshot entries
 * and log lines depend on whether the appliance version is above 9.2.1.241.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using EvteTo;
using System.Threading;
using System.Web;

namespace dradaria.agent.module.EvteToServiceModule
{
    /// <summary>
    /// Task module whose work is done in Execute; it keeps the session given to the constructor and
    /// uses it for every task it runs.
    /// </summary>
    public class EvteToDataStoreStatus : EvteToServiceModule
    {
        #region Classes
        /// <summary>
        /// Task parameters extended with the datastore name; validation runs the base checks first
        /// and then requires a non-empty datastore ID.
        /// </summary>
        public class EvteToDataStoreParams : EvteToServiceModule.EvteToParams
        {
            #region Member Variables

            /// <summary>
            /// Datastore name to match; null until ValidateParams or the DataStore_ID setter
            /// assigns it, and compared in GetResponse by exact, case-sensitive equality against
            /// datastore names.
            /// </summary>
            private string m_DataStoreID;
	        #endregion


            #region Interfaces

            /// <summary>
            /// Copies the datastore ID from the table only when the key is present, casting it to
            /// string, so a non-string value throws InvalidCastException. A missing key, a null
            /// value and an empty string all end in MissingParameterException, which Execute turns
            /// into a 102 response.
            /// </summary>
            public void ValidateParams(Hashtable t, dradaria.agent.framework.AgentLog logger)
            {
                // Base validation runs first, so its errors surface before the datastore ID is
                // checked.
                base.ValidateParams(t, logger);
                if (t.ContainsKey(dradaria.agent.framework.util.Keys.EvteTo_DATASTORE_ID))
                {
                    if (logger.IsDebugEnabled)
                        logger.DebugFormat("EvteToDataStoreStatus: DataStore ID: {0}", t[dradaria.agent.framework.util.Keys.EvteTo_DATASTORE_ID]);
                    
                    m_DataStoreID = (string)t[dradaria.agent.framework.util.Keys.EvteTo_DATASTORE_ID];
                }

                // Checked after the key lookup so that an absent key and an empty value fail in
                // the same way.
                if (String.IsNullOrEmpty(m_DataStoreID))
                {
                    throw new dradaria.agent.framework.exception.MissingParameterException(dradaria.agent.framework.util.NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_007", dradaria.agent.framework.util.C.EN));
                }
            }
        

            #endregion


            #region Properties
	   
            /// <summary>
            /// Read by GetResponse when matching datastores; the setter skips the non-empty check
            /// that ValidateParams applies.
            /// </summary>
            public  string DataStore_ID
            {
		        get{ return m_DataStoreID; }
		        set{ m_DataStoreID= value; }
	        }

	        #endregion
        }


        /// <summary>
        /// Builds the datastore report for one task ID; GenerateResponse is the retrying entry
        /// point and GetResponse performs a single attempt.
        /// </summary>
        public class EvteToDataStoreScanDetails : EvteToServiceModule.EvteToScanDetails
        {

            public EvteToDataStoreScanDetails(int taskID)
                : base(taskID)
            {
            }

            /// <summary>
            /// Returns the first response whose data list is non-empty, trying once at once and
            /// then up to (Timeout * 2 - 1) / 2 more times. With integer division this is Timeout -
            /// 1 for a positive timeout: 3 gives 2 retries, run with timeouts 4 and 5, while 0 or 1
            /// gives none. Every exception from GetResponse, a datastore not found included, is
            /// logged and treated as no data; if all attempts fail, a 201 response with a fixed
            /// message is returned.
            /// </summary>
            public dradaria.agent.framework.DTOResponse GenerateResponse(IVMwareSession session, EvteToParams taskParams, dradaria.agent.framework.AgentLog Logger)
            {
                string error = string.Empty;
                // Kept so that each retry timeout is computed from the starting value;
                // taskParams.Timeout is not restored and stays at the last retried value when the
                // method returns.
                int originalTimeout = taskParams.Timeout;
                int maximumAttempts = (originalTimeout * 2 - 1) / 2;
                int attempts = 0;
                dradaria.agent.framework.DTOResponse response = null;

                try
                {
                    response = GetResponse(session, taskParams, Logger);
                }
                catch (Exception e)
                {
                    error = e.Message;
                    if (Logger.IsErrorEnabled)
                        Logger.ErrorFormat("DataStore GetResponse failed: {0}", error);
                }

                // Success needs at least one data item; a null response, a null list or an empty
                // list all fall through to the retry loop.
                if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                {
                    return response;
                }
                else if (Logger.IsWarnEnabled)
                {
                    Logger.WarnFormat("DataStore No data response received");
                    Logger.WarnFormat("DataStore Retrying...");
                }

                while (attempts<maximumAttempts)
                {
                    attempts++;

                    //turning the thread to sleep for a bit, to give EvteTo time to load the information
                    System.Threading.Thread.Sleep(60000);
                    // Attempt n runs with originalTimeout + n, so a starting timeout of 5 is
                    // retried with 6, 7, 8 and 9.
                    taskParams.Timeout = originalTimeout + attempts;

                    if (Logger.IsInfoEnabled)
                        Logger.InfoFormat("DataStore Retrying with Timeout={0}", taskParams.Timeout);

                    try
                    {
                        response = GetResponse(session, taskParams, Logger);
                    }
                    catch (Exception e)
                    {
                        error = e.Message;
                        if (Logger.IsErrorEnabled)
                            Logger.ErrorFormat("DataStore GetResponse failed on retry[{0}]: {1}", attempts, error);
                    }

                    if (response != null && response.GetDataList() != null && response.GetDataList().Count > 0)
                    {
                        return response;
                    }
                }

                // The exception text from the last attempt is overwritten here, so the returned
                // status carries only this fixed message and the details stay in the error log.
                error = "No data could be retrieved";
                if (Logger.IsWarnEnabled)
                    Logger.WarnFormat("{0}", error);

                // The status response holds the task ID as a string, the scan time and a
                // code-prefixed message; 201 marks the no-data outcome, while Execute uses 102 for
                // a parameter error.
                return new dradaria.agent.framework.DTOResponse(taskParams.TaskID + "", taskParams.ScanTime, "201 " + error);
            }

            /// <summary>
            /// Performs one attempt. The cast requires the datastore-specific parameter type and
            /// throws InvalidCastException for any other. It finds the datastore and appends cooked
            /// entries to the base response's first data entry in a fixed order: disk figures,
            /// guest list, orphan list, then snapshot entries. It returns a new response holding
            /// only that entry. Exceptions in the guest, orphan and snapshot sections are logged at
            /// debug level and rethrown to GenerateResponse.
            /// </summary>
            public dradaria.agent.framework.DTOResponse GetResponse(IVMwareSession session, EvteToParams taskParams, dradaria.agent.framework.AgentLog Logger)
            {
                EvteToDataStoreParams parms = (EvteToDataStoreParams)taskParams;
                

                IDataStore dataStore = null;
                // The service content object is the root from which the data centers, and later
                // the hosts and the product line ID, are read.
                IServiceInstance service_instance = (IServiceInstance)session.GetObjectByID(EvteToAssetType.EVTETO_SERVICE_CONTENT, null);

                IDataCenter[] dataCenterList = service_instance.GetDataCenters();
                IDataStore[] dataStoreList;
                // Data centers are searched in the order returned, and the first datastore whose
                // name matches ends both loops, so a name repeated in a later data center is never
                // chosen.
                foreach (IDataCenter dataCenter in dataCenterList)
                {
                    dataStoreList = dataCenter.GetDataStores();
                    if (dataStoreList != null && dataStoreList.Length > 0)
                    {
                        for (int i = 0; i < dataStoreList.Length; i++)
                        {
                            if (dataStoreList[i].Name == parms.DataStore_ID)
                            {
                                dataStore = dataStoreList[i];
                                break;
                            }
                        }
                        if (dataStore != null)
                            break;
                    }
                }

                // A name with no match is reported as a missing parameter with the same message as
                // an absent ID; GenerateResponse catches it and retries as it would for an empty
                // response.
                if (dataStore == null)
                {
                    if (Logger.IsErrorEnabled)
                        Logger.ErrorFormat("Unable to find a match for datastore name: [{0}].", parms.DataStore_ID);

                    throw new dradaria.agent.framework.exception.MissingParameterException(dradaria.agent.framework.util.NLocalMsg.Get_Exception_String("AG_ERR_EVTETO_007", dradaria.agent.framework.util.C.EN));
                }

                // This is a two-argument overload, not the retrying method above; its first data
                // entry supplies the existing cooked entries that the datastore figures are
                // appended to.
                dradaria.agent.framework.DTOResponse response = GenerateResponse(session, parms);
                dradaria.agent.framework.serverproxy.T_Data[] data = response.GetData();

                // Only data[0] is used, and it is the single entry returned at the end; any
                // further entries in the base response are not carried into the result.
                dradaria.agent.framework.serverproxy.T_Data data0 = data[0];

                dradaria.agent.framework.serverproxy.T_Cooked[] cooked = data0.Cooked;
                ArrayList cookedList = null;

                // Existing cooked entries are copied first, so every entry added below follows
                // them in the final array.
                if (cooked.Length > 0)
                {
                    cookedList = new ArrayList(cooked);
                }
                else
                {
                    cookedList = new ArrayList();
                }

                dradaria.agent.framework.serverproxy.T_Cooked aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();

                aCooked.ScanDetail = "VM192_DISK_TOTAL";
                aCooked.CookedData = dataStore.Capacity.ToString();
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("Disk Total: {0}", aCooked.CookedData);

                cookedList.Add(aCooked);


                
                aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                aCooked.ScanDetail = "VM192_DISK_USED";
                // Used space is Capacity minus FreeSpace; for example, a capacity of 1000 with 250
                // free gives 750.
                long dataStoreUsed = dataStore.Capacity - dataStore.FreeSpace;
                aCooked.CookedData = dataStoreUsed.ToString();
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("Disk Used: {0}", aCooked.CookedData);

                cookedList.Add(aCooked);

                aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();

                aCooked.ScanDetail = "VM192_DISK_FREE";
                aCooked.CookedData = dataStore.FreeSpace.ToString();
                if (Logger.IsDebugEnabled)
                    Logger.DebugFormat("Disk Free: {0}", aCooked.CookedData);

                cookedList.Add(aCooked);

                aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();

                aCooked.ScanDetail = "VM192_DISK_USAGE";

                
                // Usage is an integer percentage truncated by integer division: 750 used of 1000
                // gives 75, and 999 of 1000 gives 99. A zero capacity is sent as 0 rather than
                // dividing by zero.
                if (dataStore.Capacity != 0)
                {
                    aCooked.CookedData = (((dataStore.Capacity - dataStore.FreeSpace)*100) / dataStore.Capacity).ToString();
                    if (Logger.IsDebugEnabled)
                        Logger.DebugFormat("Disk Usage: {0}", aCooked.CookedData);
                }
                else
                {
                    aCooked.CookedData = "0";
                    if (Logger.IsDebugEnabled)
                        Logger.Debug("Disk Usage set to 0 as Capacity is 0.");
                }

                cookedList.Add(aCooked);
                
                if(Logger.IsDebugEnabled)
                    Logger.Debug("VM192_GUEST_LIST");

                try
                {
                    aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                    aCooked.ScanDetail = "VM192_GUEST_LIST";

                    // The guest entry is added even when guests is null or every guest is
                    // orphaned; CookedData then keeps whatever default T_Cooked gives it.
                    IVirtualMachine[] guests = dataStore.GetVirtualMachines();
                    
                    if (guests != null)
                    {
                        // The flag makes the first kept name an assignment and later names
                        // appends, so the value reads a$$$$$b with no leading separator; each name
                        // is URL-decoded first.
                        bool guestAdded = false;
                        for (int i = 0; i < guests.Length; i++)
                        {
                            if (!guests[i].IsOrphaned)
                            {
                                if (!guestAdded)
                                {
                                    aCooked.CookedData = HttpUtility.UrlDecode(guests[i].Name);
                                    guestAdded = true;
                                }
                                else
                                {
                                    aCooked.CookedData += "$$$$$" + HttpUtility.UrlDecode(guests[i].Name);
                                }
                            }
                        }
                    }
                    cookedList.Add(aCooked);   
                }
                catch (Exception e)
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DebugFormat("VM192_GUEST_LIST: exception caught:{0}", e.Message);
                    throw;
                }


                try
                {
                    if (Logger.IsDebugEnabled)
                        Logger.Debug("VM192_ORPHAN_LIST");

                    // Orphans are collected only when the product line ID is exactly vpx, compared
                    // case-sensitively; for any other value, or an empty one, no orphan entry is
                    // produced.
                    if (!String.IsNullOrEmpty(service_instance.ProductLineId) && service_instance.ProductLineId.Equals("vpx"))
                    {
                        string orphanedList = string.Empty;

                        // Hosts come from the whole service instance, not from this datastore, so
                        // the orphan list covers every host returned here.
                        IHostSystem[] hosts = service_instance.GetHosts();
                        if (hosts != null)
                        {
                            if (Logger.IsDebugEnabled)
                                Logger.DebugFormat("Found [{0}] host IDs to check for orphans.", hosts.Length);

                            foreach (IHostSystem host in hosts)
                            {
                                // Orphan names are joined across all hosts with the same $$$$$
                                // separator as the guest list, but unlike guest names they are not
                                // URL-decoded.
                                List<String> orphanList = service_instance.GetOrphanedGuestsForHost(host.Uuid);

                                if (Logger.IsDebugEnabled)
                                    Logger.DebugFormat("Found [{0}] orphans for host [{1}].", orphanList.Count, host.HostName);

                                if (orphanList.Count > 0)
                                {
                                    for (int i = 0; i < orphanList.Count; i++)
                                    {
                                        if (String.IsNullOrEmpty(orphanedList))
                                        {
                                            orphanedList = orphanList[i];
                                        }
                                        else
                                        {
                                            orphanedList += "$$$$$" + orphanList[i];
                                        }
                                    }
                                }
                            }

                            // Unlike the guest entry, the orphan entry is added only when at least
                            // one name was collected.
                            if (!String.IsNullOrEmpty(orphanedList))
                            {
                                aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                                aCooked.ScanDetail = "VM192_ORPHAN_LIST";
                                aCooked.CookedData = orphanedList;

                                if (Logger.IsDebugEnabled)
                                    Logger.DebugFormat("Orphan List: {0}", orphanedList);

                                cookedList.Add(aCooked);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DebugFormat("VM192_ORPHAN_LIST: exception caught:{0}", e.Message);
                    throw;
                }

                // Get the snapshot list, total size & oldest snapshot
                try
                {
                    if (Logger.IsDebugEnabled)
                        Logger.Debug("VM192_SNAPSHOT_LIST");

                    ISnapshot[] snapshotList = dataStore.GetSnapshots();

                    if (Logger.IsDebugEnabled)
                        Logger.Debug("Got snapshots");

                    // Parsed before the empty check, so an appliance version string that Version
                    // cannot parse throws and ends the snapshot section in both branches. The
                    // result decides disk-file logging, base-size summing and the zero overhead
                    // entry for the no-snapshot case.
                    Version Version = new Version(dradaria.agent.framework.ApplianceConfig.Instance.ApplianceVersion);
                    
                    if (snapshotList != null && snapshotList.Length > 0)
                    {
                        // snapshotSizeList sums TotalSize over every snapshot; snapshotSizeTotal
                        // sums root sizes and stays 0 unless the version is above the threshold;
                        // the Oldest fields describe the snapshot with the earliest DateCreated.
                        long snapshotSizeList = 0;
                        long snapshotSizeTotal = 0;
                        long snapshotOldestSize = 0;
                        long snapshotOldestOverheadSize = 0;
                        string snapshotOldestName = string.Empty;
                        string snapshotOldestGuestName = string.Empty;
                        // Starting at DateTime.MaxValue lets the first snapshot with any earlier
                        // creation date become the oldest.
                        DateTime snapshotOldest = DateTime.MaxValue;

                        if (Logger.IsDebugEnabled)
                            Logger.Debug("VM192_SNAPSHOT_LIST 1");

                        aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                        aCooked.ScanDetail = "VM192_SNAPSHOT_LIST";

                        for (int i = 0; i < snapshotList.Length; i++)
                        {
                            string guestNameVal = "unknown";  //unknown if an older version of the EvteTo probe is in use, still need something here

                            //If we're using an older probe, then GetSnapshots() will not return a GuestNamme, hence use reflection first, then fallback.
                            System.Reflection.PropertyInfo guestNameProperties = typeof(ISnapshot).GetProperty("GuestName");
                            if (guestNameProperties != null)
                            {
                                System.Reflection.MethodInfo guestNameGetMethod = guestNameProperties.GetGetMethod();
                                // The getter is called by its method name through
                                // ReflectionHelper, and the result is cast to string.
                                guestNameVal = (string) dradaria.agent.framework.util.ReflectionHelper.InvokeMember(snapshotList[i], guestNameGetMethod.Name);
                            }
                
                            if (Logger.IsDebugEnabled)
                            {
                                Logger.DebugFormat("SnapShot Guest Name: {0}", guestNameVal);
                                Logger.DebugFormat("Snapshot DatastoreName: {0}", snapshotList[i].DatastoreName);
                                Logger.DebugFormat("Snapshot Description: {0}", snapshotList[i].Description);
                                Logger.DebugFormat("Snapshot MemoryStateFile: {0}", snapshotList[i].MemoryStateFile);
                                Logger.DebugFormat("Snapshot MemoryStateFileSize: {0}", snapshotList[i].MemoryStateSize);
                
                                if(Version > new Version("9.2.1.241"))
                                {
                                    logSnapshotFiles(snapshotList[i], Logger);
                                }
                                else
                                {
                                    logOldSnapshotFiles(snapshotList[i], Logger);
                                }
                            }

                            snapshotSizeList += snapshotList[i].TotalSize;

                            // Base sizes are summed only above the version threshold, so on older
                            // versions snapshotSizeTotal stays 0 and the overhead entry below is
                            // skipped.
                            if (Version > new Version("9.2.1.241"))
                            {
                                snapshotSizeTotal += getBaseSnapshotSize(snapshotList[i]);
                            }

                            DateTime snapshotCreated = snapshotList[i].DateCreated;

                            // The strict comparison keeps the snapshot listed first when two share
                            // the same creation time.
                            if (snapshotCreated.CompareTo(snapshotOldest) < 0)
                            {
                                snapshotOldestGuestName = HttpUtility.UrlDecode(guestNameVal);
                                snapshotOldest = snapshotCreated;
                                snapshotOldestName = snapshotList[i].Name;
                                snapshotOldestSize = snapshotList[i].TotalSize;
                                snapshotOldestOverheadSize = snapshotList[i].RootSnapshotSize;
                            }

                            
                            // The first snapshot also writes the header row, so the table is a
                            // header followed by one [R] row per snapshot, with guest, name, long
                            // date and overhead separated by [c]. The overhead column is TotalSize
                            // minus RootSnapshotSize; for example, 5242880 - 1048576 = 4194304
                            // bytes is shown by mungeBytes as 4.00 MB.
                            if (i == 0)
                            {
                                aCooked.CookedData = "[R][c]Guest[c]Name[c]Date[c]Snapshot Overhead";
                                aCooked.CookedData += "[R][c]" + HttpUtility.UrlDecode(guestNameVal);
                                aCooked.CookedData += "[c]" + snapshotList[i].Name;
                                aCooked.CookedData += "[c]" + snapshotList[i].DateCreated.ToLongDateString();
                                aCooked.CookedData += "[c]" + mungeBytes(snapshotList[i].TotalSize - snapshotList[i].RootSnapshotSize);
                
                            }
                            else
                            {
                                aCooked.CookedData += "[R][c]" + HttpUtility.UrlDecode(guestNameVal);
                                aCooked.CookedData += "[c]" + snapshotList[i].Name;
                                aCooked.CookedData += "[c]" + snapshotList[i].DateCreated.ToLongDateString();
                                aCooked.CookedData += "[c]" + mungeBytes(snapshotList[i].TotalSize - snapshotList[i].RootSnapshotSize);
                            }
                        }
                        
                        if(Logger.IsDebugEnabled)
                            Logger.DebugFormat("Snapshot List: \n{0}", aCooked.CookedData);

                        cookedList.Add(aCooked);

                        if (Logger.IsDebugEnabled)
                            Logger.Debug("VM192_SNAPSHOT_TOTAL_SIZE");

                        // The total-size entry is skipped when the summed TotalSize is not
                        // positive, whereas the no-snapshot branch always sends 0.
                        if (snapshotSizeList > 0)
                        {
                            aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                            aCooked.ScanDetail = "VM192_SNAPSHOT_TOTAL_SIZE";
                            aCooked.CookedData = snapshotSizeList.ToString();

                            if (Logger.IsDebugEnabled)
                                Logger.DebugFormat("VM Total Size: {0}", aCooked.CookedData);
                            cookedList.Add(aCooked);
                        }

                        if (Logger.IsDebugEnabled)
                            Logger.Debug("VM192_SNAPSHOT_OLDEST");

                        // No oldest entry is added if the oldest snapshot's name is empty or if no
                        // creation date was earlier than DateTime.MaxValue.
                        if (!String.IsNullOrEmpty(snapshotOldestName))
                        {
                            aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                            aCooked.ScanDetail = "VM192_SNAPSHOT_OLDEST";
                            aCooked.CookedData = "[R][c]Guest[c]Name[c]Date[c]Snapshot Overhead";
                            // ToLongDateString drops the time of day, so taking .Date gives the
                            // same text as the list rows.
                            aCooked.CookedData += "[R][c]" + snapshotOldestGuestName + "[c]" + snapshotOldestName + "[c]" + snapshotOldest.Date.ToLongDateString() + "[c]" + mungeBytes(snapshotOldestSize - snapshotOldestOverheadSize);

                            if (Logger.IsDebugEnabled)
                                Logger.DebugFormat("Oldest Snapshot: {0}", aCooked.CookedData);

                            cookedList.Add(aCooked);
                        }

                        if (Logger.IsDebugEnabled)
                            Logger.Debug("VM192_SNAPSHOT_OVERHEAD_SIZE");

                        // Overhead is the summed TotalSize minus the summed root sizes: sizes of
                        // 500 and 300 with roots of 400 and 100 give 800 - 500 = 300.
                        if (snapshotSizeTotal > 0)
                        {
                            aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                            aCooked.ScanDetail = "VM192_SNAPSHOT_OVERHEAD_SIZE";
                            aCooked.CookedData = (snapshotSizeList - snapshotSizeTotal).ToString();

                            if (Logger.IsDebugEnabled)
                                Logger.DebugFormat("All VM files Total Size: {0}", snapshotSizeList);

                            if (Logger.IsDebugEnabled)
                                Logger.DebugFormat("Base Snapshot files Total Size: {0}", snapshotSizeTotal);

                            if (Logger.IsDebugEnabled)
                                Logger.DebugFormat("Snapshot Overhead files Size: {0}", aCooked.CookedData);

                            cookedList.Add(aCooked);
                        }
                    }

                    else
                    {
                        // With no snapshots, placeholder -- rows and zero sizes are sent so that
                        // the list, total and oldest entries are still present; the zero overhead
                        // entry is added only above the version threshold.
                        if(Logger.IsDebugEnabled)
                            Logger.Debug("!VM192_SNAPSHOT_LIST");

                        aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                        aCooked.ScanDetail = "VM192_SNAPSHOT_LIST";
                        aCooked.CookedData = "[R][c]Guest[c]Name[c]Date[c]Snapshot Overhead";
                        aCooked.CookedData += "[R][c]--[c]--[c]--[c]--";

                        if (Logger.IsDebugEnabled)
                            Logger.Debug("Snapshot list: No Snapshots found.");
                        
                        cookedList.Add(aCooked);

                        aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                        aCooked.ScanDetail = "VM192_SNAPSHOT_TOTAL_SIZE";
                        aCooked.CookedData = "0";

                        if (Logger.IsDebugEnabled)
                            Logger.DebugFormat("VM Total Size: {0}", aCooked.CookedData);

                        cookedList.Add(aCooked);

                        aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                        aCooked.ScanDetail = "VM192_SNAPSHOT_OLDEST";
                        aCooked.CookedData = "[R][c]Guest[c]Name[c]Date[c]Snapshot Overhead";
                        aCooked.CookedData += "[R][c]--[c]--[c]--[c]--";

                        if (Logger.IsDebugEnabled)
                            Logger.Debug("Oldest Snapshot: No Snapshots found.");

                        cookedList.Add(aCooked);

                        if (Version > new Version("9.2.1.241"))
                        {
                            aCooked = new dradaria.agent.framework.serverproxy.T_Cooked();
                            aCooked.ScanDetail = "VM192_SNAPSHOT_OVERHEAD_SIZE";
                            aCooked.CookedData = "0";

                            if (Logger.IsDebugEnabled)
                                Logger.DebugFormat("Snapshot Overhead Size: {0}", aCooked.CookedData);

                            cookedList.Add(aCooked);
                        }
                    }
                }
                catch (Exception e)
                {
                    if (Logger.IsDebugEnabled)
                        Logger.DebugFormat("VM192_SNAPSHOT_LIST: exception caught:{0}", e.Message);
                    throw;
                }
                
                if (Logger.IsDebugEnabled)
                    Logger.Debug("VM192_FINAL");

                // The collected entries replace data0's cooked array, and data0 becomes the only
                // item of the returned response.
                cookedList.TrimToSize();
                if (cookedList.Count > 0)
                {
                    cooked = new dradaria.agent.framework.serverproxy.T_Cooked[cookedList.Count];
                    cookedList.CopyTo(cooked);
                    
                    data0.Cooked = cooked;
                    dradaria.agent.framework.serverproxy.T_Data[] data1 = new dradaria.agent.framework.serverproxy.T_Data[1];
                    data1[0] = data0;
                    return new dradaria.agent.framework.DTOResponse(data1);
                }

                return new dradaria.agent.framework.DTOResponse();
            }


            #region Private Utility Methods

            /// <summary>
            /// Logs each virtual disk file key with its value, reading the keys as strings; it is
            /// called only above the version threshold and only when debug logging is on.
            /// </summary>
            private void logSnapshotFiles(ISnapshot snapshot, dradaria.agent.framework.AgentLog Logger)
            {
                Logger.Debug("Snapshot VirtualDiskFiles:");

                foreach (String vmDisk in snapshot.VirtualDiskFiles.Keys)
                {
                    Logger.DebugFormat("\t\t {0}: {1}", vmDisk, snapshot.VirtualDiskFiles[vmDisk]);
                }
            }

            /// <summary>
            /// Used at or below the version threshold in place of logSnapshotFiles; it logs a fixed
            /// notice and does not read VirtualDiskFiles.
            /// </summary>
            private void logOldSnapshotFiles(ISnapshot snapshot, dradaria.agent.framework.AgentLog Logger)
            {
                Logger.Debug("Snapshot VirtualDiskFiles: suppressing log of the virtual disk files until probe has been upgraded (for compatibility reasons).");
            }

            /// <summary>
            /// Supplies the root snapshot size as the base size that is summed into
            /// snapshotSizeTotal.
            /// </summary>
            private long getBaseSnapshotSize(ISnapshot snapshot)
            {
                return snapshot.RootSnapshotSize;
            }


            /// <summary>
            /// Formats a byte count with binary units and two decimals in the current culture: 500
            /// gives 500 B, 1536 gives 1.50 KB and 3221225472 gives 3.00 GB. Negative values are
            /// below 1024 and so print as plain bytes.
            /// </summary>
            private string mungeBytes(long bytes)
            {
                if (bytes < 1024)
                {
                    return bytes.ToString() + " B";
                }
                else if (bytes < 1048576)
                {
                    double kbytes = (double)bytes / 1024;
                    return kbytes.ToString("F2") + " KB";
                }
                else if (bytes < 1073741824)
                {
                    double mbytes = (double)bytes / 1048576;
                    return mbytes.ToString("F2") + " MB";
                }
                else
                {
                    double gbytes = (double)bytes / 1073741824;
                    return gbytes.ToString("F2") + " GB";
                }
            }

            #endregion
        }

        #endregion


        #region Methods

        /// <summary>
        /// Stores the session in the inherited m_session, and Execute passes it to every report it
        /// builds.
        /// </summary>
        public EvteToDataStoreStatus(IVMwareSession session)
        {
            m_session = session;
        }

        /// <summary>
        /// Validates the task table, then runs the retrying GenerateResponse for the request's task
        /// ID. A MissingParameterException from validation gives a 102 response. A datastore that
        /// is not found is thrown inside GetResponse and caught by GenerateResponse, so that case
        /// ends as 201, not 102. Any other exception propagates to the caller.
        /// </summary>
        public override dradaria.agent.framework.DTOResponse Execute(dradaria.agent.framework.DTORequest taskParameter)
        {
            EvteToDataStoreParams parms = new EvteToDataStoreParams();
            try
            {
                parms.ValidateParams(taskParameter.getTaskParameter(), Logger);
                EvteToDataStoreScanDetails dataCenterScanDetail = new EvteToDataStoreScanDetails(taskParameter.TaskID);

                return dataCenterScanDetail.GenerateResponse(m_session, parms, Logger);
            }
            catch (dradaria.agent.framework.exception.MissingParameterException e)
            {
                string error = e.Message;

                if (Logger.IsErrorEnabled)
                    Logger.Error(error);

                // TaskID and ScanTime are read from the parameter object rather than from the
                // request.
                return new dradaria.agent.framework.DTOResponse(parms.TaskID.ToString(), parms.ScanTime, "102 " + error);
            }
        }
            

        #endregion
    }
}
