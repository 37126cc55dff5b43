/*
 * Describes one storage feature by name, notes and status, and converts it to an SDLicenseInfo.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class StorageFeatureStatusInfo
    {
        public string FeatureName { get; set; }
        public string Notes { get; set; }
        public string Status { get; set; }

        public StorageFeatureStatusInfo()
        { }

        public StorageFeatureStatusInfo(string featurename, string note, string status)
        {
            FeatureName = featurename;
            Notes = note;
            Status = status;
        }

        /// <summary>
        /// Copies FeatureName across and moves Notes into FeatureDescription; Status is dropped. A
        /// null argument throws NullReferenceException when its members are read.
        /// </summary>
        public static SDLicenseInfo GetSDLicenseInfo(StorageFeatureStatusInfo storageFeatureStatusInfo)
        {
            var  sdlicenseinfo = new SDLicenseInfo
                              {
                                  FeatureName = storageFeatureStatusInfo.FeatureName,
                                  FeatureDescription = storageFeatureStatusInfo.Notes
                              };
            return sdlicenseinfo;
        }
    }
}
