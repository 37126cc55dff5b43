using System.Collections;
using System.Diagnostics;
using NetWrixLib;

internal sealed class PageLoader
{
    protected ScanOptions store = null;

    public string NamePart = string.Empty;
    public string TitlePart = string.Empty;
    public string FolderPart = string.Empty;
    public string ExtensionPart = string.Empty;
    public bool IsLoaded = false;

    public Hashtable Values = new Hashtable();

    public PageLoader()
    {
        store = new ScanOptions();
    }

    /// <summary>
    /// A failed job returns early, so the closing log entry and trace are written only after a
    /// successful export or invalid arguments.
    /// </summary>
    public void Execute(string[] args)
    {
        CEventLog.GetInstance().LogEvent(StringResolver.ResolveString(1312780104), AppResources.JobStarted());
        PageWriter writer = new PageWriter();

        // Invalid arguments still produce an error page through SendText before logging.
        if (ValidateArguments(args))
        {
            ExportJob job = new ExportJob();
            System.Collections.ArrayList results = new System.Collections.ArrayList();
            System.Diagnostics.Trace.TraceInformation(AppResources.JobStarted());

            // On success SendSorted receives job.Entities; on failure SendText receives the message in
            // job.ErrorLog, which also goes to the event log and trace.
            if (job.CollectPerformance(store, results))
            {
                Trace.TraceInformation(StringResolver.ResolveString(1312780099));
                writer.SendSorted(store, job.Entities);
            }
            else
            {
                writer.SendText(store, job.ErrorLog);
                CEventLog.GetInstance().LogEvent(StringResolver.ResolveString(1312780113), string.Format(AppResources.ExportFailedFormat(), job.ErrorLog));
                Trace.TraceError(StringResolver.ResolveString(1312780205) + job.ErrorLog);
                return;
            }
        }
        else
        {
            writer.SendText(store, AppResources.InvalidArgumentsReport());
            CEventLog.GetInstance().LogEvent(StringResolver.ResolveString(1312780113), AppResources.InvalidArguments());
            Trace.TraceError(AppResources.InvalidArguments());
        }
        CEventLog.GetInstance().LogEvent(StringResolver.ResolveString(1312780104), AppResources.JobFinished());
        Trace.TraceInformation(AppResources.JobFinished());
    }

    protected bool ValidateArguments(string[] args)
    {
        // ArgumentChecker.ApplyArguments receives store together with args, and Execute passes that same store
        // to job.CollectPerformance and the writer.
        return ArgumentChecker.ApplyArguments(args, store);
    }
}
