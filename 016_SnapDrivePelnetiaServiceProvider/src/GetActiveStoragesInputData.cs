using System.Collections.Generic;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.ServiceProviders
{
    /// <summary>
    /// This class stores all input required for generating GetActiveStorageResponse for host
    /// </summary>
    public class GetActiveStoragesInputData
    {
        /// <summary>
        /// Names for all C-mode filers
        /// </summary>
        public IEnumerable<string> StorageSystemCModeList { get; set; }

        /// <summary>
        /// Names for all secondary filers
        /// </summary>
        public IEnumerable<string> StorageSystem7ModeList { get; set; }

        /// <summary>
        /// Target resource type
        /// </summary>
        public ResourceType ResourceType { get; set; }

        /// <summary>
        /// Exclude footprint
        /// </summary>
        public bool ExcludeFootprint { get; set; }

        /// <summary>
        /// Whether to get FlexClone level.
        /// </summary>
        public bool? GetFlexCloneLevel { get; set; }

        /// <summary>
        /// Host name
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetActiveStoragesInputData()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="storageSystemCModeList">C-mode filer list</param>
        /// <param name="storageSystem7ModeList">Secondary mode filer list</param>
        /// <param name="targetResourceType">Target resource type</param>
        /// <param name="excludeFootprint">ExcludeFootprint input</param>
        public GetActiveStoragesInputData(IEnumerable<string> storageSystemCModeList,
                                  IEnumerable<string> storageSystem7ModeList,
                                  ResourceType targetResourceType,
                                  bool excludeFootprint)
        {
            // The lists are stored as given, not copied, so later changes to a caller's list show
            // through here. HostName and GetFlexCloneLevel are left unset by this constructor.
            this.StorageSystemCModeList = storageSystemCModeList;
            // Despite the property's summary, SortStorageSystems puts both 7-mode and RR C-mode
            // systems, plus any name without a storage system id, into this list.
            this.StorageSystem7ModeList = storageSystem7ModeList;
            this.ResourceType = targetResourceType;
            this.ExcludeFootprint = excludeFootprint;
        }
    }
}
