/*
 * Collects the status of one backup set from a backup client API and turns it into a task
 * response. Execute validates the task parameters through BackupParams. LoadDLLs then finds and
 * loads the client API assembly, and AsigraConnect opens a connection through its factory type,
 * using tryAsigraConnectAPI for each attempt and processAsigraConnectExceptionForLogonFailure to
 * word any failure. Every call into that assembly goes through reflection, so fields and methods
 * are named by string, and the results fill a BackupDetails object, with SetStatus mapping the
 * completion value to a numeric level. Failures come back as responses whose text starts with a
 * code: 102 for bad parameters, 201 for loading or connecting, and 205 for scan errors, a backup
 * that never ran or one older than the timeout.
 */
namespace dradaria.agent.module.backup
{
    using dradaria.agent.framework;
    using dradaria.agent.framework.util;
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Backup-check module run by the agent framework through the Execute override of NBaseModule.
    /// It declares no fields of its own, so each Execute call loads the assembly, connects and logs
    /// out anew.
    /// </summary>
    public class BackupModule : NBaseModule
    {
        /// <summary>
        /// Sets the moduleName field inherited from NBaseModule to the module's file name.
        /// </summary>
        public BackupModule()
        {
            this.moduleName = "BackupModule.dll";
        }

        /// <summary>
        /// Runs one backup scan task. Exceptions raised inside the first try block end as a '205 '
        /// response, while validation and connection failures return early with their own codes.
        /// The normal path returns details.GenerateResponse, stamped with the time captured on
        /// entry.
        /// </summary>
        public override DTOResponse Execute(DTORequest taskParameter)
        {
            // Taken once on entry. The early error responses and the final GenerateResponse use
            // this stamp, while the later failure responses take a fresh time.
            string currentTimeString = Utility.GetCurrentTimeString();
            // Kept as the task ID when reading the parameters fails before the real ID is known.
            // For example, a missing TASK_ID makes the Hashtable return null, ToString then
            // throws, and the outer catch replies with ID '0'.
            string taskID = "0";
            BackupParams backupParams = new BackupParams();
            // Set as soon as the task ID is read. Any exception before then returns from the outer
            // catch, so the checks after the scan never see details as null.
            BackupDetails details = null;
            // Holds the last backup's start time for the age check. The initial value stays only
            // when no backup has run, and that case returns before the age check uses it.
            DateTime lastBackupTimeUnix = DateTime.Now;
            try
            {
                Hashtable taskParams = taskParameter.getTaskParameter();
                taskID = taskParams[Keys.TASK_ID].ToString();
                details = new BackupDetails(taskID);
                try
                {
                    // ValidateParams throws on bad input. Its message is returned with code 102,
                    // and no connection is attempted.
                    backupParams.ValidateParams(taskParams, taskID, this.Logger);
                }
                catch (Exception exception)
                {
                    string message = exception.Message;
                    if (this.Logger.IsErrorEnabled)
                    {
                        this.Logger.Error(message);
                    }
                    return new DTOResponse(taskID, currentTimeString, "102 " + message);
                }
                if (this.Logger.IsDebugEnabled)
                {
                    this.Logger.Debug("BackupModule: Preparing to perform backup scan task: Task ID = " + taskID);
                }
                // Filled by LoadDLLs: the loaded assembly (needed later to parse the activity
                // enum), the factory type, and the file version passed on to AsigraConnect.
                Assembly file = null;
                Type factoryType = null;
                object conn = null;
                string dllVersion = string.Empty;
                string username = backupParams.Username;
                string password = backupParams.Password;
                int backupSetId = backupParams.BackupSetID;
                // Written only when the status reports a positive sync time; its formatted value
                // goes into details.LastSync.
                DateTime lastSyncTimeUnix = new DateTime(0L);
                try
                {
                    // Loading must come first, since AsigraConnect needs the version and factory
                    // type that LoadDLLs returns. Both methods throw exceptions whose message
                    // already starts with '201 ', so the message is returned without adding a
                    // code.
                    this.LoadDLLs(out dllVersion, out file, out factoryType);
                    this.AsigraConnect(backupParams.TargetURI, backupParams.Port, username, password, dllVersion, factoryType, out conn);
                }
                catch (Exception connectException)
                {
                    return new DTOResponse(taskID, currentTimeString, connectException.Message);
                }
                try
                {
                    // Every step from here reads through reflection. An exception thrown inside an
                    // invoked member arrives wrapped in TargetInvocationException and goes to the
                    // first catch below; any other exception goes to the second. Both end as a 205
                    // response from the outer catch, after the finally block has logged out.
                    object backupSet = ReflectionHelper.InvokeMember(conn, "backup_set", new object[] { backupSetId });
                    if (this.Logger.IsDebugEnabled)
                    {
                        this.Logger.DebugFormat("BackupModule: Backup set {0} found.", backupSetId);
                    }
                    try
                    {
                        // The name is read only for logging. The empty catch lets a failure here
                        // pass without affecting the result.
                        string backupName = ReflectionHelper.InvokeMember(backupSet, "getName").ToString();
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Name: {0}", backupName);
                        }
                    }
                    catch
                    {
                    }
                    // The data type value is converted through BackupEnumType.GetDescription and
                    // stored in details.DataType. Unlike the status fields below, a failure here
                    // is not caught locally and ends the scan.
                    string rawDataType = BackupEnumType.GetDescription(ReflectionHelper.InvokeMember(backupSet, "getDataType"));
                    if (this.Logger.IsDebugEnabled)
                    {
                        this.Logger.DebugFormat("BackupModule: Raw Data Type: {0}", rawDataType);
                    }
                    details.DataType = rawDataType;
                    if (this.Logger.IsDebugEnabled)
                    {
                        this.Logger.DebugFormat("BackupModule: Data Type: {0}", details.DataType);
                    }
                    // Same pattern as the data type: the converted set type goes into
                    // details.Type, and a failure here ends the scan.
                    string rawSetType = BackupEnumType.GetDescription(ReflectionHelper.InvokeMember(backupSet, "getSetType"));
                    if (this.Logger.IsDebugEnabled)
                    {
                        this.Logger.DebugFormat("BackupModule: Raw Set Type: {0}", rawSetType);
                    }
                    details.Type = rawSetType;
                    if (this.Logger.IsDebugEnabled)
                    {
                        this.Logger.DebugFormat("BackupModule: Set Type: {0}", details.Type);
                    }
                    // The status object is read once, and four fields are then taken from it with
                    // GetField. Each read has its own catch, so one missing or unparsable field
                    // only resets that value to '--' or 0 while the rest continue.
                    object currentStatus = ReflectionHelper.InvokeMember(backupSet, "getCurrentStatus");
                    try
                    {
                        object oLastSyncTimeUnix = currentStatus.GetType().InvokeMember("last_sync_time", BindingFlags.GetField, null, currentStatus, null);
                        // The field is turned into text and parsed with int.Parse, so any numeric
                        // value that fits an int works. Zero or a negative value means no sync and
                        // is shown as '--'.
                        int lastSyncTimeUnixInt = int.Parse(oLastSyncTimeUnix.ToString());
                        if (lastSyncTimeUnixInt > 0)
                        {
                            lastSyncTimeUnix = Utility.UnixTimeToDateTime(lastSyncTimeUnixInt);
                            if (this.Logger.IsDebugEnabled)
                            {
                                this.Logger.DebugFormat("BackupModule: Last Synchronization Time (Unix): {0}", lastSyncTimeUnix);
                            }
                            // Times are formatted as 'yyyy-MM-dd HH:mm:ss', the same pattern used
                            // for every time in this method.
                            details.LastSync = lastSyncTimeUnix.ToString("yyyy-MM-dd HH:mm:ss");
                            if (this.Logger.IsDebugEnabled)
                            {
                                this.Logger.DebugFormat("BackupModule: Last Synchronization Time (Date/Time): {0}", details.LastSync);
                            }
                        }
                        else
                        {
                            details.LastSync = "--";
                        }
                    }
                    catch (Exception)
                    {
                        if (this.Logger.IsErrorEnabled)
                        {
                            this.Logger.Error("BackupModule: Could not retrieve last sync time.");
                        }
                        details.LastSync = "--";
                    }
                    try
                    {
                        object oLastSuccessfulBackupTime = currentStatus.GetType().InvokeMember("last_succesfull_backup", BindingFlags.GetField, null, currentStatus, null);
                        int lastSuccessfulBackupTimeUnix = int.Parse(oLastSuccessfulBackupTime.ToString());
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Last Successful Backup Time (Unix): {0}", lastSuccessfulBackupTimeUnix);
                        }
                        // Zero or less means no successful backup yet and gives '--', the same
                        // text as the failure fallback.
                        if (lastSuccessfulBackupTimeUnix > 0)
                        {
                            details.LastSuccess = Utility.UnixTimeToDateTime(lastSuccessfulBackupTimeUnix).ToString("yyyy-MM-dd HH:mm:ss");
                            if (this.Logger.IsDebugEnabled)
                            {
                                this.Logger.DebugFormat("BackupModule: Last Successful Backup Time (Date/Time): {0}", details.LastSuccess);
                            }
                        }
                        else
                        {
                            details.LastSuccess = "--";
                        }
                    }
                    catch (Exception)
                    {
                        if (this.Logger.IsErrorEnabled)
                        {
                            this.Logger.Error("BackupModule: Could not retrieve last successful backup time.");
                        }
                        details.LastSuccess = "--";
                    }
                    try
                    {
                        // Parsed as long from the field's text. A failure leaves the stored size
                        // at 0 instead of failing the whole scan.
                        object oStoredSize = currentStatus.GetType().InvokeMember("dssystem_compressed_size", BindingFlags.GetField, null, currentStatus, null);
                        details.StoredSize = long.Parse(oStoredSize.ToString());
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Stored Size: {0}", details.StoredSize);
                        }
                    }
                    catch (Exception)
                    {
                        if (this.Logger.IsErrorEnabled)
                        {
                            this.Logger.Error("BackupModule: Could not retrieve stored size.");
                        }
                        details.StoredSize = 0L;
                    }
                    try
                    {
                        // The protected size follows the same pattern: it is parsed as long and
                        // set to 0 on failure.
                        object oProtectedSize = currentStatus.GetType().InvokeMember("on_line_data_size", BindingFlags.GetField, null, currentStatus, null);
                        details.ProtectedSize = long.Parse(oProtectedSize.ToString());
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Protected Size: {0}", details.ProtectedSize);
                        }
                    }
                    catch (Exception)
                    {
                        if (this.Logger.IsErrorEnabled)
                        {
                            this.Logger.Error("BackupModule: Could not retrieve protected size.");
                        }
                        details.ProtectedSize = 0L;
                    }
                    // The activity type enum lives in the loaded assembly, so its Backup member is
                    // parsed by name from the type found there; this is why LoadDLLs returns the
                    // assembly too. If that type is not found, Enum.Parse throws on the null type
                    // and the scan ends with 205.
                    object bkpActivityType = Enum.Parse(file.GetType("AsigraDSClientApi.EActivityType"), "EActivityType__Backup");
                    // Fetches the most recent backup-type activity. Its start_time decides between
                    // the branch for a backup that has run and the branch for one that never ran.
                    object lastBackup = ReflectionHelper.InvokeMember(backupSet, "getLastActivityOfType", BindingFlags.InvokeMethod, new object[] { bkpActivityType });
                    int lastBackupStartTimeUnix = 0;
                    int lastBackupEndTimeUnix = 0;
                    // This read isn't wrapped on its own. If it fails, the general catch below
                    // logs it and the scan ends with code 205.
                    lastBackupStartTimeUnix = int.Parse(ReflectionHelper.InvokeMember(lastBackup, "start_time", BindingFlags.GetField).ToString());
                    // A positive start time means at least one backup has run. Zero or less takes
                    // the else branch, which marks the set with status 0; the '--' it puts in
                    // LastBackup later turns the response into a 205.
                    if (lastBackupStartTimeUnix > 0)
                    {
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Last Backup Start Time (Unix): {0}", lastBackupStartTimeUnix);
                        }
                        DateTime lastBackupStartTime = Utility.UnixTimeToDateTime(lastBackupStartTimeUnix);
                        // Kept for the age check after the scan. The backup's start time, not its
                        // end time, is compared with the timeout.
                        lastBackupTimeUnix = lastBackupStartTime;
                        details.LastBackup = lastBackupStartTime.ToString("yyyy-MM-dd HH:mm:ss");
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Last Backup Start Time (Date/Time): {0}", details.LastBackup);
                        }
                        // The end time is read and converted even when it is 0. The converted
                        // value is used only when the end time is positive.
                        lastBackupEndTimeUnix = int.Parse(ReflectionHelper.InvokeMember(lastBackup, "end_time", BindingFlags.GetField).ToString());
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Last Backup End Time (Unix): {0}", lastBackupEndTimeUnix);
                        }
                        DateTime lastBackupEndTime = Utility.UnixTimeToDateTime(lastBackupEndTimeUnix);
                        string lastBackupEndTimeStr = lastBackupEndTime.ToString("yyyy-MM-dd HH:mm:ss");
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Last Backup End Time (Date/Time): {0}", lastBackupEndTimeStr);
                        }
                        object[] len = (object[])conn.GetType().InvokeMember("activity_log", BindingFlags.InvokeMethod, null, conn, new object[] { lastBackupStartTimeUnix, lastBackupEndTimeUnix });
                        // The completion value's text is matched against fixed names in SetStatus.
                        string rawBackupStatus = ReflectionHelper.InvokeMember(lastBackup, "completion", BindingFlags.GetField).ToString();
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Raw Backup Status: {0}", rawBackupStatus);
                        }
                        // What SetStatus sets can be replaced below: when the end time is 0,
                        // status is reset to 0 with 'Backup in progress.'
                        this.SetStatus(details, rawBackupStatus);
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Backup Status: {0}", details.Status);
                        }
                        Version maxDtoSupported = new Version("9.5.1.0");
                        Version clientApiVersion = new Version(ApplianceConfig.Instance.ApplianceVersion);
                        if (clientApiVersion >= maxDtoSupported)
                        {
                            try
                            {
                                // Each count has its own catch. A failed read is logged, along
                                // with any inner exception message, and that count is not set by
                                // this method.
                                int warningCount = int.Parse(ReflectionHelper.InvokeMember(lastBackup, "warnings", BindingFlags.GetField).ToString());
                                if (this.Logger.IsDebugEnabled)
                                {
                                    this.Logger.DebugFormat("BackupModule: Backup Warning Count: {0}", warningCount);
                                }
                                details.BackupWarningCount = warningCount.ToString();
                            }
                            catch (Exception ex)
                            {
                                if (this.Logger.IsErrorEnabled)
                                {
                                    this.Logger.ErrorFormat("BackupModule: Caught exception getting warning count: {0}", ex.Message);
                                }
                                if (((ex.InnerException != null) && !string.IsNullOrEmpty(ex.InnerException.Message)) && this.Logger.IsErrorEnabled)
                                {
                                    this.Logger.ErrorFormat("BackupModule: inner Exception: {0}", ex.InnerException.Message);
                                }
                            }
                            try
                            {
                                int errorCount = int.Parse(ReflectionHelper.InvokeMember(lastBackup, "errors", BindingFlags.GetField).ToString());
                                if (this.Logger.IsDebugEnabled)
                                {
                                    this.Logger.DebugFormat("BackupModule: Backup Error Count: {0}", errorCount);
                                }
                                details.BackupErrorCount = errorCount.ToString();
                            }
                            catch (Exception ex)
                            {
                                if (this.Logger.IsErrorEnabled)
                                {
                                    this.Logger.ErrorFormat("BackupModule: Caught exception getting error count: {0}", ex.Message);
                                }
                                if (((ex.InnerException != null) && !string.IsNullOrEmpty(ex.InnerException.Message)) && this.Logger.IsErrorEnabled)
                                {
                                    this.Logger.ErrorFormat("BackupModule: inner Exception: {0}", ex.InnerException.Message);
                                }
                            }
                        }
                        // Duration is the converted end time minus the converted start time; for
                        // example, converted times ten minutes apart give a TimeSpan of 00:10:00.
                        if (lastBackupEndTimeUnix > 0)
                        {
                            TimeSpan lastBackupDuration = lastBackupEndTime.Subtract(lastBackupStartTime);
                            details.Duration = lastBackupDuration;
                            if (this.Logger.IsDebugEnabled)
                            {
                                this.Logger.DebugFormat("BackupModule: Last Backup Duration (sec): {0}", details.Duration);
                            }
                        }
                        else
                        {
                            // An end time of 0 or less is treated as a backup still running:
                            // duration 0, status 0 and 'Backup in progress.' replace what
                            // SetStatus set.
                            if (this.Logger.IsErrorEnabled)
                            {
                                this.Logger.Error("BackupModule: Could not determine last backup status and duration.");
                            }
                            details.Duration = new TimeSpan(0L);
                            details.Status = 0;
                            details.StatusDesc = "Backup in progress.";
                        }
                    }
                    else
                    {
                        // These values are placed in details, but the '--' makes the check after
                        // the scan return 205 before they are reported.
                        details.LastBackup = "--";
                        details.Duration = new TimeSpan(0L);
                        details.Status = 0;
                        details.StatusDesc = "No backups have been performed.";
                    }
                    // Declared outside the try so the finally block can dispose it whether the
                    // size walk succeeds or fails.
                    object backupURI = null;
                    try
                    {
                        // The native size is the sum of data_size over the sub-items of a restore
                        // view. The view is prepared with arguments 0, 0, 0, its items are listed
                        // with getSubItems(0), and each item's size is looked up by its id. For
                        // example, sub-items of 100 and 250 bytes give 350.
                        backupURI = backupSet.GetType().InvokeMember("prepare_restore", BindingFlags.InvokeMethod, null, backupSet, new object[] { 0, 0, 0 });
                        object[] subItems = (object[])backupURI.GetType().InvokeMember("getSubItems", BindingFlags.InvokeMethod, null, backupURI, new object[] { 0 });
                        long nativeSize = 0L;
                        for (int i = 0; i < subItems.Length; i++)
                        {
                            int itemId = int.Parse(subItems[i].GetType().InvokeMember("id", BindingFlags.GetField, null, subItems[i], null).ToString());
                            object item = backupURI.GetType().InvokeMember("getItemSize", BindingFlags.InvokeMethod, null, backupURI, new object[] { itemId });
                            // The cast unboxes, so data_size must be a boxed long. Any other boxed
                            // type throws InvalidCastException, which the catch below turns into a
                            // native size of 0.
                            nativeSize += (long)item.GetType().InvokeMember("data_size", BindingFlags.GetField, null, item, null);
                        }
                        details.NativeSize = nativeSize;
                        if (this.Logger.IsDebugEnabled)
                        {
                            this.Logger.DebugFormat("BackupModule: Native Size: {0}", nativeSize);
                        }
                    }
                    catch (Exception)
                    {
                        if (this.Logger.IsErrorEnabled)
                        {
                            this.Logger.Error("BackupModule: Could not retrieve native size.");
                        }
                        // Any failure discards the partial sum and reports 0.
                        details.NativeSize = 0L;
                    }
                    finally
                    {
                        if (backupURI != null)
                        {
                            // Dispose is called through reflection because the object's type is
                            // only known at run time.
                            backupURI.GetType().InvokeMember("Dispose", BindingFlags.InvokeMethod, null, backupURI, null);
                        }
                    }
                }
                catch (TargetInvocationException invocationException)
                {
                    // The inner exception carries the real error from the invoked member. Its
                    // message is wrapped in a new exception, so the outer catch returns '205
                    // BackupModule: Fatal error occurred. Error: ' followed by that message.
                    string errMsg = "BackupModule: Fatal error occurred. Error: " + invocationException.InnerException.Message;
                    if (this.Logger.IsErrorEnabled)
                    {
                        this.Logger.Error(errMsg);
                    }
                    throw new Exception(errMsg);
                }
                catch (Exception scanException)
                {
                    if (this.Logger.IsErrorEnabled)
                    {
                        this.Logger.Error("BackupModule: Error: " + scanException.ToString());
                    }
                    // Rethrown unchanged so the outer catch turns it into a 205 response with its
                    // message.
                    throw;
                }
                finally
                {
                    // Runs on success and failure alike, before the outer catch builds its
                    // response. conn is set by the time this block runs unless CreateConnection
                    // returned null, because a failed connection returned from Execute earlier.
                    if (conn != null)
                    {
                        // A failed logout is logged and swallowed, so it never replaces the scan's
                        // own exception or result.
                        try
                        {
                            if (this.Logger.IsDebugEnabled)
                            {
                                this.Logger.Debug("BackupModule: Attempting to disconnect from DS-Client.");
                            }
                            ReflectionHelper.InvokeMember(conn, "logout");
                            if (this.Logger.IsDebugEnabled)
                            {
                                this.Logger.Debug("BackupModule: Successfully disconnected from DS-Client.");
                            }
                        }
                        catch (Exception)
                        {
                            if (this.Logger.IsErrorEnabled)
                            {
                                this.Logger.ErrorFormat("BackupModule: Error invoking logout process for DS-Client.", new object[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception taskException)
            {
                // Catches any exception not handled earlier, such as a missing task ID or the
                // rethrows from the scan, and reports it with code 205 and a fresh time stamp.
                return new DTOResponse(taskID, Utility.GetCurrentTimeString(), "205 " + taskException.Message);
            }
            // Checks after the scan: a set that never ran, or whose last backup started more than
            // Timeout hours ago, returns 205 instead of the gathered details.
            try
            {
                // Only the no-backup branch sets '--' here, so this test carries that branch's
                // outcome forward.
                if (details.LastBackup.Equals("--"))
                {
                    string errMsgToh = "This backup job has not yet run.";
                    if (this.Logger.IsWarnEnabled)
                    {
                        this.Logger.WarnFormat("BackupModule: " + errMsgToh, new object[0]);
                    }
                    return new DTOResponse(taskID, Utility.GetCurrentTimeString(), "205 " + errMsgToh);
                }
                // Age is measured in hours from the last backup's start to now. For example, with
                // Timeout 24, a start 30 hours ago gives toh 30 and a 205 response, while a start
                // 20 hours ago passes. Exactly Timeout hours also passes, since the test is
                // strictly greater.
                TimeSpan tohSpan = DateTime.Now.Subtract(lastBackupTimeUnix);
                double toh = tohSpan.TotalHours;
                if (toh > backupParams.Timeout)
                {
                    if (this.Logger.IsErrorEnabled)
                    {
                        this.Logger.ErrorFormat("BackupModule: Last backup occurred more than {0} hours ago.", backupParams.Timeout);
                    }
                    // The message is '205 ' followed by a localized text, the timeout value and a
                    // second localized text, all joined by spaces.
                    return new DTOResponse(taskID, Utility.GetCurrentTimeString(), string.Format("205 {0} {1} {2}", NLocalMsg.Get_Exception_String("AG_ERR_VERIT_037"), backupParams.Timeout, NLocalMsg.Get_Exception_String("AG_ERR_VERIT_038")));
                }
            }
            catch (Exception ex)
            {
                if (this.Logger.IsErrorEnabled)
                {
                    this.Logger.Error("BackupModule: Error: " + ex.ToString());
                }
            }
            // Reached when the backup has run and is within the timeout, or when the checks above
            // threw.
            return details.GenerateResponse(currentTimeString);
        }

        /// <summary>
        /// Finds the client API assembly, reads its file version, loads it and looks up the factory
        /// type. The registry value under ASIGRA_DLL_REGISTRY_KEY is used when it names an existing
        /// file; otherwise the file of that fixed name beside the running application is used. The
        /// chosen path is then saved to DiscoveryConfig. Every failure, including one while saving,
        /// is rethrown as an exception whose message starts with '201 '.
        /// </summary>
        private void LoadDLLs(out string dllVersion, out Assembly dllFile, out Type factoryType)
        {
            try
            {
                if (this.Logger.IsDebugEnabled)
                {
                    this.Logger.Debug("BackupModule: Attempting to load Asigra API DLL...");
                }
                string dllLocation = string.Empty;
                try
                {
                    RegistryKey localMachine = Registry.LocalMachine;
                    RegistryKey key = localMachine.OpenSubKey(RegistryConstants.ASIGRA_DLL_REGISTRY_KEY);
                    // A missing key or value makes this line throw on null. The catch treats any
                    // registry failure the same as an empty value, so the fallback path is tried.
                    dllLocation = key.GetValue("AsigraDLL").ToString();
                }
                catch (Exception)
                {
                    dllLocation = string.Empty;
                }
                if (string.IsNullOrEmpty(dllLocation) || !File.Exists(dllLocation))
                {
                    dllLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AsigraDSClientApi.dll");
                }
                // The file version is read before loading. A missing file throws
                // FileNotFoundException here, which is an IOException and so gets the 'could not
                // access' message.
                dllVersion = FileVersionInfo.GetVersionInfo(dllLocation).FileVersion;
                dllFile = Assembly.LoadFile(dllLocation);
                factoryType = dllFile.GetType("AsigraDSClientApi.ApiFactory");
                if (this.Logger.IsDebugEnabled)
                {
                    this.Logger.Debug("BackupModule: Successfully loaded DLL.");
                }
                // Saved only after a successful load, so the config records the path that actually
                // loaded.
                DiscoveryConfig.Instance.AsigraDLL = dllLocation;
                DiscoveryConfig.Instance.Save();
            }
            catch (IOException)
            {
                string errMsg = "Could not access DS-Client API DLLs. Please check that they are in the correct folder.";
                if (this.Logger.IsErrorEnabled)
                {
                    this.Logger.Error(errMsg);
                }
                throw new Exception("201 " + errMsg);
            }
            catch (BadImageFormatException)
            {
                string errMsg = "Incorrect DLL version. Please use the DLL corresponding to the correct bit version of your CPU.";
                if (this.Logger.IsErrorEnabled)
                {
                    this.Logger.Error(errMsg);
                }
                throw new Exception("201 " + errMsg);
            }
            catch (Exception)
            {
                string errMsg = "Error loading API DLLs.";
                if (this.Logger.IsErrorEnabled)
                {
                    this.Logger.Error(errMsg);
                }
                throw new Exception("201 " + errMsg);
            }
        }

        private void AsigraConnect(string uri, string port, string username, string password, string dllVersion, Type factoryType, out object conn)
        {
            // Both URIs use HTTPS, the /api path and the same port; only the host differs.
            string localhostConnectionURI = string.Format("https://127.0.0.1:{0}/api", port);
            string deviceConnectionURI = string.Format("https://{0}:{1}/api", uri, port);
            object[] parameters = null;
            string connErr = "";
            if (this.Logger.IsDebugEnabled)
            {
                this.Logger.Debug("BackupModule: Attempting to connect to DS-Client...");
            }
            if (ApplianceConfig.Instance.DeployType == ApplianceConfig.AgentDeployType.Discovery)
            {
                if (this.Logger.IsInfoEnabled)
                {
                    this.Logger.Info("BackupModule: Agent detected. Attempting using 127.0.0.1 as the hostname.");
                }
                try
                {
                    // dllVersion and parameters are passed by ref, so a version normalized to
                    // '1.0' by this attempt is reused by the retry. These changes stay local to
                    // this method and do not reach Execute.
                    conn = tryAsigraConnectAPI(username, password, ref dllVersion, factoryType, ref parameters, localhostConnectionURI);
                }
                catch (Exception ex)
                {
                    connErr += processAsigraConnectExceptionForLogonFailure(ex);
                    if (this.Logger.IsInfoEnabled)
                    {
                        this.Logger.InfoFormat("BackupModule: Attempt using 127.0.0.1 failed - retrying with {0}", uri);
                    }
                    try
                    {
                        conn = tryAsigraConnectAPI(username, password, ref dllVersion, factoryType, ref parameters, deviceConnectionURI);
                    }
                    catch (Exception ex2)
                    {
                        connErr = connErr + " " + processAsigraConnectExceptionForLogonFailure(ex2);
                        if (this.Logger.IsInfoEnabled)
                        {
                            this.Logger.Info("BackupModule: Agent connection attempt failed.");
                        }
                        throw new Exception("201 " + connErr);
                    }
                }
            }
            else
            {
                if (this.Logger.IsInfoEnabled)
                {
                    this.Logger.InfoFormat("BackupModule: Probe detected. Attempting using {0} as the hostname.", uri);
                }
                try
                {
                    conn = tryAsigraConnectAPI(username, password, ref dllVersion, factoryType, ref parameters, deviceConnectionURI);
                }
                catch (Exception ex3)
                {
                    connErr = processAsigraConnectExceptionForLogonFailure(ex3);
                    if (this.Logger.IsInfoEnabled)
                    {
                        this.Logger.Info("BackupModule: Probe connection attempt failed.");
                    }
                    throw new Exception("201 " + connErr);
                }
            }
            if (this.Logger.IsDebugEnabled)
            {
                this.Logger.Debug("BackupModule: Successfully established connection to DS-Client.");
            }
        }

        /// <summary>
        /// Turns a connection exception into a message for the response. Because the factory call
        /// goes through reflection, the real cause sits in the inner exception. If that inner
        /// message contains 'Logon failure', the credentials message is returned; otherwise the
        /// generic IP-or-port message is returned. Both the inner message and the chosen message
        /// are logged.
        /// </summary>
        private string processAsigraConnectExceptionForLogonFailure(Exception ex)
        {
            string errMsg = string.Empty;
            if ((ex.InnerException != null) && !string.IsNullOrEmpty(ex.InnerException.Message))
            {
                if (this.Logger.IsErrorEnabled)
                {
                    this.Logger.ErrorFormat("BackupModule: Connection Failed: InnerException Message: {0}", ex.InnerException.Message);
                }
                if (ex.InnerException.Message.Contains("Logon failure"))
                {
                    errMsg = "Logon failure: unknown user name or bad password.";
                }
            }
            if (string.IsNullOrEmpty(errMsg))
            {
                errMsg = "Could not establish connection with DS-Client. The listening IP or port may be misconfigured.";
            }
            if (this.Logger.IsErrorEnabled)
            {
                this.Logger.Error(errMsg);
            }
            return errMsg;
        }

        private static object tryAsigraConnectAPI(string username, string password, ref string dllVersion, Type factoryType, ref object[] parameters, string connectionURI)
        {
            object ret = null;
            if (string.IsNullOrEmpty(dllVersion) || dllVersion.Equals("1.0"))
            {
                dllVersion = "1.0";
                parameters = new object[] { connectionURI, dllVersion, username, password };
            }
            else
            {
                parameters = new object[] { connectionURI, dllVersion, username, password, 0 };
            }
            try
            {
                ret = factoryType.InvokeMember("CreateConnection", BindingFlags.InvokeMethod, null, factoryType, parameters);
            }
            catch (Exception ex)
            {
                if (string.Compare(dllVersion, "12.2.0.0", true) == 0)
                {
                    parameters = new object[] { connectionURI, "12.2.1.0", username, password, 0 };
                    ret = factoryType.InvokeMember("CreateConnection", BindingFlags.InvokeMethod, null, factoryType, parameters);
                }
                else
                {
                    throw ex;
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps the completion name to details.Status, with StatusDesc taken from
        /// BackupEnumType.GetDescription. It gives 0 for the success name, 1 for the four names in
        /// the second group, and 2 for the long failure list; for example,
        /// 'ECompletionType__UserStop' gives 1. A null or unlisted name leaves Status and
        /// StatusDesc as they were.
        /// </summary>
        private void SetStatus(BackupDetails details, string status)
        {
            if (status != null)
            {
                switch (status)
                {
                    case "ECompletionType__Succeeded":
                        {
                            details.Status = 0;
                            details.StatusDesc = BackupEnumType.GetDescription(status);
                            return;
                        }
                    case "ECompletionType__SynchronisationFailed":
                    case "ECompletionType__Locked":
                    case "ECompletionType__UserStop":
                    case "ECompletionType__Shutdown":
                        {
                            details.Status = 1;
                            details.StatusDesc = BackupEnumType.GetDescription(status);
                            return;
                        }
                    case "ECompletionType__UNDEFINED":
                    case "ECompletionType__DSClientQuit":
                    case "ECompletionType__SelfContainedLimit":
                    case "ECompletionType__VSSStartSnapshot":
                    case "ECompletionType__MetadataUnavailable":
                    case "ECompletionType__ConnectSetSource":
                    case "ECompletionType__SysAdminDisabled":
                    case "ECompletionType__NoInitialBuffer":
                    case "ECompletionType__Yield":
                    case "ECompletionType__NoSpace":
                    case "ECompletionType__NoCatalog":
                    case "ECompletionType__NoCatalogRoot":
                    case "ECompletionType__OracleNotOpen":
                    case "ECompletionType__OracleNotMounted":
                    case "ECompletionType__SystemRequestStop":
                    case "ECompletionType__NoLocalPath":
                    case "ECompletionType__NoDBSpace":
                    case "ECompletionType__UnexpectedStop":
                    case "ECompletionType__FatalError":
                    case "ECompletionType__CustomerQuotaReached":
                    case "ECompletionType__ClientQuotaReached":
                    case "ECompletionType__UpgradeTriggered":
                    case "ECompletionType__TimeLimit":
                    case "ECompletionType__Synchronisation":
                    case "ECompletionType__ShareUnavailable":
                    case "ECompletionType__StorageLimit":
                    case "ECompletionType__NoResource":
                    case "ECompletionType__PrePostFailure":
                    case "ECompletionType__Exception":
                    case "ECompletionType__TooManyErrors":
                    case "ECompletionType__Disconnected":
                    case "ECompletionType__NoConnection":
                        {
                            details.Status = 2;
                            details.StatusDesc = BackupEnumType.GetDescription(status);
                            break;
                        }
                }
            }
        }
    }
}
