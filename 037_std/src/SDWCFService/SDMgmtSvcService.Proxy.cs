using System;
using SDManagedInterfaces;

namespace SDWCFService
{
    public partial class SDMgmtSvcService
    {
        /// <summary>
        /// Which host serves a client's calls for ServerName (the member of ISDMgmtSvcService that was
        /// missing). This computer serves itself; any other host is served through this computer's proxy services
        /// (the ".../SnapDrive/SC/..." hosts of SDWCFSCServiceFactory), which the local client reaches as "localhost"
        /// and which forward to the host's storage service under its own name.
        /// </summary>
        public virtual SDResult GetProxy(string ServerName, ref string Proxy, ref string szHostName, ref bool bServerCore)
        {
            LogUtility.WriteLog("SDMgmtSvcService GetProxy called for " + ServerName);
            szHostName = ServerName;
            if (IsLocalHost(ServerName))
            {
                Proxy = ServerName;
                bServerCore = false;
            }
            else
            {
                Proxy = "localhost";
                bServerCore = true;
            }
            return new SDResult();
        }
    }
}
