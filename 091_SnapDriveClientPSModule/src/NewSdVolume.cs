/*
 * Implements a PowerShell cmdlet that creates a storage volume. It takes the volume's name,
 * aggregate, size, junction path and storage system, plus many optional settings, as bound
 * parameters. It copies them all into a ProvisionVolumeRequest and sends that request either to an
 * in-process provisioning provider or through a web service proxy, chosen by
 * SdCmdlet.IsStandaloneMode. Each record reaching ProcessRecord must pass a ShouldProcess check
 * first, so -WhatIf or a declined -Confirm stops it before anything is built or sent. A zero
 * SDError writes the created volume to the pipeline, a nonzero code becomes a non-terminating
 * error, and any exception becomes a terminating one; the bOperationSuccess field carries the
 * outcome to a verbose status message written in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using ErrorCategory = System.Management.Automation.ErrorCategory;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.ServiceProviders;
using SnapDrive.Proxy;
using SnapDrive.Resources;

namespace SnapDrive.Client.PSModule
{
	// ReSharper disable once InconsistentNaming
    [Cmdlet(VerbsCommon.New, "SdVolume", SupportsShouldProcess = true, SupportsTransactions = false, ConfirmImpact = ConfirmImpact.Medium)]
    [OutputType("SnapDrive.Pelnetia.Interfaces.SDStorageVolume")]
    public class NewSdVolume : SdCmdlet
    {
        #region Parameters

        // Mandatory Parameters.
        [Parameter(Position = 0, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the new volume.")]
        public string Name { get; set; }
        /// <summary>
        /// Position 1 lets the aggregate be the second unnamed argument. Because the parameter
        /// binds by property name, the Aggr alias also lets a piped object with an Aggr property
        /// fill it.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the containing aggregate"),Alias("Aggr")]
        public string Aggregate { get; set; }
        /// <summary>
        /// Size stays a string and is copied unchanged into VolumeSettings.Size. Nothing in this
        /// class parses it or checks its unit, so a malformed value can only be turned down by the
        /// provisioning call itself.
        /// </summary>
        [Parameter(Position = 2, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The size of the new volume")]
        public string Size { get; set; }
        /// <summary>
        /// AllowNull lets a caller pass $null to this mandatory parameter instead of being rejected
        /// at binding. The null then travels into VolumeSettings.JunctionPath as is.
        /// </summary>
        [Parameter(Position = 3, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The Junction Path at which this volume is to be mounted."), Alias("Path"),AllowNull]
        public string JunctionPath { get; set; }
        /// <summary>
        /// This is the last mandatory positional argument. The vsserver and cserver aliases let
        /// piped objects that carry either property name fill it by property-name binding.
        /// </summary>
        [Parameter(Position = 4, Mandatory = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The virtual storage server for provisioning the volume"), Alias("vsserver", "cserver")]
        public string StorageSystem { get; set; }

		// Optional Parameters.
		[Parameter(Mandatory = false, ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the provisioning template. The path to the template also should be qualified if the template resides in a folder other than SnapDrive 'provisioning_templates' folder"), Alias("Template")]
		public string TemplateName { get; set; }
        /// <summary>
        /// Parameters from here on have no Position, so they can only be given by name or bound
        /// from a matching property of a piped object. Omitted string parameters stay null.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "A description for the volume being created.")]
        public string Comment { get; set; }
        /// <summary>
        /// Copied into the request as given. When it is omitted it stays null: this class does not
        /// fill in the default policy named in the help text, and that holds for the other policy
        /// names below too.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the Anti-Virus On-Access policy.  The default policy name is 'default'.")]
        public string AntivirusOnAccessPolicy { get; set; }
        /// <summary>
        /// Passed through unchanged as VolumeSettings.ExportPolicy. Null when the caller gives no
        /// value.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the export policy to be used by NFS/CIFS protocols.  The default policy name is 'default'.")]
        public string ExportPolicy { get; set; }
        /// <summary>
        /// Passed through as text. No check is made here that the named policy exists on the
        /// storage system.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the FlexCache cache policy.  The default policy name is 'default'.")]
        public string FlexCacheCachePolicy { get; set; }
        /// <summary>
        /// Passed through as text, like the cache policy above.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the FlexCache prefill policy.  The default policy name is 'default'.")]
        public string FlexCacheFillPolicy { get; set; }
        /// <summary>
        /// Only the name of the origin volume is sent. Nothing in this class looks it up or checks
        /// that it exists.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The name of the origin volume that contains the authoritative data.")]
        public string FlexCacheOriginVolume { get; set; }
        /// <summary>
        /// Nullable so that an omitted value stays null in VolumeSettings.GroupId and can be told
        /// apart from an explicit 0.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The UNIX group ID for the volume.  The default value is 0 ('root').")]
        public Nullable<Int32> GroupId { get; set; }
        /// <summary>
        /// A nullable bool has three states here: omitted (null), $true or $false, and all three
        /// reach the request unchanged.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "If true, index directory format is enabled.  The default is false.")]
        public Nullable<bool> IndexDirectoryFormat { get; set; }
        /// <summary>
        /// Nullable for the same reason as IndexDirectoryFormat: null means the caller did not
        /// choose.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "This field indicates whether the mounted volume is accessible.  The default is true.")]
        public Nullable<bool> JunctionActive { get; set; }
        /// <summary>
        /// Nullable decimal, so null when omitted. No lower or upper bound is enforced at binding.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The maximum size (in bytes) to which any directory in this volume can grow.")]
        public Nullable<decimal> MaxDirectorySize { get; set; }
        /// <summary>
        /// Three-state like the other nullable bools, and copied straight into
        /// VolumeSettings.NvFailEnabled.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "If true, the controller performs additional work at boot and takeover times if it finds that there has been any potential data loss in this volume due to an NVRAM failure.")]
        public Nullable<bool> NvFailEnabled { get; set; }
        /// <summary>
        /// No ValidateSet is attached, so the listed styles are not enforced when binding. Any
        /// string, including a misspelt one, reaches the request.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The volume security style.  Possible values: mixed, ntfs, unix.")]
        public string SecurityStyle { get; set; }
        /// <summary>
        /// Free text, copied unchanged into VolumeSettings.SnapshotPolicy.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Specifies the snapshot policy.  Default policy is 'default'.")]
        public string SnapshotPolicy { get; set; }
        /// <summary>
        /// As with SecurityStyle, the listed states are not validated here. The string goes into
        /// VolumeSettings.State unchanged.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Desired state of the volume after it is created.  Possible values: online|restricted|offline|force-online|force-offline|mixed")]
        public string State { get; set; }
        /// <summary>
        /// Copied to VolumeSettings.Type as given, with no check against the listed values.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Specifies the volume type.  Possible values: rw, ls, dp, dc.")]
        public string Type { get; set; }
        /// <summary>
        /// Kept as a string and not converted from octal in this class. For example, "0755" is sent
        /// as those four characters.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Unix permission bits in octal string format.")]
        public string UnixPermissions { get; set; }
        /// <summary>
        /// Nullable like GroupId: null when omitted, distinct from an explicit 0.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The UNIX user ID for the volume. The default value is 0 ('root').")]
        public Nullable<Int32> UserId { get; set; }
        /// <summary>
        /// Three-state flag, copied unchanged into VolumeSettings.VirtualStorageServerRoot.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "If true, this volume is the namespace root volume of the virtual storage server which owns this volume.  The default value is false.")]
        public Nullable<bool> VirtualStorageServerRoot { get; set; }

        ////           New CLI ONTAP 8.1 Parameters
        ////           all Parameters which apply only for flexible are not supported on Infinite Volumes.
      
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = " QoS Policy Group Name.\r\r\n" +
         "         This optionally specifies which QoS policy group to apply to the volume. This policy group defines measurable service level objectives (SLOs) that apply to the storage objects with which the policy\r\r\n" +
         "         group is associated. If you do not assign a policy group to a volume, the system will not monitor and control the traffic to it. To remove this volume from a policy group, enter the reserved keyword\r\r\n" +
         "         'none'. This parameter is not supported on Infinite Volumes.")]
        public string QosPolicyGroup { get; set; }

        /// <summary>
        /// Null when omitted. Otherwise the given true or false is copied to the request.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Snapshot Cloning Dependency\r\r\n" +
         "         If set to true, LUN clone dependency on Snapshot copies is enabled. This parameter is not supported on Infinite Volumes.")]
        public Nullable<bool> SnapshotCloneDependency { get; set; }

        /// <summary>
        /// Nullable bool, copied as is to VolumeSettings.EnableSnapdiff.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{true|false} - Create Namespace Mirrors For Snapdiff Use")]
        public Nullable<bool> EnableSnapdiff { get; set; }

        /// <summary>
        /// The naming scheme is plain text with no ValidateSet, so values other than the two listed
        /// are not rejected here.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{create_time|ordinal} - Naming Scheme for Automatic Snapshots\r\r\n" +
         "         This option specifies the naming convention for automatic Snapshot copies. This parameter is not supported on Infinite Volumes. If set to create-time, automatic Snapshot copies are named using the\r\r\n" +
         "         format <schedule_name>.yyyy-mm-dd_hhmm. Example: hourly.2010-04-01_0831. If set to ordinal, automatic Snapshot copies are named using the format <schedule_name>.<n>. Example: hourly.3")]
        public string SchedSnapName { get; set; }

        /// <summary>
        /// The Reserve and Guarantee aliases let callers, or piped objects, use either name for
        /// this parameter. The value is not validated against the listed options before it is sent.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Specifies the type of volume guarantee the new volume will use.  Possible values: none, file, volume. \r\r\n" +
         "         This option controls whether the volume is guaranteed some amount of space in the aggregate. The default is volume, and file and none can be set by the administrator. Volume guaranteed means that\r\r\n" +
         "         the entire size of the volume is preallocated. The file value means that space is preallocated for all the space-reserved files and LUNs within the volume. Storage is not preallocated for files and\r\r\n" +
         "         LUNs that are not space-reserved. Writes to these can fail if the underlying aggregate has no space available to store the written data. This value can be set if fractional reserve is 100. The none\r\r\n" +
         "         value means that no space is preallocated, even if the volume contains space-reserved files or LUNs; if the aggregate is full, space is not available even for space-reserved files and LUNs within\r\r\n" +
         "         the volume. Setting this parameter to file or none enables you to provision more storage than is physically present in the aggregate (thin provisioning). When you use thin provisioning for a volume,\r\r\n" +
         "         it can run out of space even if it has not yet consumed its nominal size and you should carefully monitor space utilization to avoid unexpected errors due to the volume running out of space. For\r\r\n" +
         "         flexible root volumes, to ensure that system files, log files, and cores can be saved, the space-guarantee must be volume. This is to ensure support of the appliance by customer support, if a prob-\r\r\n" +
         "         lem occurs. Disk space is preallocated when the volume is brought online and, if not used, returned to the aggregate when the volume is brought offline. It is possible to bring a volume online even\r\r\n" +
         "         when the aggregate has insufficient free space to preallocate to the volume. In this case, no space is preallocated, just as if the none option had been selected. In this situation, the vol options\r\r\n" +
         "         and vol status command display the actual value of the space-guarantee option, but indicate that it is disabled.")]
        [Alias("Reserve","Guarantee")]
        public string SpaceGuarantee { get; set; }

        /// <summary>
        /// A nullable int with no range attribute, so any Int32, including a negative one or one
        /// above 100, is passed on.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "This optionally specifies the amount of space that is reserved on the volume for Snapshot copies. The default setting is 5 percent.")]
        public Nullable<Int32> SnapReserve { get; set; }

        /// <summary>
        /// No check that the value is 0 or 100, or that it is consistent with SpaceGuarantee. Any
        /// Int32 is copied into the request.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "This option changes the amount of space reserved for overwrites of reserved objects (LUNs, files) in a volume. This parameter is not supported on Infinite Volumes. The option is set to 100 by\r\r\n" +
         "         default with guarantee set to volume or file. A setting of 100 means that 100% of the required reserved space is actually reserved so the objects are fully protected for overwrites. The value is set\r\r\n" +
         "         to 0 by default with guarantee set to none. The value can be either 0 or 100 when guarantee is set to volume or none. If guarantee is set to file, 100 is the only allowed value. Using a value of 0\r\r\n" +
         "         indicates that no space will be reserved for overwrites. This returns the extra space to the available space for the volume, decreasing the total amount of space used. However, this does leave the\r\r\n" +
         "         protected objects in the volume vulnerable to out of space errors. If the percentage is set to 0%, the administrator must monitor the space usage on the volume and take corrective action.")]
        public Nullable<Int32> FractionalReserve { get; set; }

        /// <summary>
        /// Free text. The two strategies named in the help text are not enforced at binding.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{volume_grow|snap_delete} - Primary Space Management Strategy\r\r\n" +
         "         A flexible volume can be configured to automatically reclaim space in case the volume is about to run out of space, by either increasing the size of the volume using autogrow or deleting Snapshot\r\r\n" +
         "         copies in the volume using Snapshot autodelete. If this option is set to volume_grow the system will try to first increase the size of volume before deleting Snapshot copies to reclaim space. If the\r\r\n" +
         "         option is set to snap_delete the system will first automatically delete Snapshot copies and in case of failure to reclaim space will try to grow the volume. This parameter is not supported on Infi-\r\r\n" +
         "         nite Volumes.")]
        public string SpaceMgmtTryFirst { get; set; }

        /// <summary>
        /// Nullable and unbounded here. An omitted value stays null, while an explicit 0 is sent as
        /// 0.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "<percent> - Volume Nearly Full Threshold Percent\r\r\n" +
         "         This optionally specifies the percentage at which the volume is considered nearly full, and above which an EMS warning will be generated. This parameter is not supported on Infinite Volumes. The\r\r\n" +
         "         default value is 95%. Setting this threshold to 0 disables the volume nearly full space alerts.")]
        public Nullable<Int32> SpaceNearlyFullThresholdPercent { get; set; }

        /// <summary>
        /// Same handling as the nearly-full threshold. The class does not check that this value is
        /// larger than that one.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Volume Full Threshold Percent\r\r\n" +
         "         This optionally specifies the percentage at which the volume is considered full, and above which a critical EMS error will be generated. This parameter is not supported on Infinite Volumes. The\r\r\n" +
         "         default value is 98%. Setting this threshold to 0 disables the volume full space alerts.")]
        public Nullable<Int32> SpaceFullThresholdPercent { get; set; }

        /// <summary>
        /// Nullable int, copied as given. Whether a lower value is accepted is left to the
        /// provisioning call.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = " Total Files (for user-visible data)\r\r\n" +
         "         This optionally specifies the total number of files permitted on the volume. The default setting is 629. This value can be raised but cannot be lowered; the new value must be larger than the current\r\r\n" +
         "         value.")]
        public Nullable<Int32> Files { get; set; }

        /// <summary>
        /// A switch, not a nullable bool. Omitting it and passing -FilesysSizeFixed:$false both
        /// give IsPresent false, so the request cannot tell those two cases apart.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Is File System Size Fixed\r\r\n" +
         "          This option causes the file system to remain the same size and not grow or shrink when a SnapMirrored volume relationship is broken, or when a volume add is performed on it. It is automatically set\r\r\n" +
         "         to true when a volume becomes a SnapMirrored volume. It stays set to true after the snapmirror break command is issued for the volume. This allows a volume to be SnapMirrored back to the source\r\r\n" +
         "         without needing to add disks to the source volume. If the volume is a traditional volume and the size is larger than the file system size, setting this option to false forces the file system to grow\r\r\n" +
         "         to the size of the volume. If the volume is a flexible volume and the volume size is larger than the file system size, setting this option to false forces the volume size to equal the file system\r\r\n" +
         "         size. The default setting is false.")]
        public SwitchParameter FilesysSizeFixed { get; set; }

        /// <summary>
        /// ValidateSet makes binding reject any other value before ProcessRecord runs. PowerShell
        /// compares the values case-insensitively by default, so "ON" is also accepted.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{off|on|space_optimized} - Extent Option\r\r\n" +
         "         Setting this option to on or space-optimized enables extents in the volume. This causes application writes to be written in the volume as a write of a larger group of related data blocks called an\r\r\n" +
         "         extent. Using extents may help workloads that perform many small random writes followed by large sequential reads. However, using extents may increase the amount of disk operations performed on the\r\r\n" +
         "         controller, so this option should only be used where this trade-off is desired. If the option is set to space-optimized then the reallocation update will not duplicate blocks from Snapshot copies\r\r\n" +
         "         into the active file system, and will result in conservative space utilization. Using space-optimized may be useful when the volume has Snapshot copies or is a SnapMirror source, when it can reduce\r\r\n" +
         "         the storage used in the volume and the amount of data that SnapMirror needs to move on the next update. The space-optimized value can result in degraded read performance of Snapshot copies. The\r\r\n" +
         "         default value is off; extents are not used.")]
        [ValidateSet("on", "space_optimized", "off")]
        public string ExtentEnabled { get; set; }

        /// <summary>
        /// Validated the same way as ExtentEnabled: only on, space_optimized or off get through
        /// binding.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{off|on|space_optimized} - Read Reallocation Option\r\r\n" +
         "         Setting this option to on or space-optimized enables read reallocation in the volume. This results in the optimization of file layout by writing some blocks to a new location on disk. The layout is\r\r\n" +
         "         updated only after the blocks have been read because of a user read operation, and only when updating their layout will provide better read performance in the future. Using read reallocation may\r\r\n" +
         "         help workloads that perform a mixture of random writes and large sequential reads. If the option is set to space-optimized then the reallocation update will not duplicate blocks from Snapshot copies\r\r\n" +
         "         into the active file system, and will result in conservative space utilization. Using space-optimized may be useful when the volume has Snapshot copies or is a SnapMirror source, when it can reduce\r\r\n" +
         "         the storage used in the volume and the amount of data that snapmirror needs to move on the next update. The space-optimized value can result in degraded read performance of Snapshot copies. The\r\r\n" +
         "         default value is off.")]
        [ValidateSet("on", "space_optimized", "off")]
        public string ReadRealloc { get; set; }

        /// <summary>
        /// The cache policy name is not validated against the list in the help text. Any string is
        /// sent.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "- External Cache Policy Name\r\r\n" +
         "          This optionally specifies which WAFL external cache policy to apply to the volume. This parameter is not supported on Infinite Volumes. A WAFL external cache policy defines how the data blocks are\r\r\n" +
         "         cached for this volume. If an external cache policy is not assigned to this volume, the system uses the external cache policy that is assigned to the containing virtual storage server. If an external cache policy\r\r\n" +
         "         is not assigned to the containing virtual storage server, the system uses the default cluster-wide policy. The available WAFL external cache policies are:\r\r\n" +
         "\r\r\n" +
         "         o   Uncached - Caches nothing.\r\r\n" +
         "\r\r\n" +
         "         o   Metadata_Only - Caches indirect blocks and system metafiles.\r\r\n" +
         "\r\r\n" +
         "         o   Normal_Data - Caches indrect blocks, system metafiles, and randomly read user data.\r\r\n" +
         "\r\r\n" +
         "         o   Random_Write_Data - Caches normal data blocks and any blocks read as a result of random writes.\r\r\n" +
         "\r\r\n" +
         "         o   Readahead_Data - Caches normal data blocks and any sequentially read user data blocks.\r\r\n" +
         "\r\r\n" +
         "         o   Most_Data - Caches normal data blocks and any blocks read as a result of random writes or sequential reads.\r\r\n" +
         "\r\r\n" +
         "         o   Lopri_Data - Caches everything.\r\r\n" +
         "\r\r\n" +
         "         o   Default - Current cluster-wide default, which is Normal_Data.")]
        public string ExternalCache { get; set; }

        /// <summary>
        /// ValidateSet limits this to grow, grow_shrink or off at binding time. Omitting it leaves
        /// null rather than off.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = " {off|grow|grow_shrink} - Autosize Mode\r\r\n" +
           "           This parameter specifies the autosize mode for the volume. The\r\r\n" +
           "           allowed values are grow, grow_shrink, and off. If this parameter is\r\r\n" +
           "           not specified, the default is off. This\r\r\n" +
           "           parameter is not supported in Infinite Volumes. The various autosize\r\r\n" +
           "           modes are explained below:\r\r\n" +
           "\r\r\n" +
           "           o   off - The volume will not grow or shrink in size in response to\r\r\n" +
           "               the amount of used space.  This is the default.\r\r\n" +
           "\r\r\n" +
           "           o   grow - The volume will automatically grow when used space in the\r\r\n" +
           "               volume is above the grow threshold.\r\r\n" +
           "\r\r\n" +
           "           o   grow_shrink - The volume will grow or shrink in size in response\r\r\n" +
           "               to the amount of used space.\r\r\n" +
        "        ")] [ValidateSet("grow", "grow_shrink", "off")]
        public string AutoSizeMode { get; set; }

        /// <summary>
        /// A size given as a string and passed on unparsed, like Size.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "This switch allows the user to specify the maximum size to which a\r\r\n" +
           "           flexible volume can grow. The default is 120% of the volume size at\r\r\n" +
           "           creation for a flexible volume, and the greater of the origin vol-\r\r\n" +
           "           ume's size and the current value of max-autosize for a FlexCache vol-\r\r\n" +
           "           ume if a size is not specified upon creation. This parameter is not\r\r\n" +
           "           supported in Infinite Volumes.")]
        public string MaxAutosize { get; set; }

        /// <summary>
        /// Sent as a string alongside AutosizeIncrementPercent. If both are given, both are copied
        /// and this class does not choose between them.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The size of the volume is increased by the increment size specified\r\r\n" +
           "           by autosize-increment each time the volume is autogrown. A volume\r\r\n" +
           "           will not automatically grow if the current size of the volume is\r\r\n" +
           "           greater than or equal to the maximum size specified by the max-auto-\r\r\n" +
           "           size. The default is 5% of the volume size at the time autosize was\r\r\n" +
           "           enabled for the volume. This parameter is not supported in Infinite\r\r\n" +
           "           Volumes.")]
        public string AutosizeIncrement { get; set; }

        /// <summary>
        /// Nullable int that is copied independently of AutosizeIncrement. No range check is made.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "The increment percent specified with autosize-increment-percent is converted to a fixed increment size in bytes based on the volume size when vol\r\r\n" +
           "           autosize -increment-percent is issued. The size of the volume is increased by the computed increment size each time the volume is autogrown. A\r\r\n" +
           "           volume will not automatically grow if the current size of the volume is greater than or equal to the maximum size specified with the max-autosize\r\r\n" +
           "           parameter. The default is 5% of volume size at the time autosize was enabled for the volume. This parameter is not supported in Infinite Volumes.")]
        public Nullable<Int32> AutosizeIncrementPercent { get; set; }

        /// <summary>
        /// Unparsed size string. It is not compared with Size or MaxAutosize here.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{<integer>[KB|MB|GB|TB|PB]} - Minimum Autosize\r\r\n" +
           "           This parameter specifies the minimum automatic size the volume will\r\r\n" +
           "           shrink to. The default value is the volume size at the time when the\r\r\n" +
           "           grow_shrink autosize mode was enabled for the volume. If the volume\r\r\n" +
           "           was created with the grow_shrink autosize mode enabled, then the\r\r\n" +
           "           default minimum size will be equal to the initial volume size. This\r\r\n" +
           "           parameter is not supported in Infinite Volumes.")]
        public string MinAutosize { get; set; }

        /// <summary>
        /// Nullable percentage with no range attribute, copied as given.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Autosize Grow Threshold Percentage\r\r\n" +
           "           This parameter specifies the used space threshold for the automatic growth of the volume. When the volume used space becomes greater than this threshold, the volume will be grown unless it has\r\r\n" +
           "           reached the maximum autosize. This parameter is not supported in Infinite Volumes. The default grow/shrink thresholds are 90 and 50. ")]
        public Nullable<Int32> AutosizeGrowThresholdPercent { get; set; }
        
        /// <summary>
        /// Not checked against the grow threshold. For example, a shrink value of 95 with a grow
        /// value of 90 would still be sent.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Autosize Shrink Threshold Percentage\r\r\n" +
           "           This parameter specifies the used space threshold for the automatic shrink of the volume. When the volume used space becomes less than this threshold, the volume will be shrunk unless it has\r\r\n" +
           "           reached the minimum autosize. This parameter is not supported in Infinite Volumes. The default grow/shrink thresholds are 90 and 50. ")]
        public Nullable<Int32> AutosizeShrinkThresholdPercent { get; set; }

        /// <summary>
        /// A switch: present means true, absent means false. Like FilesysSizeFixed, it cannot
        /// express "not specified".
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "This option specifies whether automatic deletion of Snapshot copies is enabled or disabled. If set to true, automatic deletion of Snapshot copies is enabled. If set to false automatic deletion of\r\r\n" +
        "        Snapshot copies is disabled.")]
        public SwitchParameter AutoDeleteEnabled { get; set; }

        /// <summary>
        /// Free text. The try, disrupt and destroy options in the help text are not enforced here.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{try|disrupt|destroy} - Commitment\r\r\n" +
        "        This option specifies which Snapshot copies can be automatically deleted to reclaim back space. When set to try, the Snapshot copies which are not locked by any application are deleted. When set to\r\r\n" +
        "        disrupt, the Snapshot copies which are not locked by Data Backing Functionalities (Volume Clones, LUN Clones, File Clones) are deleted. In disrupt mode, Snapshot locked by Data Protection Utilities\r\r\n" +
        "        like Snapmirror, Volume Move etc can be deleted. If such a locked Snapshot copy is deleted during the data transfer, the transfer is aborted. When set to destroy, Snapshot copies locked by even the\r\r\n" +
        "        Data Backing Functionalities are deleted.")]  
        public string Commitment { get; set; }
        
        /// <summary>
        /// Plain string. When set to prefix, the prefix itself comes from DeferDeletePrefix, and
        /// this class does not require both to be given together.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{scheduled|user_created|prefix|none} - Defer Delete\r\r\n" +
        "        This option specifies which kind of Snapshot copies are deleted in the end. When set to scheduled, scheduled Snapshot copies are deleted in the end. When set to user_created, user Snapshot copies\r\r\n" +
        "        are deleted in the end. When set to prefix, Snapshot copies matching a certain prefix are deleted in the end. When set to none no defer deletion order is honored.")]
        public string DeferDelete { get; set; }

        /// <summary>
        /// The property name keeps its lowercase "order" and maps one-to-one to
        /// VolumeSettings.Deleteorder.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{newest_first|oldest_first} - Delete Order. This option specifies if the oldest Snapshot copy or the newest Snapshot copy is deleted first.")] 
        public string Deleteorder { get; set; }

        /// <summary>
        /// Sent even when DeferDelete is not prefix. No pairing rule is applied in this class.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Defer Delete Prefix This option specifies the prefix string for the -defer-delete prefix parameter.")]
        public string DeferDeletePrefix { get; set; }

        /// <summary>
        /// Nullable percentage, copied unchanged with no bound check.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "<percent>] - Target Free Space\r\r\n" +
        "        This option specifies when automatic deletion of Snapshot copies should stop. Depending on the -trigger Snapshot copies are deleted till you reach the target free space percentage.")]
        public Nullable<Int32> TargetFreeSpace { get; set; }

        /// <summary>
        /// Free text, not validated against the three trigger names.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "{volume|snap_reserve|space_reserve} - Trigger\r\r\n" +
        "        This option specifies the condition which starts the automatic deletion of Snapshot copies. Setting this option to volume triggers automatic deletion of Snapshot copies when the volume reaches\r\r\n" +
        "        threshold capacity and the volume's space reserved for Snapshot copies has been exceeded. Setting the option to snap_reserve triggers automatic deletion of Snapshot copies when the space reserved\r\r\n" +
        "        for Snapshot copies reaches threshold capacity. Setting the option to space_reserve triggers automatic deletion of Snapshot copies when reserved space in the volume reaches threshold capacity and\r\r\n" +
        "        the volume's space reserved for Snapshot copies has been exceeded.")]
        public string Trigger { get; set; }

        /// <summary>
        /// Taken as one comma-separated string and forwarded whole. It is not split or checked
        /// against the listed functions here.
        /// </summary>
        [Parameter(ValueFromPipelineByPropertyName = true, HelpMessage = "Destroy List\r\r\n" +
        "        This option specifies a comma separated list of data backing functions which are affected if automatic deletion of the Snapshot copy backing that service is triggered. Possible values for this\r\r\n" +
        "        option are vol_clone, lun_clone, file_clone, sfsr, cifs_share, or none. With the exception of none, all options can be combined as a comma separated list. If you specify vol_clone, the cloned volume\r\r\n" +
        "        backed by the Snapshot copy is deleted. If you specify lun_clone, and the LUN is in the process of being cloned when autodelete is triggered, the cloning operation is aborted. Any access to this LUN\r\r\n" +
        "        will result in an error being reported to the client. If you specify file_clone, and the file cloning operation is in progress when autodelete is triggered, the cloning operation is aborted. Any\r\r\n" +
        "        access to this file will result in an error being reported to the client. If you specify sfsr, and the file restore is in progress when autodelete is triggered, the restore operation is aborted. If\r\r\n" +
        "        the Snapshot copy is locked either by a lun_clone or file_clone or both, the -destroy-list must be set to lun_clone,file_clone. If the Snapshot copy is locked either by a lun_clone or sfsr operation\r\r\n" +
        "        or both, the -destroy-list must be set to lun_clone,file_clone. The options file_clone and sfsr are equivalent to each other. If you set -destroy-list to lun_clone,file_clone and the Snapshot copy\r\r\n" +
        "        is backing a file clone or sfsr operation, both the oprations are aborted. This is also the case when you set -destroy-list to lun_clone,sfsr.")]
        public string DestroyList { get; set; }
        
        #endregion Parameters
        #region Cmdlet Methods

        /// <summary>
        /// Runs once per invocation, before any record is processed.
        /// </summary>
        protected override void BeginProcessing()
        {
            // Writes the debug line first, so it appears before anything the base class emits
            // during its own BeginProcessing.
            this.WriteDebug(string.Format("{0} begin processing", this.MyCmdletName));
            
            // Calls the base step after the debug line. Any setup that SdCmdlet does in
            // BeginProcessing still happens before the first ProcessRecord.
            base.BeginProcessing();
            
        }

        /// <summary>
        /// Starts true and is set to false by either failure path in ProcessRecord: a nonzero
        /// SDError or an exception. It is an instance field rather than a local so the catch and
        /// finally blocks read the same value.
        /// </summary>
        private bool bOperationSuccess = true;
        /// <summary>
        /// Called once per input record, or once when nothing is piped in. Each call sends exactly
        /// one provisioning request and writes at most one volume.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Receives why ShouldProcess answered as it did, for example because -WhatIf was
            // given.
            ShouldProcessReason reason;
            // Name is the text shown for -WhatIf, Name followed by the resource string is the
            // confirmation question, and MyCmdletName is the prompt caption. With ConfirmImpact
            // Medium, a prompt also appears without -Confirm when $ConfirmPreference is Medium or
            // lower.
            if (!ShouldProcess(Name, Name + SDResources.REMOVESD_DOYOUWANTT_56, MyCmdletName, out reason))
            {
                // This return happens before the try block, so a skipped record builds no request
                // and the finally block's verbose status message is not written for it.
                return;
            }
            // Building the request, calling the service and writing output all sit inside this
            // try. Any exception from the provider or the proxy therefore ends in the catch below
            // as a terminating error.
            try
            {
                // A new request is built for every record, so values bound from one piped object
                // do not carry into the request of the next.
                SnapDrive.Pelnetia.Interfaces.ProvisionVolumeRequest provisionRequest = new ProvisionVolumeRequest();
                // Only the template name is set on the request itself. Every other parameter goes
                // into VolumeInfo.
                provisionRequest.Template = TemplateName;
                // VolumeInfo has to be created before the property assignments below, since each
                // of them writes through it.
                provisionRequest.VolumeInfo = new VolumeSettings();
                provisionRequest.VolumeInfo.Aggregate = Aggregate;
                provisionRequest.VolumeInfo.AntivirusOnAccessPolicy = AntivirusOnAccessPolicy;
                // The SwitchParameter is assigned directly, so the request reflects whether the
                // switch was present.
                provisionRequest.VolumeInfo.AutoDeleteEnabled = AutoDeleteEnabled;
                provisionRequest.VolumeInfo.AutosizeGrowThresholdPercent = AutosizeGrowThresholdPercent;
                // The string increment and the percentage on the next line are both copied. If a
                // caller gives both, both reach the service.
                provisionRequest.VolumeInfo.AutosizeIncrement = AutosizeIncrement;
                provisionRequest.VolumeInfo.AutosizeIncrementPercent = AutosizeIncrementPercent;
                provisionRequest.VolumeInfo.AutoSizeMode = AutoSizeMode;
                provisionRequest.VolumeInfo.AutosizeShrinkThresholdPercent = AutosizeShrinkThresholdPercent;
                provisionRequest.VolumeInfo.Comment = Comment;
                provisionRequest.VolumeInfo.Commitment = Commitment;
                provisionRequest.VolumeInfo.DeferDelete = DeferDelete;
                provisionRequest.VolumeInfo.DeferDeletePrefix = DeferDeletePrefix;
                provisionRequest.VolumeInfo.Deleteorder = Deleteorder;
                provisionRequest.VolumeInfo.DestroyList = DestroyList;
                provisionRequest.VolumeInfo.EnableSnapdiff = EnableSnapdiff;
                provisionRequest.VolumeInfo.ExportPolicy = ExportPolicy;
                provisionRequest.VolumeInfo.ExtentEnabled = ExtentEnabled;
                provisionRequest.VolumeInfo.ExternalCache = ExternalCache;
                provisionRequest.VolumeInfo.Files = Files;
                // Like AutoDeleteEnabled, this comes from a switch, so an omitted switch and an
                // explicit false produce the same value here.
                provisionRequest.VolumeInfo.FilesysSizeFixed = FilesysSizeFixed;
                provisionRequest.VolumeInfo.FlexCacheCachePolicy = FlexCacheCachePolicy;
                provisionRequest.VolumeInfo.FlexCacheFillPolicy = FlexCacheFillPolicy;
                provisionRequest.VolumeInfo.FlexCacheOriginVolume = FlexCacheOriginVolume;
                provisionRequest.VolumeInfo.FractionalReserve = FractionalReserve;
                provisionRequest.VolumeInfo.GroupId = GroupId;
                provisionRequest.VolumeInfo.IndexDirectoryFormat = IndexDirectoryFormat;
                provisionRequest.VolumeInfo.JunctionActive = JunctionActive;
                // May be null here because the parameter carries AllowNull.
                provisionRequest.VolumeInfo.JunctionPath = JunctionPath;
                provisionRequest.VolumeInfo.MaxAutosize = MaxAutosize;
                provisionRequest.VolumeInfo.MaxDirectorySize = MaxDirectorySize;
                provisionRequest.VolumeInfo.MinAutosize = MinAutosize;
                // The volume name also serves as the ShouldProcess target above, so what the user
                // confirmed is the name sent here.
                provisionRequest.VolumeInfo.Name = Name;
                provisionRequest.VolumeInfo.NvFailEnabled = NvFailEnabled;
                provisionRequest.VolumeInfo.QosPolicyGroup = QosPolicyGroup;
                provisionRequest.VolumeInfo.ReadRealloc = ReadRealloc;
                provisionRequest.VolumeInfo.SchedSnapName = SchedSnapName;
                provisionRequest.VolumeInfo.SecurityStyle = SecurityStyle;
                // Sent as the raw string the caller typed; no unit conversion happens in this
                // class.
                provisionRequest.VolumeInfo.Size = Size;
                provisionRequest.VolumeInfo.SnapReserve = SnapReserve;
                provisionRequest.VolumeInfo.SnapshotCloneDependency = SnapshotCloneDependency;
                provisionRequest.VolumeInfo.SnapshotPolicy = SnapshotPolicy;
                provisionRequest.VolumeInfo.SpaceFullThresholdPercent = SpaceFullThresholdPercent;
                provisionRequest.VolumeInfo.SpaceGuarantee = SpaceGuarantee;
                provisionRequest.VolumeInfo.SpaceMgmtTryFirst = SpaceMgmtTryFirst;
                provisionRequest.VolumeInfo.SpaceNearlyFullThresholdPercent = SpaceNearlyFullThresholdPercent;
                provisionRequest.VolumeInfo.State = State;
                // Identifies which storage system receives the volume. It is passed through just
                // like the other settings.
                provisionRequest.VolumeInfo.StorageSystem = StorageSystem;
                provisionRequest.VolumeInfo.TargetFreeSpace = TargetFreeSpace;
                provisionRequest.VolumeInfo.Trigger = Trigger;
                provisionRequest.VolumeInfo.Type = Type;
                provisionRequest.VolumeInfo.UnixPermissions = UnixPermissions;
                provisionRequest.VolumeInfo.UserId = UserId;
                // This is the only setting not taken from a parameter: it is always set to an
                // empty string for requests built here.
                provisionRequest.VolumeInfo.VirtualStorageServerContext = string.Empty;
                provisionRequest.VolumeInfo.VirtualStorageServerRoot = VirtualStorageServerRoot;

                // Written only when -Verbose is in effect or $VerbosePreference allows it.
                WriteVerbose(SDResources.NEWSDVOL_CREATINGVO_39);

                // Starts as null; whichever mode branch runs below then assigns it.
                SnapDrive.Pelnetia.Interfaces.ProvisionVolumeResponse provisionResponse = null;

                // SdCmdlet.IsStandaloneMode decides, for every record, whether the request goes to
                // the in-process provider or to the web service.
                if (SdCmdlet.IsStandaloneMode())
                {
                    // The debug text names the in-process path, so a debug trace shows which route
                    // each record took.
                    this.WriteDebug("Standalone Mode. The SDW API will be invoked.");

                    // Calls the provisioning provider directly. Nothing needs disposing on this
                    // path.
                    provisionResponse = ServiceProviderFactory.ProvisioningServiceProvider.ProvisionVolume(provisionRequest);

                }
                else
                {
                    // Marks in the debug output that the proxy path was taken.
                    this.WriteDebug("Webservice Mode. The Webservice API will be invoked");

                    // The using block disposes the channel once the call returns, or if
                    // ProvisionVolume throws. The cmdlet's Host is handed to the proxy factory.
                    using (SdChannel<SDProvisioningManagementChannel> sdProvision = SdProxyFactory.GetProvisioningManagementProxy(this.Host))
                    {
                        // The same request object is sent whichever mode is active, so both paths
                        // receive identical settings.
                        provisionResponse = sdProvision.Proxy.ProvisionVolume(provisionRequest);
                    }
                }
                // populate back the storage object

                if (provisionResponse.Result.SDError == 0) 
                {
                    // A zero SDError counts as success. If Volume is still null, nothing is
                    // written and no error is raised, and the operation is still reported as
                    // successful.
                    if (provisionResponse.Volume != null)
                    {
                        // Emits the created volume to the pipeline, which matches the
                        // SDStorageVolume type declared in OutputType.
                        WriteObject(provisionResponse.Volume);

                    }
                }

                else  //Error occued during command execution.
                {
                    // Marks the failure before the error is written, so the finally block reports
                    // it as failed.
                    bOperationSuccess = false;
                    // Non-terminating, so later piped records are still processed. The service
                    // message is wrapped in a new Exception and the numeric code becomes the
                    // ErrorId: SDError 5, for example, gives ErrorId "5".
                    WriteError(new ErrorRecord(new Exception(provisionResponse.Result.Message), provisionResponse.Result.SDError.ToString(), ErrorCategory.InvalidOperation, this));
                }
                // Reached on both the success and the SDError paths, but skipped if anything above
                // threw.
                base.ProcessRecord();
            }
            catch (Exception ex)
            {
                // Set before ThrowTerminatingError so the finally block, which still runs as that
                // exception leaves, reports a failure.
                bOperationSuccess = false;
                // Only ex.Message is kept; the original exception type and stack are not carried
                // into the ErrorRecord. A null response or Result also ends up here, through the
                // NullReferenceException raised when SDError is read.
                ThrowTerminatingError(new ErrorRecord(new Exception(ex.Message), SDResources.NEWSDVOL_CREATIONOF_41, ErrorCategory.InvalidOperation, this));
            }
            finally
            {
                // Runs on success, on a nonzero SDError and on the terminating-error path alike,
                // so every record that got past ShouldProcess gets a status message.
                WriteVerboseOperationStatusMessage(bOperationSuccess);
            }
        }

        /// <summary>
        /// Runs once after all records. PowerShell does not call it if ProcessRecord ended the
        /// pipeline with ThrowTerminatingError.
        /// </summary>
        protected override void EndProcessing()
        {
            // Uses a fixed cmdlet name in its text, while BeginProcessing uses MyCmdletName.
            this.WriteDebug("new-sdvolume end processing");
            // Lets SdCmdlet finish its own end-of-pipeline work after the debug line.
            base.EndProcessing();
        }
        #endregion cmdlet methods
    }
}
