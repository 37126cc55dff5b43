// Replacement for the update server's admin API (Microsoft.UpdateServices.Administration, not
// served): only the members 107_WsusReporter calls. GetUpdateServer reads the server's state over
// HTTP(S) (GET /updateserver/state on name:port, an XML list of computers and updates with their
// approval and per-computer install states, as stubs/UpdateServer serves it) and works out the
// status counters, computer lists and per-update summaries from it.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.UpdateServices.Administration
{
    [Flags]
    public enum UpdateSources
    {
        All = -1,
    }

    [Flags]
    public enum ApprovedStates
    {
        NotApproved = 1,
        LatestRevisionApproved = 2,
        HasStaleUpdateApprovals = 4,
        Declined = 8,
        Any = 15,
    }

    public class ComputerTargetScope
    {
        public bool IncludeSubgroups { get; set; }
    }

    public class UpdateScope
    {
        public ApprovedStates ApprovedStates { get; set; } = ApprovedStates.Any;
    }

    public interface IComputerTarget
    {
        DateTime LastSyncTime { get; }
    }

    public interface IUpdateSummary
    {
        int NotInstalledCount { get; }
    }

    public class ComputerTargetCollection : Collection<IComputerTarget>
    {
    }

    public class UpdateSummaryCollection : Collection<IUpdateSummary>
    {
    }

    public class UpdateServerStatus
    {
        public int UpdateCount { get; internal set; }
        public int ApprovedUpdateCount { get; internal set; }
        public int NotApprovedUpdateCount { get; internal set; }
        public int DeclinedUpdateCount { get; internal set; }
        public int ExpiredUpdateCount { get; internal set; }
        public int CriticalOrSecurityUpdatesNotApprovedForInstallCount { get; internal set; }
        public int UpdatesNeedingFilesCount { get; internal set; }
        public int UpdatesWithServerErrorsCount { get; internal set; }
        public int UpdatesWithStaleUpdateApprovalsCount { get; internal set; }
        public int UpdatesNeededByComputersCount { get; internal set; }
        public int UpdatesWithClientErrorsCount { get; internal set; }
        public int UpdatesUpToDateCount { get; internal set; }
        public int ComputerTargetCount { get; internal set; }
        public int ComputerTargetsNeedingUpdatesCount { get; internal set; }
        public int ComputerTargetsWithUpdateErrorsCount { get; internal set; }
        public int ComputersUpToDateCount { get; internal set; }
    }

    public interface IUpdateServer
    {
        UpdateServerStatus GetStatus(UpdateSources updateSources);
        ComputerTargetCollection GetComputerTargets(ComputerTargetScope searchScope);
        UpdateSummaryCollection GetSummariesPerUpdate(UpdateScope updatesToInclude, ComputerTargetScope computersToInclude);
    }

    public static class AdminProxy
    {
        public static IUpdateServer GetUpdateServer(string serverName, bool useSecureConnection, int portNumber)
        {
            return new UpdateServer(new Uri(string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/updateserver/state", useSecureConnection ? "https" : "http", serverName, portNumber)));
        }
    }

    internal sealed class UpdateServer : IUpdateServer
    {
        private readonly Uri stateAddress;

        internal UpdateServer(Uri stateAddress)
        {
            this.stateAddress = stateAddress;
        }

        private XElement ReadState()
        {
            using (var client = new WebClient())
            {
                return XElement.Parse(client.DownloadString(stateAddress));
            }
        }

        private static bool IsDeclined(XElement update)
        {
            return (string)update.Attribute("approval") == "declined";
        }

        private static bool HasInstall(XElement update, string state)
        {
            return !IsDeclined(update) && update.Elements("install").Any(i => (string)i.Attribute("state") == state);
        }

        public UpdateServerStatus GetStatus(UpdateSources updateSources)
        {
            XElement state = ReadState();
            var updates = state.Elements("update").ToList();
            var computers = state.Elements("computer").Select(c => (string)c.Attribute("name")).ToList();
            var active = updates.Where(u => !IsDeclined(u)).ToList();
            Func<string, string, bool> computerHas = (name, installState) => active.Any(u => u.Elements("install").Any(i => (string)i.Attribute("computer") == name && (string)i.Attribute("state") == installState));
            return new UpdateServerStatus
            {
                UpdateCount = updates.Count,
                ApprovedUpdateCount = updates.Count(u => (string)u.Attribute("approval") == "approved"),
                NotApprovedUpdateCount = updates.Count(u => (string)u.Attribute("approval") == "notapproved"),
                DeclinedUpdateCount = updates.Count(IsDeclined),
                ExpiredUpdateCount = updates.Count(u => (bool?)u.Attribute("expired") == true),
                CriticalOrSecurityUpdatesNotApprovedForInstallCount = updates.Count(u => (bool?)u.Attribute("critical") == true && (string)u.Attribute("approval") == "notapproved"),
                UpdatesNeedingFilesCount = active.Count(u => (bool?)u.Attribute("needsfiles") == true),
                UpdatesWithServerErrorsCount = active.Count(u => (bool?)u.Attribute("servererror") == true),
                UpdatesWithStaleUpdateApprovalsCount = active.Count(u => (bool?)u.Attribute("staleapproval") == true),
                UpdatesNeededByComputersCount = active.Count(u => HasInstall(u, "needed") || HasInstall(u, "failed")),
                UpdatesWithClientErrorsCount = active.Count(u => HasInstall(u, "failed")),
                UpdatesUpToDateCount = active.Count(u => !HasInstall(u, "needed") && !HasInstall(u, "failed")),
                ComputerTargetCount = computers.Count,
                ComputerTargetsNeedingUpdatesCount = computers.Count(c => computerHas(c, "needed") || computerHas(c, "failed")),
                ComputerTargetsWithUpdateErrorsCount = computers.Count(c => computerHas(c, "failed")),
                ComputersUpToDateCount = computers.Count(c => !computerHas(c, "needed") && !computerHas(c, "failed")),
            };
        }

        public ComputerTargetCollection GetComputerTargets(ComputerTargetScope searchScope)
        {
            var result = new ComputerTargetCollection();
            foreach (XElement computer in ReadState().Elements("computer"))
            {
                result.Add(new ComputerTarget((DateTime)computer.Attribute("lastsync")));
            }
            return result;
        }

        public UpdateSummaryCollection GetSummariesPerUpdate(UpdateScope updatesToInclude, ComputerTargetScope computersToInclude)
        {
            var result = new UpdateSummaryCollection();
            foreach (XElement update in ReadState().Elements("update"))
            {
                ApprovedStates approval;
                switch ((string)update.Attribute("approval"))
                {
                    case "approved": approval = (bool?)update.Attribute("staleapproval") == true ? ApprovedStates.HasStaleUpdateApprovals : ApprovedStates.LatestRevisionApproved; break;
                    case "declined": approval = ApprovedStates.Declined; break;
                    default: approval = ApprovedStates.NotApproved; break;
                }
                if ((updatesToInclude.ApprovedStates & approval) != 0)
                {
                    int notInstalled = update.Elements("install").Count(i => (string)i.Attribute("state") == "needed");
                    result.Add(new UpdateSummary(notInstalled));
                }
            }
            return result;
        }
    }

    internal sealed class ComputerTarget : IComputerTarget
    {
        internal ComputerTarget(DateTime lastSync)
        {
            LastSyncTime = lastSync;
        }

        public DateTime LastSyncTime { get; }
    }

    internal sealed class UpdateSummary : IUpdateSummary
    {
        internal UpdateSummary(int notInstalledCount)
        {
            NotInstalledCount = notInstalledCount;
        }

        public int NotInstalledCount { get; }
    }
}
