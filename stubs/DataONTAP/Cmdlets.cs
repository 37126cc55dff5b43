// Stands in for the cmdlets of the storage controller's PowerShell toolkit (module DataONTAP) that the storage engine
// runs: each one calls the controller's XML API through NetApp.Manage and writes the toolkit's result types, filled
// from the reply by name (element volume-id-attributes -> property VolumeIdAttributes). The controller is the one
// named by -Controller, else the one Connect-NcController last connected ($CurrentNcController).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using DataONTAP.C.Types.Cifs;
using DataONTAP.C.Types.Ems;
using DataONTAP.C.Types.Feature;
using DataONTAP.C.Types.Snapmirror;
using DataONTAP.C.Types.Snapshot;
using DataONTAP.C.Types.Volume;
using DataONTAP.C.Types.Vserver;
using DataONTAP.C.PowerShell.SDK;
using NetApp.Manage;

namespace DataONTAP.C.PowerShell.SDK.Cmdlets
{
    /// <summary>A call the controller answered with status "failed".</summary>
    public class NaException : Exception
    {
        public NaException(string api, string reason, Exception inner) : base(api + " failed: " + reason, inner) { }
    }

    public abstract class NcCmdlet : PSCmdlet
    {
        internal const string CurrentController = "CurrentNcController";

        [Parameter]
        public NcController Controller { get; set; }

        protected NcController Target => Controller ?? SessionState?.PSVariable.GetValue(CurrentController) as NcController
            ?? throw new InvalidOperationException("Value cannot be null: no controller is connected (Connect-NcController).");

        protected NaElement Call(NaElement api)
        {
            try { return Target.Server.InvokeElem(api); }
            catch (NaApiFailedException e) { throw new NaException(api.GetName(), e.Message, e); }
        }

        protected NaElement Call(string api, params object[] nameValues)
        {
            var request = new NaElement(api);
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                if (nameValues[i + 1] != null) request.AddChildElement(NcData.ToElement((string)nameValues[i], nameValues[i + 1]));
            return Call(request);
        }

        /// <summary>Every record of a *-get-iter call, page by page; query holds the record's shape.</summary>
        protected IEnumerable<T> Iterate<T>(string api, NaElement query) where T : new()
        {
            string tag = null;
            do
            {
                var request = new NaElement(api);
                if (query != null) { var q = new NaElement("query"); q.AddChildElement(query); request.AddChildElement(q); }
                if (tag != null) request.AddNewChild("tag", tag);
                NaElement reply = Call(request);
                foreach (NaElement record in reply.GetChildByName("attributes-list")?.GetChildren() ?? new List<NaElement>())
                    yield return Fill(NcData.Read<T>(record));
                tag = reply.GetChildContent("next-tag");
            } while (tag != null);
        }

        /// <summary>Sets the result's NcController to the controller that answered.</summary>
        protected T Fill<T>(T item)
        {
            typeof(T).GetProperty("NcController")?.SetValue(item, Target, null);
            return item;
        }

        protected static NaElement Query(string tag, params object[] nameValues)
        {
            var q = new NaElement(tag);
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                if (nameValues[i + 1] != null) q.AddChildElement(NcData.ToElement((string)nameValues[i], nameValues[i + 1]));
            return q;
        }

        /// <summary>Several names as one query value: a|b.</summary>
        protected static string Any(string[] values) => values == null || values.Length == 0 ? null : string.Join("|", values);
    }

    /// <summary>Turns API elements into result objects and back, by name.</summary>
    public static class NcData
    {
        public static string ElementName(string property) => Regex.Replace(property, "(?<=[a-z0-9])([A-Z])", "-$1").ToLowerInvariant();

        static PropertyInfo Property(Type type, string element) =>
            type.GetProperties().FirstOrDefault(p => string.Equals(p.Name, element.Replace("-", ""), StringComparison.OrdinalIgnoreCase));

        public static T Read<T>(NaElement element) where T : new() => (T)Read(typeof(T), element);

