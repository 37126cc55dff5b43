/*
 * Holds two storage resources, Resource and ConnectedResource; the two-argument constructor sets
 * both, and the parameterless one leaves both null.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class SnapConnectResult
    {
        public SDStorageResource Resource { get; set; }
        public SDStorageResource ConnectedResource { get; set; }

        public SnapConnectResult()
        {

        }
        public SnapConnectResult(SDStorageResource resource, SDStorageResource connectedResource)
        {
            Resource = resource;
            ConnectedResource = connectedResource;
        }
    }
}
