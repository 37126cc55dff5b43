/*
 * Holds one feature's status details plus the message fields inherited from the base.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class GetStorageFeatureStatusResult : SDMessage
    {
        public StorageFeatureStatusInfo featureInfo { get; set; }

        public GetStorageFeatureStatusResult()
        { }
    }
}
