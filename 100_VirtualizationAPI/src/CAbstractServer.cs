/*
 * Abstract base holding state shared by server subclasses: Fcp and iSCSI adapter tables, a log, an
 * adapter-list version counter and a server IP. It initializes nothing itself.
 */
namespace VirtualizationAPI
{
    using System.Collections;

    public abstract class CAbstractServer
    {
        protected System.Collections.Hashtable m_FcpAdapterList;

        protected Log m_Log;

        protected int m_nAdaptersListVersion;

        protected System.Collections.Hashtable m_iSCSIAdapterList;

        protected string m_VirtualServerIP;

        protected System.Collections.Hashtable FcpAdapterList
        {
            get { return m_FcpAdapterList; }
        }

        protected System.Collections.Hashtable iSCSIAdapterList
        {
            get { return m_iSCSIAdapterList; }
        }
    }
}
