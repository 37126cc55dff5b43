using System.ServiceModel;

namespace SnapDrive.Proxy
{
    /// <summary>
    /// Defines Custom Channel for SD.
    /// </summary>
    public interface ISdCustomChannel
    {
        /// <summary>
        /// The client channel. It may be null when no channel was created or after it was closed.
        /// </summary>
        IClientChannel Channel { get; }

        void OpenServiceChannel();

        void CloseServiceChannel();
    }
}
