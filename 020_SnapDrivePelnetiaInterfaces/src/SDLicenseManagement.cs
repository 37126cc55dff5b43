/*
 * Declares a WCF service contract with one request/response operation for storage feature status.
 */
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    [ServiceContract]
    public interface SDLicenseManagement
    {

        [OperationContractAttribute()]
        GetStorageFeatureStatusResponse GetStorageFeatureStatus(GetStorageFeatureStatusRequest request);
    }
}