        static object Read(Type type, NaElement element)
        {
            if (!type.IsClass || type == typeof(string)) return Value(type, element.GetContent());
            object item = Activator.CreateInstance(type);
            foreach (NaElement child in element.GetChildren())
            {
                PropertyInfo property = Property(type, child.GetName());
                if (property == null || !property.CanWrite) continue;
                Type target = property.PropertyType;
                object value;
                if (target.IsArray)
                {
                    var items = child.GetChildren().Select(c => Read(target.GetElementType(), c)).ToArray();
                    Array array = Array.CreateInstance(target.GetElementType(), items.Length);
                    Array.Copy(items, array, items.Length);
                    value = array;
                }
                else value = target.IsClass && target != typeof(string) ? Read(target, child) : Value(target, child.GetContent());
                property.SetValue(item, value, null);
            }
            return item;
        }

        static object Value(Type type, string text)
        {
            if (text == null) return null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(string)) return text;
            if (target == typeof(bool)) return text == "true";
            if (target == typeof(DateTime)) return DateTimeOffset.FromUnixTimeSeconds(long.Parse(text)).LocalDateTime;
            return Convert.ChangeType(text, target, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>An element NAME holding the value: text, a list of &lt;string&gt; items, or an object's set properties.</summary>
        public static NaElement ToElement(string name, object value)
        {
            var element = new NaElement(name);
            if (value is string || value.GetType().IsValueType)
                element.SetContent(value is bool b ? (b ? "true" : "false") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            else if (value is IEnumerable items)
                foreach (object item in items) element.AddChildElement(item is string || item.GetType().IsValueType ? ToElement("string", item) : ToElement(ElementName(item.GetType().Name), item));
            else
                foreach (PropertyInfo p in value.GetType().GetProperties().Where(p => p.Name != "NcController" && !p.Name.EndsWith("Specified")))
                {
                    object v = p.GetValue(value, null);
                    if (v != null && !(v is DateTime)) element.AddChildElement(ToElement(ElementName(p.Name), v));
                }
            return element;
        }
    }

    [Cmdlet("Connect", "NcController")]
    public class ConnectNcController : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }
        [Parameter] public int? Port { get; set; }
        [Parameter] public int? Timeout { get; set; }
        [Parameter] public PSCredential Credential { get; set; }
        [Parameter] public SwitchParameter HTTP { get; set; }
        [Parameter] public SwitchParameter HTTPS { get; set; }
        [Parameter] public string Vserver { get; set; }

        protected override void ProcessRecord()
        {
            var server = new NaServer(Name, 1, 0) { TransportType = HTTP ? NaServer.TRANSPORT_TYPE.HTTP : NaServer.TRANSPORT_TYPE.HTTPS };
            if (Port.HasValue) server.Port = Port.Value;
            if (Timeout.HasValue) server.TimeOut = Math.Max(1, Timeout.Value / 1000);
            if (Credential != null) server.SetAdminUser(Credential.UserName, new NetworkCredential("", Credential.Password).Password);
            Controller = new NcController { Name = Name, Vserver = Vserver, Server = server };
            NaElement version = Call("system-get-version");
            NaElement ontapi = Call("system-get-ontapi-version");
            Controller.Version = version.GetChildContent("version");
            Controller.Mode = version.GetChildContent("is-clustered") == "true" ? "C" : "7";
            Controller.OntapiMajorVersion = int.Parse(ontapi.GetChildContent("major-version"));
            Controller.OntapiMinorVersion = int.Parse(ontapi.GetChildContent("minor-version"));
            SessionState.PSVariable.Set(CurrentController, Controller);
            WriteObject(Controller);
        }
    }

    [Cmdlet("Get", "NcVol")]
    public class GetNcVol : NcCmdlet
    {
        [Parameter] public string[] Name { get; set; }
        [Parameter] public VolumeAttributes Query { get; set; }

        protected override void ProcessRecord()
        {
            NaElement query = Query != null ? NcData.ToElement("volume-attributes", Query)
                : Name != null ? Query_("volume-attributes", "volume-id-attributes", Query_("volume-id-attributes", "name", Any(Name))) : null;
            foreach (VolumeAttributes volume in Iterate<VolumeAttributes>("volume-get-iter", query))
            {
                volume.Name = volume.VolumeIdAttributes?.Name;
                volume.Vserver = volume.VolumeIdAttributes?.OwningVserverName;
                WriteObject(volume);
            }
        }

