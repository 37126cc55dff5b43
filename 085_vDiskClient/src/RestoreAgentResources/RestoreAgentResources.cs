// The texts of the restore agent's errors, by the ids (ERR_...) that RAException carries.
using System.Collections.Generic;

namespace RestoreAgentResources
{
    public static class ErrorMessages
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "ERR_INVALID_CONFIG", "The configuration is not a restore session configuration." },
            { "ERR_CONFIG_CORRUPTED", "The stored configuration of the restore session is damaged." },
            { "ERR_NOT_CONFIGURED", "The restore agent has no configuration." },
            { "ERR_INVALID_MOUNT_POINT", "The mount point is not valid." },
            { "ERR_VM_NOT_FOUND", "Virtual machine {0} was not found." },
            { "ERR_VM_NOT_FOUND_FOR_CLONED_DISK", "The virtual machine {1} of cloned disk {0} was not found." },
            { "ERR_ATTACHED_DISK_NOT_FOUND", "Attached disk {0} was not found." },
            { "ERR_CLONE_CREATE_FAILED", "Could not clone disk {0} from backup {1}: {2}" },
            { "ERR_CLONE_DELETE_FAILED", "Could not delete cloned disk {0}: {1}" },
            { "ERR_VDISKDISCOVER_FAILED", "Disk discovery failed: {0}" },
            { "ERR_HYPERVISOR_FAULT", "The vDisk service reported an error: {0}" },
            { "ERR_HYPERVISOR_UNREACHABLE", "The vDisk service could not be reached: {0}" },
            { "ERR_SCSI_DEVICE_NOT_FOUND", "No disk appeared at SCSI address {0}." },
            { "ERR_NO_PARTITION_FOUND", "The disk at SCSI address {0} holds no partition." },
            { "ERR_ON_FOUND_DEVICENAME", "No device name was found for SCSI address {0}." },
            { "ERR_ON_ASSIGN_MOUNT_POINT", "Could not assign mount point {0} to {1}." },
        };

        /// <summary>The text of the error with its values filled in; the id itself when it has no text.</summary>
        public static string GetMessage(string errorId, params object[] args)
        {
            string text;
            if (errorId == null || !texts.TryGetValue(errorId, out text))
            {
                return errorId;
            }
            try
            {
                return string.Format(text, args ?? new object[0]);
            }
            catch (System.FormatException)
            {
                return text;
            }
        }
    }
}
