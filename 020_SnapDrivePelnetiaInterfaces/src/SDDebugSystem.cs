/*
 * Declares a WCF service contract with one operation, plus a matching client channel interface.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    using System.ServiceModel;

    [ServiceContractAttribute()]
    public interface SDDebugSystem
    {
        [OperationContractAttribute()]
        SdBestPracticeResponse DebugBestPractice(SdBestPracticeRequest request);
    }

    /// <summary>
    /// Adding IClientChannel lets a client proxy also be opened and closed.
    /// </summary>
    public interface SDDebugSystemChannel : SDDebugSystem, System.ServiceModel.IClientChannel { }
}
