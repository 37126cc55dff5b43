// Stands in for the toolkit's volume cmdlets that the storage engine runs to create and remove a volume:
// like the cmdlets in Cmdlets.cs, each one calls the controller's XML API (volume-create, volume-modify-iter,
// volume-unmount, volume-offline/-online/-restrict, volume-destroy) and writes the toolkit's result types.
using System.Management.Automation;
using DataONTAP.C.Types.Volume;
using NetApp.Manage;

namespace DataONTAP.C.PowerShell.SDK.Cmdlets
{
    /// <summary>A volume cmdlet: it writes the volume it changed, as read back from the controller.</summary>
    public abstract class NcVolCmdlet : NcCmdlet
    {
        protected void WriteVolume(string name)
        {
            foreach (VolumeAttributes volume in Iterate<VolumeAttributes>("volume-get-iter", Named(name)))
            {
                volume.Name = volume.VolumeIdAttributes?.Name;
                volume.Vserver = volume.VolumeIdAttributes?.OwningVserverName;
                WriteObject(volume);
            }
        }

        /// <summary>A volume-get-iter / volume-modify-iter query for the volume of that name.</summary>
        internal static NaElement Named(string name)
        {
            var query = new NaElement("volume-attributes");
            query.AddChildElement(Query("volume-id-attributes", "name", name));
            return query;
        }
    }

    [Cmdlet("New", "NcVol")]
    public class NewNcVol : NcVolCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }
        [Parameter(Mandatory = true)] public string Aggregate { get; set; }
        [Parameter(Mandatory = true)] public string Size { get; set; }
        [Parameter] public string JunctionPath { get; set; }
        [Parameter] public string VserverContext { get; set; }
        [Parameter] public string AntivirusOnAccessPolicy { get; set; }
        [Parameter] public string Comment { get; set; }
        [Parameter] public string ExportPolicy { get; set; }
        [Parameter] public string FlexCacheCachePolicy { get; set; }
        [Parameter] public string FlexCacheFillPolicy { get; set; }
        [Parameter] public string FlexCacheOriginVolume { get; set; }
        [Parameter] public int? GroupId { get; set; }
        [Parameter] public bool? IndexDirectoryFormat { get; set; }
        [Parameter] public bool? JunctionActive { get; set; }
        [Parameter] public decimal? MaxDirectorySize { get; set; }
        [Parameter] public bool? NvFailEnabled { get; set; }
        [Parameter] public string SecurityStyle { get; set; }
        [Parameter] public string SnapshotPolicy { get; set; }
        [Parameter] public string SpaceReserve { get; set; }
        [Parameter] public string State { get; set; }
        [Parameter] public string Type { get; set; }
        [Parameter] public string UnixPermissions { get; set; }
        [Parameter] public int? UserId { get; set; }
        [Parameter] public bool? VserverRoot { get; set; }
        [Parameter] public string QosPolicyGroup { get; set; }

        protected override void ProcessRecord()
        {
            Call("volume-create", "volume", Name, "containing-aggr-name", Aggregate, "size", Size, "junction-path", JunctionPath,
                "antivirus-on-access-policy", AntivirusOnAccessPolicy, "volume-comment", Comment, "export-policy", ExportPolicy,
                "flexcache-cache-policy", FlexCacheCachePolicy, "flexcache-fill-policy", FlexCacheFillPolicy,
                "flexcache-origin-volume", FlexCacheOriginVolume, "group-id", GroupId, "index-directory-format", IndexDirectoryFormat,
                "junction-active", JunctionActive, "max-dir-size", MaxDirectorySize, "is-nvfail-enabled", NvFailEnabled,
                "volume-security-style", SecurityStyle, "snapshot-policy", SnapshotPolicy, "space-reserve", SpaceReserve,
                "volume-state", State, "volume-type", Type, "unix-permissions", UnixPermissions, "user-id", UserId,
                "vserver-root", VserverRoot, "qos-policy-group-name", QosPolicyGroup);
            WriteVolume(Name);
        }
    }

    [Cmdlet("Update", "NcVol")]
    public class UpdateNcVol : NcCmdlet
    {
        [Parameter(Mandatory = true)] public VolumeAttributes Query { get; set; }
        [Parameter(Mandatory = true)] public VolumeAttributes Attributes { get; set; }
        [Parameter] public bool? VserverRoot { get; set; }

        protected override void ProcessRecord()
        {
            var request = new NaElement("volume-modify-iter");
            var query = new NaElement("query");
            query.AddChildElement(NcVolCmdlet.Named(Query.Name));
            var attributes = new NaElement("attributes");
            attributes.AddChildElement(NcData.ToElement("volume-attributes", Attributes));
            request.AddChildElement(query);
            request.AddChildElement(attributes);
            NaElement reply = Call(request);
            foreach (NaElement failure in reply.GetChildByName("failure-list")?.GetChildren() ?? new System.Collections.Generic.List<NaElement>())
                throw new NaException("volume-modify-iter", failure.GetChildContent("error-message"), null);
            WriteObject(reply.GetChildContent("num-succeeded"));
        }
    }

    [Cmdlet("Dismount", "NcVol")]
    public class DismountNcVol : NcVolCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }
        [Parameter] public bool Force { get; set; }
        [Parameter] public string VserverContext { get; set; }

        protected override void ProcessRecord()
        {
            Call("volume-unmount", "volume-name", Name, "force", Force);
            WriteVolume(Name);
        }
    }

    [Cmdlet("Set", "NcVol")]
    public class SetNcVol : NcVolCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }
        [Parameter] public bool Offline { get; set; }
        [Parameter] public bool Online { get; set; }
        [Parameter] public bool Restricted { get; set; }
        [Parameter] public string VserverContext { get; set; }

        protected override void ProcessRecord()
        {
            Call(Offline ? "volume-offline" : Online ? "volume-online" : "volume-restrict", "name", Name);
            WriteVolume(Name);
        }
    }

    [Cmdlet("Remove", "NcVol")]
    public class RemoveNcVol : NcCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }
        [Parameter] public string VserverContext { get; set; }
        [Parameter] public bool Confirm { get; set; }

        protected override void ProcessRecord() => Call("volume-destroy", "name", Name);
    }
}
