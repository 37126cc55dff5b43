/*
 * Declares one WCF operation that takes a request message and returns its response.
 */
using System.ServiceModel;

namespace SnapDrive.Pelnetia.Interfaces
{
    public interface SDEmsAutoSupportManagement
    {

        [OperationContractAttribute()]
        SendEmsAutoSupportResponse SendEmsAutoSupport(SendEmsAutoSupportRequest request);
    }
}
