/*
 * Maps Si-prefixed identifiers to cmdlet name strings that start with "Sd"; each value is a const,
 * so the compiler copies it into any code that uses it, and that code must be rebuilt when a value
 * changes.
 */
using System;

namespace SnapDrive.Pelnetia.Common.Configuration
{
    public class CmdLetPrefixName
    {
        /// <summary>
        /// Creating an instance gives nothing: the class holds no instance state, and callers read
        /// the constants through the type name.
        /// </summary>
        public CmdLetPrefixName()
        {
        }

        //
        //  const since PS doesn't support readonly either
        //
        public const String SiCifsShadowCopyEmsMessage = "SdSMBShadowCopyEmsMessage";
        public const String SiSnapMirror = "SdSnapMirror";
        public const String SiSnapshot = "SdSnapshot";
        public const String SiStorage = "SdStorage";
        public const String SiStorageConnectionSetting = "SdStorageConnectionSetting";
        public const String SiVM = "SdVM";
        public const String SiEmsAutosupportLog = "SdEmsAutosupportLog";
        public const String SiSnapMirrorUpdate = "SdSnapMirrorUpdate";
        /// <summary>
        /// The identifier says CIFS, but the value uses SMB.
        /// </summary>
        public const String SiCIFSShare = "SdSMBShare";
        public const String SiVolume = "SdVolume";
        public const String SiInfo = "SdInfo";
        public const String SiHost = "SdHost";
        public const String SiSnapMirrorPolicyRule = "SdSnapMirrorPolicyRule";
        /// <summary>
        /// The word order of the value differs from the identifier: "Estimate" comes last.
        /// </summary>
        public const String SiEstimateVolumeCloneSplit = "SdVolumeCloneSplitEstimate";
        public const String SiVolumeCloneSplit = "SdVolumeCloneSplit";
    }
}
