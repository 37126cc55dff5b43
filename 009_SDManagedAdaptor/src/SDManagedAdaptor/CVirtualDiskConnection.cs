using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace SDManagedAdaptor
{
    public partial class CVirtualDiskConnection : IDisposable
    {
        /// <summary>
        /// Raw COM interface pointers for one server, filled in by Connect and released through
        /// Disconnect. They are not reference-counted by the CLR.
        /// </summary>
        private unsafe IVirtualDisk* virtualDisk;
        private unsafe IVirtualDisk2* virtualDisk2;
        private unsafe IVirtualDisk4* virtualDisk4;
        private unsafe IVirtualDisk6* virtualDisk6;
        private unsafe IPathManagement* pathmanagement;
        private unsafe IIGroupMgmt* iGroupManagement;
        private unsafe INTFSHolePunch* iNTFSHolePunch;
        private unsafe ISnapDriveInterfaceVersion* snapDriveInterfaceVersion;
        
        #region Event
        /// <summary>
        /// Event sink state: the sink object, its interface, the connection point it is advised on,
        /// and the cookie needed to unadvise it.
        /// </summary>
        private unsafe VirtualDiskEventSink* _sdEventSinkObj;
        private unsafe _IVirtualDiskEvents* _sdEventSink;
        private unsafe IConnectionPoint* _pCP;
        /// <summary>
        /// Cookie returned by the connection point. It must be kept until the sink is unadvised.
        /// </summary>
        private uint _adviseCookie;
        private string _serverName;
        #endregion
        
        public CVirtualDiskAdaptor pAdapter;

        /// <summary>
        /// Connects during construction. After the constructor returns, the getters hand out
        /// whatever Connect stored.
        /// </summary>
        public CVirtualDiskConnection(string server)
        {
            // Stored before Connect runs, because the connection is made to this server.
            this._serverName = server;
            SDManagedInterfaces.LogUtility.WriteLog("CVirtualDiskConnection constructor called");
            Connect();
         }


        private void ReleaseConnection()
        {
            Disconnect();
        }

        /// <summary>
        /// Returns the stored pointer without AddRef. A caller must not release it or use it after
        /// Dispose.
        /// </summary>
        public unsafe IVirtualDisk* GetVirtualDisk()
        {
            return virtualDisk;
        }

        public unsafe IVirtualDisk2* GetVirtualDisk2()
        {
            return virtualDisk2;
        }

        public unsafe IVirtualDisk4* GetVirtualDisk4()
        {
            return virtualDisk4;
        }

        public unsafe IVirtualDisk6* GetVirtualDisk6()
        {
            return virtualDisk6;
        }

        public unsafe INTFSHolePunch* GetINTFSHolePunch()
        {
            return iNTFSHolePunch;
        }

        public unsafe ISnapDriveInterfaceVersion* GetSnapDriveInterfaceVersion()
        {
            return snapDriveInterfaceVersion;
        }


        /// <summary>
        /// Only an explicit Dispose releases the connection; Dispose(false) does nothing here. U1
        /// marshals the flag as a single byte.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }

        }

        /// <summary>
        /// Releases the native interfaces now. SuppressFinalize then stops the GC from running a
        /// finalizer for this object.
        /// </summary>
        public void Dispose()
        {

      
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }
    }


    public partial class CSnapShotConnection : IDisposable
    {
        /// <summary>
        /// Raw snapshot and vault interface pointers for one server, owned by this object until
        /// Disconnect.
        /// </summary>
        private unsafe ISnapShot* snapshot;
        private unsafe ISnapShot2* snapshot2;
        private unsafe ISnapShot3* snapshot3;
        private unsafe ISnapShot4* snapshot4;
        private unsafe ISnapVault* snapVault;

        #region Event
        /// <summary>
        /// Event sink state: the sink object, its interface, the connection point it is advised on,
        /// and the cookie needed to unadvise it.
        /// </summary>
        private unsafe SnapShotEventSink* _sdEventSinkObj;
        private unsafe _ISnapShotEvents* _sdEventSink;
        private unsafe IConnectionPoint* _pCP;
        private uint _adviseCookie;
        private string _serverName;
        #endregion

        public CSnapShotAdaptor pAdapter;


        /// <summary>
        /// Returns the stored pointer without AddRef. It is valid only until this connection is
        /// disposed.
        /// </summary>
        public unsafe ISnapShot* GetSnapShot()
        {
            return snapshot;
        }

        public unsafe ISnapShot2* GetSnapShot2()
        {
            return snapshot2;
        }

        public unsafe ISnapShot3* GetSnapShot3()
        {
            return snapshot3;
        }

        public unsafe ISnapShot4* GetSnapShot4()
        {
            return snapshot4;
        }

        public unsafe ISnapVault* GetSnapVault()
        {
            return snapVault;
        }

        /// <summary>
        /// Records the server first, because Connect reads it, then connects immediately.
        /// </summary>
        public CSnapShotConnection(string server)
        {
            this._serverName = server;
            SDManagedInterfaces.LogUtility.WriteLog("CSnapShotConnection   : " + server); 
            Connect();
        }


        private void ReleaseConnection()
        {
            Disconnect();
        }
        /// <summary>
        /// Only the disposing path disconnects; Dispose(false) releases nothing.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }

        }

        /// <summary>
        /// Disconnects, then suppresses finalization because the native resources are already
        /// released.
        /// </summary>
        public void Dispose()
        {

            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

    }

    public partial class CiSCSIFabricConnection : IDisposable
    {
        /// <summary>
        /// iSCSI fabric interface for one server, held raw until Disconnect.
        /// </summary>
        private unsafe IISCSIFabric* iscsiFabric;
        private string _serverName;


        /// <summary>
        /// Returns the stored pointer without AddRef. It is valid only until this connection is
        /// disposed.
        /// </summary>
        public unsafe IISCSIFabric* GetiSCSIConnection()
        {
            return iscsiFabric;
        }

        /// <summary>
        /// Connects in the constructor. This class does not log.
        /// </summary>
        public CiSCSIFabricConnection(string server)
        {
            this._serverName = server;
            Connect();
        }


        private void ReleaseConnection()
        {
            Disconnect();
        }

        /// <summary>
        /// Only the disposing path disconnects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }

        }

        /// <summary>
        /// Disconnects, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }
    }

    public partial class CFCPFabricConnection : IDisposable
    {
        /// <summary>
        /// FCP fabric interface for one server, held raw until Disconnect.
        /// </summary>
        private unsafe IFCPFabric* fcpFabric;
        private string _serverName;

        /// <summary>
        /// Returns the stored pointer without AddRef. It is valid only until this connection is
        /// disposed.
        /// </summary>
        public unsafe IFCPFabric* GetFCPConnection()
        {
            return fcpFabric;
        }

        /// <summary>
        /// Connects in the constructor. This class does not log.
        /// </summary>
        public CFCPFabricConnection(string server)
        {
            this._serverName = server;
            Connect();
        }

        private void ReleaseConnection()
        {
            Disconnect();
        }

        /// <summary>
        /// Only the disposing path disconnects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }

        }

        /// <summary>
        /// Disconnects, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }
    }

    public partial class CSpaceReservationConnection : IDisposable
    {
        /// <summary>
        /// Space-reservation monitor interface for one server, held raw until Disconnect.
        /// </summary>
        private unsafe ISpaceReservationsMonitor* spaceReservation;
        private string _serverName;

        /// <summary>
        /// Returns the stored pointer without AddRef. It is valid only until this connection is
        /// disposed.
        /// </summary>
        public unsafe ISpaceReservationsMonitor* GetSpaceReservation()
        {
            return spaceReservation;
        }

        /// <summary>
        /// Logs the server, then connects during construction.
        /// </summary>
        public CSpaceReservationConnection(string server)
        {
            this._serverName = server;
            SDManagedInterfaces.LogUtility.WriteLog("CSpaceReservationConnection   : " + server);
            Connect();
        }


        private void ReleaseConnection()
        {
            Disconnect();
        }

        /// <summary>
        /// Only the disposing path disconnects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }
        }

        /// <summary>
        /// Disconnects, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }
    }

    public partial class CTransportProtocolConnection : IDisposable
    {
        /// <summary>
        /// Transport-protocol interface for one server, held raw until Disconnect.
        /// </summary>
        private unsafe ITransportProtocol* transportProtocol;
        private string _serverName;

        /// <summary>
        /// Returns the stored pointer without AddRef. It is valid only until this connection is
        /// disposed.
        /// </summary>
        public unsafe ITransportProtocol* GetTransportProtocol()
        {
            return transportProtocol;
        }

        /// <summary>
        /// Logs the server, then connects during construction.
        /// </summary>
        public CTransportProtocolConnection(string server)
        {
            this._serverName = server;
            SDManagedInterfaces.LogUtility.WriteLog("CTransportProtocolConnection   : " + server);
            Connect();
        }


        private void ReleaseConnection()
        {
            Disconnect();
        }

        /// <summary>
        /// Only the disposing path disconnects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }

        }

        /// <summary>
        /// Disconnects, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {

            this.Dispose(true);

            GC.SuppressFinalize(this);
        }


    }

    public partial class CHyperVManagementConnection : IDisposable
    {
        /// <summary>
        /// Hyper-V support interface for one server, held raw until Disconnect.
        /// </summary>
        private unsafe IHyperVSupport* hypervSupport;
        private string _serverName;

        /// <summary>
        /// Returns the stored pointer without AddRef. It is valid only until this connection is
        /// disposed.
        /// </summary>
        public unsafe IHyperVSupport* GetHyperVSupport()
        {
            return hypervSupport;
        }


        /// <summary>
        /// Logs the server, then connects during construction.
        /// </summary>
        public CHyperVManagementConnection(string server)
        {
            this._serverName = server;
            SDManagedInterfaces.LogUtility.WriteLog("CHyperVManagementConnection constructor called: " + server);
            Connect();
        }


        private void ReleaseConnection()
        {
            Disconnect();
        }

        /// <summary>
        /// Only the disposing path disconnects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }

        }

        /// <summary>
        /// Disconnects, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {

            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

    }
    public partial class CHyperVManagement2Connection : IDisposable
    {
        /// <summary>
        /// Pass-through disk interface for one server, held raw until Disconnect.
        /// </summary>
        private unsafe IPassthroughDisk1* iPassthru;
        private string _serverName;

        /// <summary>
        /// Returns the stored pointer without AddRef. It is valid only until this connection is
        /// disposed.
        /// </summary>
        public unsafe IPassthroughDisk1* GetPassthroughDiskInterface()
        {
            return iPassthru;
        }


        /// <summary>
        /// Logs the server, then connects during construction.
        /// </summary>
        public CHyperVManagement2Connection(string server)
        {
            this._serverName = server;
            SDManagedInterfaces.LogUtility.WriteLog("CHyperVManagement2Connection constructor called: " + server);
            Connect();
        }


        private void ReleaseConnection()
        {
            Disconnect();
        }

        /// <summary>
        /// Only the disposing path disconnects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }

        }

        /// <summary>
        /// Disconnects, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {

            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

    }

    public partial class CPathManagementConnection : IDisposable
    {
        /// <summary>
        /// Path-management interface for one server, separate from the one CVirtualDiskConnection
        /// holds.
        /// </summary>
        private unsafe IPathManagement* pathManagement;
        private string _serverName;

    
        /// <summary>
        /// Returns the stored pointer without AddRef. It is valid only until this connection is
        /// disposed.
        /// </summary>
        public unsafe IPathManagement* GetPathManagement()
        {
             return pathManagement;
        }

        /// <summary>
        /// Connects in the constructor. The log line does not include the server name.
        /// </summary>
        public CPathManagementConnection(string server)
        {
            this._serverName = server;
            SDManagedInterfaces.LogUtility.WriteLog("CPathManagementConnection constructor called");
            Connect();
        }


        private void ReleaseConnection() 
        {  
             Disconnect();
        }

        /// <summary>
        /// Only the disposing path disconnects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }

        }

        /// <summary>
        /// Disconnects, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {

            this.Dispose(true);

            GC.SuppressFinalize(this);
        }


    }

    public partial class CIGroupMgmtConnection : IDisposable
    {
        /// <summary>
        /// Initiator-group interface for one server, separate from the one CVirtualDiskConnection
        /// holds.
        /// </summary>
        private unsafe IIGroupMgmt* iGroupManagement;
        private string _serverName;

        /// <summary>
        /// Returns the stored pointer without AddRef. It is valid only until this connection is
        /// disposed.
        /// </summary>
        public   unsafe IIGroupMgmt* GetIGroupMgmt()
        {
            return iGroupManagement;
        }

        /// <summary>
        /// Connects in the constructor. The log line does not include the server name.
        /// </summary>
        public CIGroupMgmtConnection(string server)
        {
            this._serverName = server;
            SDManagedInterfaces.LogUtility.WriteLog("CIGroupMgmtConnection constructor called");
            Connect();
        }

        private void ReleaseConnection()
        {
            Disconnect();
        }

        /// <summary>
        /// Only the disposing path disconnects.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseConnection();
            }

        }

        /// <summary>
        /// Disconnects, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {

            this.Dispose(true);

            GC.SuppressFinalize(this);
        }


    }

    public class CGenericConnection
    {
        public   CGenericConnection()
        {
        }
    }

    public partial class COMError
    {
        /// <summary>
        /// Zero is the only value that passes. Any nonzero HRESULT throws, including positive
        /// success codes such as S_FALSE.
        /// </summary>
        public static void CHECK_HRESULT(int errorCode) {
            COMException com_exception = null;

            if (errorCode != 0)
            {
                // The HRESULT becomes the exception's ErrorCode, so callers can still match on the
                // exact code.
                com_exception = new COMException(GetComErrorDescription(errorCode), errorCode);
                throw com_exception;
            }
        }
    }


    public partial class FCPFabric
    {
        System.String szRemoteServerName;
        static SDManagedInterfaces.LogUtility logutility;

        private CFCPFabricConnection _conn;

        /// <summary>
        /// Opens the FCP connection in the constructor, so a failure to connect surfaces here. The
        /// connection is disposed when this object is finalized.
        /// </summary>
        public FCPFabric(string serverName)
        {
            this.szRemoteServerName = serverName;

            SDManagedInterfaces.LogUtility.WriteLog("FCPFabric Adaptor  For server : " + serverName); 
            this._conn = new CFCPFabricConnection(serverName);
        }

        ~FCPFabric()
        {
            if (this._conn != null)
            {
                this._conn.Dispose();
            }
        }

        private FCPFabric()
        {
            this.szRemoteServerName = "";
            this._conn = new CFCPFabricConnection(szRemoteServerName);
        }
    }

    public partial class CHyperVManagementAdaptor
    {
        private CHyperVManagementConnection _conn;
        static SDManagedInterfaces.LogUtility logutility;
        System.String szRemoteServerName;

        /// <summary>
        /// Opens the Hyper-V connection in the constructor. The connection is disposed when this
        /// object is finalized.
        /// </summary>
        public CHyperVManagementAdaptor(string serverName)
        {
            this.szRemoteServerName = serverName;
            SDManagedInterfaces.LogUtility.WriteLog("CHyperVManagementAdaptor  For server : " + serverName); 

            this._conn = new CHyperVManagementConnection(szRemoteServerName);
        }

        ~CHyperVManagementAdaptor()
        {
            if (this._conn != null)
            {
                this._conn.Dispose();
            }
        }
    }

    public partial class CHyperVManagement2Adaptor
    {
        private CHyperVManagement2Connection _conn;
        static SDManagedInterfaces.LogUtility logutility;
        System.String szRemoteServerName;

        /// <summary>
        /// Opens the pass-through disk connection in the constructor. The connection is
        /// disposed when this object is finalized.
        /// </summary>
        public CHyperVManagement2Adaptor(string serverName)
        {
            this.szRemoteServerName = serverName;
            SDManagedInterfaces.LogUtility.WriteLog("CHyperVManagement2Adaptor  For server : " + serverName); 

            this._conn = new CHyperVManagement2Connection(szRemoteServerName);
        }

        ~CHyperVManagement2Adaptor()
        {
            if (this._conn != null)
            {
                this._conn.Dispose();
            }
        }
    }
    public partial class iSCSIFabric
    {
        System.String szRemoteServerName;
        static SDManagedInterfaces.LogUtility logutility;
        private CiSCSIFabricConnection _conn;

        /// <summary>
        /// Opens the iSCSI connection in the constructor, so a failure to connect surfaces here.
        /// </summary>
        public iSCSIFabric(string serverName)
        {
            this.szRemoteServerName = serverName;
            SDManagedInterfaces.LogUtility.WriteLog("iSCSIFabric Adaptor  For server : " + serverName); 
            this._conn = new CiSCSIFabricConnection(serverName);
        }

        ~iSCSIFabric()
        {
            if (this._conn != null)
            {
                this._conn.Dispose();
            }
        }

        private iSCSIFabric()
        {
            this.szRemoteServerName = "";
            this._conn = new CiSCSIFabricConnection(szRemoteServerName);
        }
    }
    public class SDAPIHelper
    {
        public SDAPIHelper()
        {
        }
    }
}
#if NATIVE_RESIDUE // native pointer-swap helper (Module1)
namespace std
{
    /// <summary>
    /// Opaque native type; Exchange forwards to PassThroughAwu rather than a CopyAssign helper.
    /// </summary>
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct PointerSwapR
    {
        [SpecialName]
        public static unsafe void Exchange(PointerSwapR* ptr, PointerSwapR* arg)
        {
            // Target first, source second, exactly as received.
            Module1.PassThroughAwu(ptr, arg);
        }
    }
}
#endif
