/*
 * Collects performance data for virtual machines from a server reached through ClientSession and
 * the VimApi service. CollectPerformance connects, lists every VirtualMachine reference, and
 * passes them to GetDecendentMoRefDataStore, which builds one ExportEntry per reference with its
 * name, host and the cpu, mem or virtualDisk counters the options ask for.
 * RetentionForMetricSeries then marks entries Excluded against the option thresholds.
 * CollectPerformance stores the service and serviceContent fields, and GetObjectProperties and
 * getCounters both read them, so those helpers only work during or after a connected run. A cancel
 * flag is polled between steps and before each reference, so a run can stop early.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.DirectoryServices;
using VimApi;
using NetWrixLib;
using System.Diagnostics;

public sealed class ExportJob
{
    public bool IsEnabled = true;
    public bool IsReady = false;
    public int ErrorCount = 0;
    public string ErrorLog = string.Empty;
    /// <summary>
    /// GetDecendentMoRefDataStore appends one entry for each reference it handles without error,
    /// and RetentionForMetricSeries later flags entries in this list.
    /// </summary>
    public List<ExportEntry> Entities = new List<ExportEntry>();
    public string Filter = string.Empty;
    public int TimeoutSeconds = 1200;
    private VimService service;
    private ServiceContent serviceContent;

    /// <summary>
    /// Set from outside through SetCancelRequested and polled by CollectPerformance, the
    /// per-reference loop and CheckTrialLimit.
    /// </summary>
    private bool cancelRequested = false;

    public ProgressBarF ProgressBar = null;
    private string trialMessage = "Running in trial version, max 100 servers";

    /// <summary>
    /// Static, so one value is shared by every ExportJob; CheckTrialLimit sets it when the
    /// instance's cancel flag is set.
    /// </summary>
    public static bool StopRequested = false;

    public bool IsCancelRequested()
    {
        return cancelRequested;
    }

    public void SetCancelRequested(bool value)
    {
        cancelRequested = value;
    }

    /// <summary>
    /// Returns true unless an exception reaches the catch block, and returns false early on cancel.
    /// The results argument is not read here; output goes to Entities, and errors go to ErrorLog.
    /// </summary>
    public bool CollectPerformance(ScanOptions options, ArrayList results)
    {
        // Cleared on each call, so ErrorLog holds only this run's messages, each followed by CRLF.
        ErrorLog = string.Empty;
        Exception exception = null;
        bool connected = false;
        string[] exArgs = new String[3];
        exArgs[0] = options.environmentName + "\\datasets.exml";
        exArgs[1] = string.Empty;
        exArgs[2] = string.Empty;
        // exArgs[0] supplies the {0} exml slot with the environment's datasets.exml path, and the
        // other two entries are empty strings.
        ClientSession objManager = new ClientSession("?host={1}&username={2}&password={3}&port=443&exml={0}", exArgs);
        Trace.TraceInformation("Starting FindObjectsForPerformace");

        try
        {
            if (ProgressBar != null)
                ProgressBar.ShowProgress("Connecting to VMServer " + options.environmentName + "... status");

            objManager.Connect();

            Trace.TraceInformation("In Core Connected ");

            if (IsCancelRequested())
                return false;

            // Set only after Connect has succeeded and the cancel check has passed, so a failed
            // Connect is never followed by Disconnect.
            connected = true;
            // These two fields must be set before GetDecendentMoRefDataStore runs, because
            // GetObjectProperties and getCounters call through them.
            service = objManager.clientInfo.Connection.Service;
            this.serviceContent = objManager.clientInfo.Connection.ServiceContent;

            Trace.TraceInformation("In Core Connect %%%% Starting FindObjectsForPerformace");

            ArrayList decendentMoRefs = objManager.clientInfo.SvcUtil.GetDecendentMoRefs(null, "VirtualMachine");

            // One step above the reference count; each successfully processed reference adds one
            // step through ShowProgressAdd.
            if (ProgressBar != null)
                ProgressBar.max = decendentMoRefs.Count + 1;

            if (IsCancelRequested())
                return false;

            Trace.TraceInformation("In Core SD done");

            GetDecendentMoRefDataStore(options, decendentMoRefs);

            if (ProgressBar != null)
                ProgressBar.ShowProgress("Disconnecting ...");

            objManager.Disconnect();
            Trace.TraceInformation("In Core Disconnecting");

            // Runs after the collection step, so it sees every counter and series that getCounters
            // added.
            RetentionForMetricSeries(options);
        }
        catch (Exception ex)
        {
            ErrorLog += ex.Message + "\r\n";
            exception = ex;
        }

        if (connected)
        {
            objManager.Disconnect();
        }
        return exception == null;
    }

    /// <summary>
    /// Runs over every entry in Entities, including entries from earlier calls, because the list is
    /// not cleared here. Excluded is only ever set to true in this method, so the order of the checks
    /// does not change the result.
    /// </summary>
    private void RetentionForMetricSeries(ScanOptions options)
    {
        // An entry that received no counters is excluded whatever the flag checks below do.
        foreach (ExportEntry item in Entities)
        {
            if (item.Counters.Count == 0)
            {
                item.Excluded = true;
            }

            // Called on every entry before GetKind(), GetCpuUsage(), MemoryUsage and DiskUsage are read.
            item.ComputeAverages();

            if (options.isVerbose)
            {
                // errorCount picks one rule. With 0, any GetKind() other than "Virtual Machine" sets Excluded
                // whatever GetCpuUsage() is.
                if (options.errorCount == 0 && (item.GetKind() != "Virtual Machine" || item.GetKind() == "Virtual Machine" && item.GetCpuUsage() < (decimal)options.warningThreshold))
                {
                    item.Excluded = true;
                }

                // With errorCount 1, any kind other than "Physical Disk" is excluded, and a
                // "Physical Disk" entry is excluded when its CPU usage is below the threshold.
                if (options.errorCount == 1 && (item.GetKind() != "Physical Disk" || item.GetKind() == "Physical Disk" && item.GetCpuUsage() < (decimal)options.warningThreshold))
                {
                    item.Excluded = true;
                }

                // With errorCount 2, the kind does not matter and only CPU usage below the
                // threshold excludes. Other errorCount values apply no CPU rule.
                if (options.errorCount == 2 && item.GetCpuUsage() < (decimal)options.warningThreshold)
                {
                    item.Excluded = true;
                }
            }
            if (options.isLocked)
            {
                // Only a strictly greater value sets Excluded; a value equal to the mark leaves it
                // unchanged.
                if (item.MemoryUsage > options.lowWaterMark)
                {
                    item.Excluded = true;
                }
            }
            if (options.isCompleted)
            {
                // As with the memory check, a value equal to highWaterMark leaves the entry
                // included.
                if (item.DiskUsage > options.highWaterMark)
                {
                    item.Excluded = true;
                }
            }
        }
    }

    private void GetDecendentMoRefDataStore(ScanOptions options, ArrayList decendentMoRefs)
    {
        // The loop counts from 1 so the progress text reads naturally; with 3 references it shows
        // "Processing 1 of 3" through "Processing 3 of 3", reading elements 0 to 2.
        for (int i = 1; i <= decendentMoRefs.Count; i++)
        {
            if (IsCancelRequested())
                return;

            // Each element is an object array whose first item is the ManagedObjectReference.
            Object[] item = (Object[])decendentMoRefs[i - 1];

            // An exception inside this block is only traced, so that reference is skipped without
            // being added and the loop moves on.
            try
            {
                if (ProgressBar != null)
                    ProgressBar.ShowProgress("Processing " + i + " of " + decendentMoRefs.Count + " servers...status" );
                
                ManagedObjectReference mor = (ManagedObjectReference)item[0];

                ExportEntry objProcess = new ExportEntry();
                objProcess.Entity = mor;
                objProcess.EntityId = mor.Value;

                // Can pass null to ReadMachineProperties when the lookup returned nothing.
                objProcess.ReadMachineProperties(this.GetObjectProperties(mor, new String[] { "name", "runtime.powerState" }));


                Trace.TraceInformation("In Core SD MOR" + mor.Value);

                if (objProcess.Host != null)
                {
                    objProcess.ReadHostProperties(this.GetObjectProperties(objProcess.Host, new string[]{ "name"}));

                }

                // Option values are passed as day counts: warningThreshold for cpu,
                // criticalThreshold for mem, cleanupDays for virtualDisk. Categories run in this
                // order, so cpu gets first claim on a counter id.
                if (options.isVerbose)
                {
                    getCounters(options.warningThreshold, objProcess, "cpu", false);
                }

                Trace.TraceInformation("In Core SD CPU done");
                if (options.isLocked)
                {
                    // mem and virtualDisk use the extended filter, so they keep only average-rate
                    // "usage" counters, while cpu keeps every counter in its group.
                    getCounters(options.criticalThreshold, objProcess, "mem", true);
                }

                Trace.TraceInformation("In Core SD Mem done");
                if (options.isCompleted)
                {
                    getCounters(options.cleanupDays, objProcess, "virtualDisk", true);
                }

                Entities.Add(objProcess);

                if (ProgressBar != null)
                ProgressBar.ShowProgressAdd(1);
            }
            catch (Exception ex)
            {
                Trace.TraceError("In Core SD Error" + ex.ToString());
            }
        }
    }

    /// <summary>
    /// Adds counter definitions to Counters and integer series to Series for one entity, using the
    /// service fields set by CollectPerformance.
    /// </summary>
    private void getCounters(int days, ExportEntry objProcess, String category, bool extendedFilter)
    {
        // Zero days skips the category, and days = 7 queries from seven days ago up to
        // now.
        if (days == 0)
            return;

        DateTime dateTime2 = DateTime.Now;
        DateTime BeginTime = dateTime2.AddDays(-days);
        PerfQuerySpec perfQuerySpec = new PerfQuerySpec();
        perfQuerySpec.endTime = dateTime2;
        perfQuerySpec.endTimeSpecified = true;
        perfQuerySpec.startTime = BeginTime;
        perfQuerySpec.startTimeSpecified = true;
        perfQuerySpec.entity = objProcess.Entity;
        // Asks which metrics the entity has in the window, then keeps only the aggregate ones
        // whose instance is blank.
        PerfMetricId[] array = filterBycategory(this.service.QueryAvailablePerfMetric(this.serviceContent.perfManager, objProcess.Entity, BeginTime, true, dateTime2, true, 0, false), category);
        List<int> list = new List<int>();
        foreach (PerfMetricId val in array)
        {
            PerfCounterInfo[] array3 = this.service.QueryPerfCounter(this.serviceContent.perfManager, new int[1]
            {
                val.counterId
            });
            // The counter's group key must equal the category ignoring case, so a group key of
            // "CPU" matches the category "cpu".
            bool flag = category.Equals(array3[0].groupInfo.key, StringComparison.OrdinalIgnoreCase);
            // A counter id already in Counters is skipped, so the first category that accepts an id
            // keeps it.
            bool flag2 = !objProcess.Counters.ContainsKey(val.counterId);
            if (flag && flag2)
            {
                if (extendedFilter)
                {
                    if (array3[0].nameInfo.key == "usage" && array3[0].statsType == PerfStatsType.rate && array3[0].rollupType == PerfSummaryType.average)
                    {
                        list.Add(val.counterId);
                        objProcess.Counters.Add(val.counterId, array3[0]);
                    }
                }
                else
                {
                    list.Add(val.counterId);
                    objProcess.Counters.Add(val.counterId, array3[0]);
                }
            }
        }
        // Narrows the query to the metric ids accepted above, keeping the order of the
        // available-metrics array.
        perfQuerySpec.metricId = filterByPerfCounterInfo(array, list.ToArray());
        PerfEntityMetricBase[] array4 = this.service.QueryPerf(this.serviceContent.perfManager, new PerfQuerySpec[1]
        {
            perfQuerySpec
        });
        // The spec names one entity, so only the first result is read. Series that are not int
        // series, or whose id is already in Series, are skipped.
        if (array4.Length != 0)
        {
            // The single result is cast to PerfEntityMetric; a different result type would throw,
            // and the caller's catch block would skip the reference.
            PerfEntityMetric val2 = (PerfEntityMetric)array4[0];
            if (val2.value != null)
            {
                foreach (PerfMetricSeries val3 in val2.value)
                {
                    PerfMetricIntSeries extSeries = val3 as PerfMetricIntSeries;
                    if (!(extSeries == null) && !objProcess.Series.ContainsKey(val3.id.counterId))
                        objProcess.Series.Add(val3.id.counterId, extSeries);
                    else
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Drops any metric whose instance is not blank, along with any metric List.Contains finds
    /// already added, so only one entry per aggregate metric remains.
    /// </summary>
    private PerfMetricId[] filterBycategory(PerfMetricId[] metrics, string systemName)
    {
        List<PerfMetricId> list = new List<PerfMetricId>();
        foreach (PerfMetricId val in metrics)
        {
            if (!list.Contains(val) && string.IsNullOrEmpty(val.instance.Trim()))
            {
                list.Add(val);
            }
        }
        return list.ToArray();
    }

    /// <summary>
    /// Keeps each source metric whose counterId appears in counterIdArry. The ids come from
    /// distinct source metrics, so each metric is added at most once.
    /// </summary>
    private PerfMetricId[] filterByPerfCounterInfo(PerfMetricId[] sourceMetrix, int[] counterIdArry)
    {
        List<PerfMetricId> list = new List<PerfMetricId>();
        foreach (PerfMetricId val in sourceMetrix)
        {
            foreach (int num in counterIdArry)
            {
                if (val.counterId == num)
                {
                    list.Add(val);
                }
            }
        }
        return list.ToArray();
    }

    /// <summary>
    /// Returns the property set of the first ObjectContent for a single object. It returns null
    /// when mor is null, when RetrieveProperties throws, or when nothing comes back.
    /// </summary>
    private DynamicProperty[] GetObjectProperties(ManagedObjectReference mor, String[] properties)
    {
        if (mor != null)
        {
            PropertySpec[] propSet = new PropertySpec[1];
            propSet[0] = new PropertySpec();

            // A null path list requests all properties of the object's type; otherwise only the
            // named paths are retrieved.
            if (properties == null)
            {
                propSet[0].all = true;
            }
            else
            {
                propSet[0].all = false;
                propSet[0].pathSet = properties;
            }

            propSet[0].allSpecified = true;
            propSet[0].type = mor.type;

            PropertyFilterSpec filterSpec = new PropertyFilterSpec();
            filterSpec.propSet = propSet;
            filterSpec.objectSet = new ObjectSpec[1];
            filterSpec.objectSet[0] = new ObjectSpec();
            filterSpec.objectSet[0].obj = mor;
            filterSpec.objectSet[0].skip = false;

            Object[] result = null;
            try
            {
                result = this.service.RetrieveProperties(this.serviceContent.propertyCollector, new PropertyFilterSpec[] { filterSpec });
            }
            catch (Exception e)
            {
                String mmsg = "Error while retrieving " + mor.Value + "\r\n";
                mmsg += (e.Message + "\r\n");
                mmsg += (e.StackTrace + "\r\n");
            }

            if (result != null && result.Length > 0)
            {
                ObjectContent[] ExploC = (ObjectContent[])result;
                DynamicProperty[] properties2 = ((ObjectContent)ExploC[0]).propSet;
                return properties2;
            }
        }
        return null;
    }

    /// <summary>
    /// When the cancel flag is set, it raises the shared StopRequested flag and then throws an
    /// ApplicationException carrying trialMessage.
    /// </summary>
    private void CheckTrialLimit()
    {
        if (IsCancelRequested())
        {
            StopRequested = true;
        }

        if (IsCancelRequested())
        {
            throw new ApplicationException(trialMessage);
        }
    }

    /// <summary>
    /// Counts the results one by one. After each result it forces a garbage collection, waits for
    /// finalizers and calls CheckTrialLimit, so a set cancel flag ends the count with an exception.
    /// </summary>
    private int CountSearchResults(SearchResultCollection results)
    {
        int count = 0;
        foreach (SearchResult result in results)
        {
            count++;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            CheckTrialLimit();
        }
        return count;
    }
}
