using System.Runtime.InteropServices;
using SDStorageService;

namespace SDManagedAdaptor
{
    // Connect and Disconnect of the connection classes: the native bodies that created the storage
    // service's COM objects are gone; each connection now holds the storage-service stand-in of its server.
    public partial class CVirtualDiskConnection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class CSnapShotConnection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class CiSCSIFabricConnection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class CFCPFabricConnection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class CSpaceReservationConnection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class CTransportProtocolConnection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class CHyperVManagementConnection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class CHyperVManagement2Connection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class CPathManagementConnection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class CIGroupMgmtConnection
    {
        internal StorageService service;
        void Connect() { service = StorageService.Connect(_serverName); }
        void Disconnect() { service = null; }
    }

    public partial class COMError
    {
        /// <summary>The system's text for an HRESULT.</summary>
        public static string GetComErrorDescription(int errorCode)
        {
            return Marshal.GetExceptionForHR(errorCode).Message;
        }
    }
}