        static NaElement Query_(string tag, string name, object value) => Query(tag, name, value);
    }

    [Cmdlet("Get", "NcSnapshot")]
    public class GetNcSnapshot : NcCmdlet
    {
        [Parameter] public string[] Volume { get; set; }
        [Parameter] public string SnapName { get; set; }
        [Parameter] public SnapshotInfo Query { get; set; }

        protected override void ProcessRecord()
        {
            NaElement query = Query != null ? NcData.ToElement("snapshot-info", Query) : Query("snapshot-info", "volume", Any(Volume), "name", SnapName);
            foreach (SnapshotInfo snapshot in Iterate<SnapshotInfo>("snapshot-get-iter", query)) WriteObject(snapshot);
        }
    }

    [Cmdlet("New", "NcSnapshotMulti")]
    public class NewNcSnapshotMulti : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string[] Volumes { get; set; }
        [Parameter(Mandatory = true)] public string SnapName { get; set; }
        [Parameter] public bool? NoCleanup { get; set; }

        protected override void ProcessRecord()
        {
            var request = new NaElement("snapshot-multicreate");
            request.AddChildElement(NcData.ToElement("volume-names", Volumes));
            request.AddNewChild("snapshot", SnapName);
            if (NoCleanup.HasValue) request.AddNewChild("cleanup", NoCleanup.Value ? "false" : "true");
            WriteObject(NcData.Read<SnapshotMultiResult>(Call(request)));
        }
    }

    [Cmdlet("Remove", "NcSnapshot")]
    public class RemoveNcSnapshot : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Volume { get; set; }
        [Parameter(Mandatory = true)] public string Snapshot { get; set; }
        [Parameter] public bool Confirm { get; set; }

        protected override void ProcessRecord() => Call("snapshot-delete", "volume", Volume, "snapshot", Snapshot);
    }

    [Cmdlet("Rename", "NcSnapshot")]
    public class RenameNcSnapshot : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Volume { get; set; }
        [Parameter(Mandatory = true)] public string Snapshot { get; set; }
        [Parameter(Mandatory = true)] public string NewName { get; set; }
        [Parameter] public bool Confirm { get; set; }

        protected override void ProcessRecord()
        {
            Call("snapshot-rename", "volume", Volume, "current-name", Snapshot, "new-name", NewName);
            foreach (SnapshotInfo snapshot in Iterate<SnapshotInfo>("snapshot-get-iter", Query("snapshot-info", "volume", Volume, "name", NewName)))
                WriteObject(snapshot);
        }
    }

    [Cmdlet("Restore", "NcSnapshotVolume")]
    public class RestoreNcSnapshotVolume : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Volume { get; set; }
        [Parameter(Mandatory = true)] public string SnapName { get; set; }

        protected override void ProcessRecord() => Call("snapshot-restore-volume", "volume", Volume, "snapshot", SnapName);
    }

    [Cmdlet("Get", "NcVolClone")]
    public class GetNcVolClone : NcCmdlet
    {
        [Parameter] public string Name { get; set; }

        protected override void ProcessRecord()
        {
            string name = Name?.StartsWith("/vol/") == true ? Name.Substring(5) : Name;
            foreach (VolumeCloneInfo clone in Iterate<VolumeCloneInfo>("volume-clone-get-iter", Query("volume-clone-info", "volume", name)))
                WriteObject(clone);
        }
    }

    [Cmdlet("Get", "NcVolCloneSplitEstimate")]
    public class GetNcVolCloneSplitEstimate : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }

        protected override void ProcessRecord() =>
            WriteObject(NcData.Read<CloneSplitEstimateInfo>(Call("volume-clone-split-estimate", "volume", Name).GetChildByName("clone-split-estimate").GetChildren()[0]));
    }

    [Cmdlet("Start", "NcVolCloneSplit")]
    public class StartNcVolCloneSplit : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }

        protected override void ProcessRecord() => WriteObject(NcData.Read<JobStartResult>(Call("volume-clone-split-start", "volume", Name)));
    }

    [Cmdlet("Get", "NcVolCloneSplit")]
    public class GetNcVolCloneSplit : NcCmdlet
    {
        [Parameter] public string Name { get; set; }

        protected override void ProcessRecord()
        {
            foreach (NaElement detail in Call("volume-clone-split-status", "volume", Name).GetChildByName("clone-split-details")?.GetChildren() ?? new List<NaElement>())
                WriteObject(NcData.Read<CloneSplitDetailInfo>(detail));
        }
    }

    [Cmdlet("Stop", "NcVolCloneSplit")]
    public class StopNcVolCloneSplit : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }

        protected override void ProcessRecord() => WriteObject(NcData.Read<VolumeCloneSplitStopResult>(Call("volume-clone-split-stop", "volume", Name)));
    }

    [Cmdlet("Get", "NcVserver")]
    public class GetNcVserver : NcCmdlet
    {
        [Parameter] public string[] Name { get; set; }

        protected override void ProcessRecord()
        {
            foreach (VserverInfo vserver in Iterate<VserverInfo>("vserver-get-iter", Query("vserver-info", "vserver-name", Any(Name)))) WriteObject(vserver);
        }
    }

    [Cmdlet("Get", "NcCifsServer")]
    public class GetNcCifsServer : NcCmdlet
    {
        protected override void ProcessRecord()
        {
            foreach (CifsServerInfo server in Iterate<CifsServerInfo>("cifs-server-get-iter", null)) WriteObject(server);
        }
    }

    [Cmdlet("Get", "NcCifsShare")]
    public class GetNcCifsShare : NcCmdlet
    {
        [Parameter] public string[] Name { get; set; }

        protected override void ProcessRecord()
        {
            foreach (CifsShare share in Iterate<CifsShare>("cifs-share-get-iter", Query("cifs-share", "share-name", Any(Name)))) WriteObject(share);
        }
    }

    [Cmdlet("Add", "NcCifsShare")]
    public class AddNcCifsShare : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }
        [Parameter(Mandatory = true)] public string Path { get; set; }
        [Parameter] public string Comment { get; set; }
        [Parameter] public long? AttributeCacheTtl { get; set; }
        [Parameter] public string DirUmask { get; set; }
        [Parameter] public string FileUmask { get; set; }
        [Parameter] public string[] ShareProperties { get; set; }
        [Parameter] public string[] SymlinkProperties { get; set; }

        protected override void ProcessRecord()
        {
            Call("cifs-share-create", "share-name", Name, "path", Path, "comment", Comment, "attribute-cache-ttl", AttributeCacheTtl,
                "dir-umask", DirUmask, "file-umask", FileUmask, "share-properties", ShareProperties, "symlink-properties", SymlinkProperties);
            foreach (CifsShare share in Iterate<CifsShare>("cifs-share-get-iter", Query("cifs-share", "share-name", Name))) WriteObject(share);
        }
    }

    [Cmdlet("Remove", "NcCifsShare")]
    public class RemoveNcCifsShare : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }
        [Parameter] public bool Confirm { get; set; }

        protected override void ProcessRecord() => Call("cifs-share-delete", "share-name", Name);
    }

    [Cmdlet("Get", "NcCifsShareAcl")]
    public class GetNcCifsShareAcl : NcCmdlet
    {
        [Parameter] public string Share { get; set; }

        protected override void ProcessRecord()
        {
            foreach (CifsShareAcl acl in Iterate<CifsShareAcl>("cifs-share-access-control-get-iter", Query("cifs-share-access-control", "share", Share))) WriteObject(acl);
        }
    }

    [Cmdlet("Add", "NcCifsShareAcl")]
    public class AddNcCifsShareAcl : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Share { get; set; }
        [Parameter(Mandatory = true)] public string UserOrGroup { get; set; }
        [Parameter(Mandatory = true)] public string Permission { get; set; }
        [Parameter] public string UserGroupType { get; set; }

        protected virtual string Api => "cifs-share-access-control-create";

        protected override void ProcessRecord() =>
            Call(Api, "share", Share, "user-or-group", UserOrGroup, "permission", Permission, "user-group-type", UserGroupType);
    }

    [Cmdlet("Set", "NcCifsShareAcl")]
    public class SetNcCifsShareAcl : AddNcCifsShareAcl
    {
        protected override string Api => "cifs-share-access-control-modify";
    }

    [Cmdlet("Get", "NcFeatureStatus")]
    public class GetNcFeatureStatus : NcCmdlet
    {
        protected override void ProcessRecord()
        {
            foreach (NaElement feature in Call("feature-status-list-info").GetChildByName("managed-feature-status-info-list")?.GetChildren() ?? new List<NaElement>())
                WriteObject(NcData.Read<ManagedFeatureStatusInfo>(feature));
        }
    }

    [Cmdlet("Invoke", "NcEmsAutosupportLog")]
    public class InvokeNcEmsAutosupportLog : NcCmdlet
    {
        [Parameter] public string AppVersion { get; set; }
        [Parameter] public string Category { get; set; }
        [Parameter] public string ComputerName { get; set; }
        [Parameter] public string EventDescription { get; set; }
        [Parameter] public int? EventId { get; set; }
        [Parameter] public string EventSource { get; set; }
        [Parameter] public SwitchParameter GenerateAutosupport { get; set; }
        [Parameter] public int? LogLevel { get; set; }

        protected override void ProcessRecord() =>
            Call("ems-autosupport-log", "app-version", AppVersion, "category", Category, "computer-name", ComputerName, "event-description", EventDescription,
                "event-id", EventId, "event-source", EventSource, "auto-support", GenerateAutosupport.IsPresent, "log-level", LogLevel);
    }

    [Cmdlet("Get", "NcSnapMirror")]
    public class GetNcSnapMirror : NcCmdlet
    {
        [Parameter] public string Source { get; set; }
        [Parameter] public string Destination { get; set; }
        [Parameter] public string DestinationCluster { get; set; }

        protected override void ProcessRecord()
        {
            foreach (SnapmirrorInfo info in Iterate<SnapmirrorInfo>("snapmirror-get-iter",
                Query("snapmirror-info", "source-location", Source, "destination-location", Destination, "destination-cluster", DestinationCluster)))
                WriteObject(info);
        }
    }

    [Cmdlet("Invoke", "NcSnapMirrorUpdate")]
    public class InvokeNcSnapMirrorUpdate : NcCmdlet
    {
        [Parameter] public string Source { get; set; }
        [Parameter] public string Destination { get; set; }
        [Parameter] public string SourceCluster { get; set; }
        [Parameter] public string SourceVserver { get; set; }
        [Parameter] public string SourceVolume { get; set; }
        [Parameter] public string SourceSnapshot { get; set; }
        [Parameter] public string DestinationCluster { get; set; }
        [Parameter] public string DestinationVserver { get; set; }
        [Parameter] public string DestinationVolume { get; set; }
        [Parameter] public long? MaxTransferRate { get; set; }
        [Parameter] public SwitchParameter Passthru { get; set; }

        protected override void ProcessRecord()
        {
            string destination = Destination ?? (DestinationVserver != null ? DestinationVserver + ":" + DestinationVolume : null);
            Call("snapmirror-update", "destination-location", destination, "source-snapshot", SourceSnapshot, "max-transfer-rate", MaxTransferRate);
            if (Passthru)
                foreach (SnapmirrorInfo info in Iterate<SnapmirrorInfo>("snapmirror-get-iter", Query("snapmirror-info", "destination-location", destination)))
                    WriteObject(info);
        }
    }
}

namespace DataONTAP.C.Types.Snapmirror
{
    /// <summary>The API call snapmirror-get-volume-status as an object: set Volume, then Invoke on a controller.</summary>
    public class SnapmirrorGetVolumeStatus
    {
        public string Volume { get; set; }

        public SnapmirrorGetVolumeStatusResult Invoke(PowerShell.SDK.NcController controller)
        {
            var request = new NaElement("snapmirror-get-volume-status");
            request.AddNewChild("volume", Volume);
            try
            {
                var result = PowerShell.SDK.Cmdlets.NcData.Read<SnapmirrorGetVolumeStatusResult>(controller.Server.InvokeElem(request));
                result.APIStatus = "passed";
                result.Errno = 0;
                return result;
            }
            catch (NaApiFailedException e)
            {
                return new SnapmirrorGetVolumeStatusResult { APIStatus = "failed", FailureReason = e.Message, Errno = (int)ErrorCode.EAPIERROR };
            }
        }
    }
}
