/*
 * Represents a remote host the client connects to, and the proxy through which it is reached. The
 * server class stores the upper-cased name and the port, then creates a ProxyServer. The
 * ProxyServer asks the management service for a proxy name and flags a Server Core host without
 * .NET when that name differs from the server name. GetModifiedConnectionString then rewrites
 * endpoint paths and host names for such hosts. ValidateConnction tests a version-info call and,
 * for untrusted domains, retries with stored or prompted credentials. GetServerInformation is the
 * connect step: it detects the service version, fetches system information and fills the server's
 * descriptive fields and connection status.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.ServiceModel;
using Microsoft.Win32;
using System.ServiceProcess;

namespace SDManagedInterfaces
{
    [Serializable]
    public class ProxyServer
    {
        /// <summary>
        /// The proxy name starts out as the server name, and Initialize then queries the real one;
        /// the server must already have its name set, which its constructor ensures by creating the
        /// proxy last.
        /// </summary>
        public ProxyServer(SnapDriveServer svr)
        {
            // Kept so that Initialize can query the proxy again later.
            srv1 = svr;
            this.szProxyName = svr.ServerName;
            LogUtility.WriteLog("Server  = " + svr.ServerName + ", Proxy = " + this.szProxyName);
            Initialize();
        }

        /// <summary>
        /// True when the queried proxy name differs from the server name; set by Initialize.
        /// </summary>
        public bool bSCAndNoDotNet = false;
        /// <summary>
        /// bServerCore and szHostAsciiName are filled by reference from the remote GetProxy call;
        /// when that call fails, the host name keeps its previous value.
        /// </summary>
        public bool bServerCore = false;
        public string szHostAsciiName = string.Empty;

        private SnapDriveServer srv1;
        /// <summary>
        /// Can be called again to refresh the proxy; it resets the Server Core flag before
        /// querying.
        /// </summary>
        public void Initialize()
        {
            bServerCore = false;
            LogUtility.WriteLog("UpdateProxy Server  = " + srv1.ServerName + ", Proxy = " + this.szProxyName);
            this.szProxyName = GetProxy(srv1);
            // Equals is an ordinal, case-sensitive comparison, so a proxy name that differs from
            // the server name only in letter case still sets the flag.
            this.bSCAndNoDotNet = !this.szProxyName.Equals(srv1.ServerName);
            LogUtility.WriteLog("Host = " + srv1.ServerName + ", Proxy = " + this.szProxyName + ", Server core = " + this.bSCAndNoDotNet);
        }

        public bool IsSCAndNoDotNet()
        {
            return bSCAndNoDotNet;
        }

        /// <summary>
        /// For a proxied host, every "/SnapDrive/" in a connection string is replaced with
        /// "/SnapDrive/SC/".
        /// </summary>
        public static string TobeReplacedString = "/SnapDrive/SC/";
        public static string repalceString = "/SnapDrive/";

        /// <summary>
        /// Starts as the server name in the constructor, then Initialize replaces it with the
        /// queried proxy.
        /// </summary>
        string szProxyName = string.Empty;
        public string ProxyName
        {
            get { return szProxyName; }
            set
            {
                szProxyName = value;
            }
        }

        /// <summary>
        /// Rewrites only when bSCAndNoDotNet is set; for example, with server SRV1 and proxy P1, a
        /// string holding SRV1 and /SnapDrive/X comes out with P1 and /SnapDrive/SC/X, and every
        /// occurrence is replaced case-sensitively.
        /// </summary>
        public string GetModifiedConnectionString(string conStr, string serverName)
        {
            string returnString;
            if (this.bSCAndNoDotNet)
                returnString = conStr.Replace(repalceString, TobeReplacedString).Replace(serverName, szProxyName);
            else
                returnString = conStr;

            LogUtility.WriteLog("GetModifiedConnectionString Input Str :" + conStr + " Output : " + returnString);
            return returnString;


        }

        /// <summary>
        /// The server name is the fallback, and the remote call overwrites it by reference; any
        /// exception, including a failure to connect, leaves the server name as the proxy.
        /// </summary>
        string GetProxy(SnapDriveServer svr)
        {
            string proxyString = "";
            try
            {
                proxyString = svr.ServerName;
                SDMgmtSvcServiceClientFactory.CreateInstance(svr).channel.GetProxy(svr.ServerName, ref proxyString, ref szHostAsciiName, ref bServerCore);
            }
            catch (Exception ex)
            {
                SDExceptionHandler sdex = new SDExceptionHandler(ex);
                string strMessage = sdex.sdResult._message;
                proxyString = svr.ServerName;
                LogUtility.WriteLog("Finding Proxy returned an exception with message = " + strMessage + " for server = " + svr.ServerName + ", Proxy name is set same as Servername");
            }
            LogUtility.WriteLog("Proxy is set to   =  " + proxyString + ", for server = " + svr.ServerName + " szHostAsciiName " + szHostAsciiName);
            return proxyString;
        }
    }

    public class SDServerConnectionStatus
    {

        public static string NOT_CONNECTED = "Not Connected";
        public static string CONNECTED = "Connected";
        public static string ESTABLISHING_CONNECTION = "Establishing Connection...";

        /// <summary>
        /// Maps the status enum to display text; any value other than the two cases handled,
        /// including connected, gives "Connected".
        /// </summary>
        public static string ToString(CONNECTION_STATUS status)
        {
            string szstatus = CONNECTED;
            switch (status)
            {
                case CONNECTION_STATUS.e_NOT_CONNECTED:
                    szstatus = NOT_CONNECTED;
                    break;
                case CONNECTION_STATUS.e_ESTABLISHING_CONNECTION:
                    szstatus = ESTABLISHING_CONNECTION;
                    break;
            }

            return szstatus;
        }
    }

    [Serializable]
    public class SnapDriveServer
    {

        /// <summary>
        /// ValidateConnction prompts for credentials only when this is false, and it resets the
        /// flag to true after a failed validation.
        /// </summary>
        public bool bTrustedDomain = true; //true for remote server

        /// <summary>
        /// The proxy is created in finally, after the name and port have been stored, because
        /// ProxyServer reads ServerName through this object.
        /// </summary>
        public SnapDriveServer(string strServer, string sPortNo)
        {
            try
            {
                connectionStatus = CONNECTION_STATUS.e_ESTABLISHING_CONNECTION;
                // Stored upper-cased; later host-name checks use case-insensitive comparisons.
                strServer = strServer.ToUpper();
                this.PortNo = sPortNo;
                this.szServer = strServer;
                bTrustedDomain = true;
            }
            finally
            {
                proxyServer = new ProxyServer(this);
            }
        }


        public bool IsTrustedDomain
        {
            get { return bTrustedDomain; }
            set { bTrustedDomain = value; }
        }

        /// <summary>
        /// This function will call any method of SDService and will return true or not based
        /// on the connection
        /// This will send the netncredential also. This function will be called only if one setup SnapDrive service, 
        /// Not for agent service. For agent server, it always run in localsystem account, so it should have 
        /// administrator privilege.
        /// </summary>
        /// <returns></returns>
        public bool ValidateConnction()
        {

            // Limits the prompt-and-retry rounds that follow a failed first attempt without
            // credentials.
            int maxAttempts = 3; //3 times loop for the user to put correct username and password.
            bool bResult = false;
            bool bProceed = false;
            try
            {
                // Any exception while creating the version-info channel is treated as a failed
                // connection.
                ConfigManagementServiceClient config = ConfigManagementClientFactory.CreateInstanceWebServiceVersionInfoChannel(this);
                bResult = true;
                config.CloseServiceChannel();
                LogUtility.WriteLog("ValidateConnection succeeded without user credential");

            }
            catch (Exception e)
            {
                LogUtility.WriteLog("ValidateConnection  = " + e.Message);
            }

            if (!bResult)
            {
                //We could not connect to the remote host, If it is not using the
                //trusted credentails. remember the call we made is from the NT service, so the calls will go anonymosly, in that 
                // case ws2ceclient wont transfer the credentials also, we need to pass the credentials and call it explicity
                for (int i = 0; i < maxAttempts; ++i)
                {
                    
                    // In a trusted domain the retry loop stops at once, so a single failed attempt
                    // ends validation.
                    if (this.IsTrustedDomain) // If we are trusted, dont bother, we can not get connected any how.
                        break;

                    CredentialsDialog cd = new CredentialsDialog(szServer);
                    // Stored credentials are tried only in the first round; if both the user name
                    // and the password come back non-null, the dialog is skipped for that round.
                    if (CREDWRAPPER.HasCredentials(szServer) && !bProceed && i == 0)
                    {

                        string szUser = null;
                        string szPwd = null;
                        CREDWRAPPER.GetUserInfo(szServer,out szUser, out szPwd);
                        UserName = szUser;
                        PassWord = szPwd;
                        if (UserName != null && PassWord != null)
                        {
                            bProceed = true;
                        }
                        LogUtility.WriteLog("Has credential for UserName" + UserName);
                    }
                    // If the dialog is cancelled, UserName and PassWord keep their previous
                    // values, and the retry below uses them.
                    if (!bProceed)
                    {
                        if (szServer != null)
                            cd.AlwaysDisplay = true;

                        cd.SaveDisplayed = false;
                        cd.SaveChecked = true;
                        cd.Persist = true;

                        if (cd.Show() == DialogResult.OK)
                        {
                            UserName = cd.Name;
                            PassWord = cd.Password;
                        }
                        // Reset so that a successful retry confirms the credentials entered in the
                        // dialog.
                        bProceed = false;
                    }

                    // The retry runs with the UserName and PassWord now set on this object.
                    try
                    {
                        ConfigManagementServiceClient config = ConfigManagementClientFactory.CreateInstanceWebServiceVersionInfoChannel(this);
                        bResult = true;
                        config.CloseServiceChannel();
                        // Confirmed as valid only when the dialog supplied the credentials, not
                        // when they came from storage.
                        if (!bProceed)
                            cd.Confirm(true);

                        LogUtility.WriteLog("ValidateConnection succeeded with user credential for user" + UserName);
                    }


                    catch (Exception)
                    {
                        // The entry is rejected and bProceed is cleared, so the next round shows
                        // the dialog.
                        cd.Confirm(false);
                        bProceed = false;
                        continue;
                    }

                    //beacuse we should know the connection is successfull, or not;
                    break;
                }
            }

            // A failed validation clears the credentials and restores the trusted flag, so later
            // calls skip the prompts unless the flag is set to false again.
            if (!bResult)
            {
                UserName = null;
                PassWord = null;
                IsTrustedDomain = true;
            }
            return bResult;
        }

        private string szServer; // server ip address or name
        private string szPort;

        private string szDomain;
        private string _clusterName;
        private string szVersion;

        private bool _bClusterNode;
        private string _lastDiskRefreshTime;
        private CONNECTION_STATUS connectionStatus;
        private string szGUID;

        private List<VDInfo> lunlist;

        public VDSysInfoBuffer sysInfo;
        public string szErrorMessage;

        private bool bLocalMachine = false;
        private bool bMPIOPresent = false;
        private bool bGuestOs = false;
        private ModuleStatus moduleStatus;
        private bool bIsAnyiSCSIInstalled = false;
        private List<String> ipAddressList = null;
        private bool bHyperVRoleEnabled = false;

        /// <summary>
        /// Set by GetServerInformation; until then the version field holds its default of version
        /// 10.
        /// </summary>
        public WebServiceVersionProvider webServiceVersionprovider;
        public eWebServiceVersion eCurrentWebServiceVersion = eWebServiceVersion.eWebServiceVersion_10;
        /// <summary>
        /// Version 10 maps to an empty suffix, so the base address is used; any other version gives
        /// "/v_" followed by the enum's underlying number, so an underlying value of 12 would give
        /// "/v_12".
        /// </summary>
        public string WebServiceVersionToString()
        {
            string szWebVer = "";

            if (eCurrentWebServiceVersion == eWebServiceVersion.eWebServiceVersion_10) // Base URl is always the older one.
            {
                szWebVer = "";
            }
            else
            {
                szWebVer = string.Format("/v_{0}", Convert.ToUInt32(eCurrentWebServiceVersion));
            }

            return szWebVer;
        }

        public ProxyServer proxyServer;

        public List<String> IPAddressList
        {
            get { return ipAddressList; }
        }

        public bool MPIOPresent
        {
            get { return bMPIOPresent; }
            set
            {
                bMPIOPresent = value;
            }
        }

        public bool ISCSIInstalled
        {
            get { return bIsAnyiSCSIInstalled; }
            set
            {
                bIsAnyiSCSIInstalled = value;
            }
        }

        public string strUserName;
        public string UserName
        {
            get { return strUserName; }
            set { strUserName = value; }
        }

        public string strPwd;

        public string PassWord
        {
            get { return  strPwd; }
            set { strPwd = value; }
        }

        private string szOEMName = "UnKnown";
        private string szCPUArchitecture = "UnKnown";

        public static string GaldaLorFullName = "Example Storage Systems";
        /// <summary>
        /// Labels that GetServerInformation assigns to OEMName and CPUArchitecture based on the
        /// reported enum values.
        /// </summary>
        public static string IBM_STR = "IBM";
        public static string GALDALOR_STR = "GaldaLor";
        public static string IA64_STR = "IA64";
        public static string X64_STR = "x64";
        public static string X86_STR = "x86";

        public string PortNo
        {
            get { return szPort; }
            set
            {
                szPort = value;
            }
        }

        public string OEMName
        {
            get { return szOEMName; }
            set { szOEMName = value; }
        }

        private string szHostName = string.Empty;
        public string HostName
        {
            get { return szHostName; }
            set
            {
                szHostName = value;
            }
        }

        public string CPUArchitecture
        {
            get { return szCPUArchitecture; }
            set { szCPUArchitecture = value; }
        }

        /// <summary>
        /// The default system type, kept until GetHyperVSystemDetails or the guest-OS check
        /// replaces it.
        /// </summary>
        private string szSystemType = "Physical Machine";

        public static string strTypeUnknown = "Unknown";
        public static string strTypePhysicalMachine = "Physical Machine";
        public static string strHyperVTypeVirtualMachine = "HyperV Virtual Machine";
        public static string strEsxTypeVirtualMachine = "ESX Virtual Machine";

        public ModuleStatus Modulestatus
        {
            get { return moduleStatus; }
            set
            {
                moduleStatus = value;
            }
        }
        public bool LocalMachine
        {
            get { return bLocalMachine; }
            set { bLocalMachine = value; }
        }

        public bool IsGuestOs
        {
            get { return bGuestOs; }
            set { bGuestOs = value; }
        }

        /// <summary>
        /// Read-only outside the class; only the constructor and GetServerInformation change it.
        /// </summary>
        public CONNECTION_STATUS ConnectionStatus
        {
            get { return connectionStatus; }
        }

        public List<VDInfo> Lunlist
        {
            get
            {
                return this.lunlist;
            }

            set
            {
                this.lunlist = value;
            }
        }

        public string Status
        {
            get { return SDServerConnectionStatus.ToString(connectionStatus); }
        }

        /// <summary>
        /// Holds the last error message recorded by GetServerInformation or GetHyperVSystemDetails;
        /// neither method clears it on success.
        /// </summary>
        public string ErrorString
        {
            get { return szErrorMessage; }
        }

        /// <summary>
        /// An empty server name returns false before any parsing; a host name that is not an IP
        /// literal makes Parse throw, which is logged and also gives false.
        /// </summary>
        public bool IsIPv6Address()
        {
            bool bIsIPv6Address = false;

            if (this.szServer.Length <= 0)
            {
                return bIsIPv6Address;
            }

            IPAddress inputServerIPAddress = null;

            try
            {
                inputServerIPAddress = IPAddress.Parse(this.szServer);

                // Compares the enum names as text, since AddressFamily.InterNetworkV6 and
                // ProtocolFamily.InterNetworkV6 both print as "InterNetworkV6".
                if (inputServerIPAddress.AddressFamily.ToString() == System.Net.Sockets.ProtocolFamily.InterNetworkV6.ToString())
                {
                    bIsIPv6Address = true;
                }
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("IsIPV6Address failed with error Message = " + e.Message);
            }

            return bIsIPv6Address;
        }

        public SDResult GetLicenseInformation()
        {
            LogUtility.WriteLog("GetLicenseInformation method called");
            List<ModuleStatus> lstModuleStatus = null;
            SDResult sdResult = new SDResult();
            try
            {
                LUNProvisioningClientFactory.CreateInstance(this).channel.GetLicenseInformation(out lstModuleStatus);
                // Only the first module status is kept; an empty or null list throws, and the
                // catch turns that into an error result.
                Modulestatus = lstModuleStatus[0];

            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("GetLicenseInformation thrown an exception reason : " + ex.Message);
                SDExceptionHandler sdEx = new SDExceptionHandler(ex);
                sdResult = sdEx.sdResult;
            }
            finally
            {
                LogUtility.WriteLog("GetLicenseInformation method returned");
            }
            return sdResult;
        }

        public SDResult SetLicenseInformation(ModuleStatus modulestatus)
        {
            SDResult sdResult = new SDResult();
            LogUtility.WriteLog("SetLicenseInformation method called");
            try
            {
                LUNProvisioningClientFactory.CreateInstance(this).channel.SetLicenseInformation(modulestatus);
                // The local copy is updated only after the remote call succeeds.
                Modulestatus = modulestatus;
            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("SetLicenseInformation thrown an exception reason : " + ex.Message);
                SDExceptionHandler sdEx = new SDExceptionHandler(ex);
                sdResult = sdEx.sdResult;
            }
            finally
            {
                LogUtility.WriteLog("SetLicenseInformation method returned");
            }
            return sdResult;
        }

        /// <summary>
        /// A failed role check is logged and treated as not enabled; a failure while creating the
        /// client or fetching the details sets szErrorMessage and leaves szSystemType as it was.
        /// </summary>
        private void GetHyperVSystemDetails()
        {
            LogUtility.WriteLog("GetHyperVSystemDetails method called");

            try
            {
                HyperVManagementClient channel = HyperVManagementClientFactory.CreateInstance(this);
                bool bRoleEnabled = false;
                try
                {
                    channel.channel.IsHyperVRoleEnabled(out bRoleEnabled);
                }
                catch (Exception ex1)
                {
                    LogUtility.WriteLog("HyperVManagementClientFactory.IsHyperVRoleEnabled() thrown an exception with message = " + ex1.Message + " for server = " + this.ServerName);
                }
                this.bHyperVRoleEnabled = bRoleEnabled;
                HyperVSystemDetails vmInfo = new HyperVSystemDetails();
                vmInfo.type = M_ESystemModel.TYPE_UNKNOWN;

                LogUtility.WriteLog("GetServerInformation method called for server = " + this.ServerName + " ?type=" + szSystemType);
                channel.channel.GetHypervSystemDetails(out vmInfo);

                // Any type not listed here leaves szSystemType unchanged.
                switch (vmInfo.type)
                {
                    case M_ESystemModel.TYPE_UNKNOWN:
                        szSystemType = strTypeUnknown;
                        LogUtility.WriteLog("GetServerInformation method called for server = " + this.ServerName + " Utype=" + szSystemType);
                        break;
                    case M_ESystemModel.TYPE_PHYSICAL_MACHINE:
                        szSystemType = strTypePhysicalMachine;
                        LogUtility.WriteLog("GetServerInformation method called for server = " + this.ServerName + " Ptype=" + szSystemType);
                        break;
                    case M_ESystemModel.TYPE_VIRTUAL_MACHINE:
                        szSystemType = strHyperVTypeVirtualMachine;
                        LogUtility.WriteLog("GetServerInformation method called for server = " + this.ServerName + " Vtype=" + szSystemType);
                        break;
                }

            }
            catch (Exception e)
            {
                SDExceptionHandler exHandler = new SDExceptionHandler(e);
                szErrorMessage = exHandler.sdResult._message;
                LogUtility.WriteLog("GetHyperVSystemDetails returned an exception with message = " + szErrorMessage + " for server = " + this.ServerName);
            }
            finally
            {
                LogUtility.WriteLog("GetHyperVSystemDetails method returned");
            }
        }

        // Connect is here
        public SDResult GetServerInformation(bool bGetAllNodesInformation)
        {
            // Starts empty and is later replaced by the path-management call's result, so a
            // connected server returns whatever that call reported.
            SDResult sdResult = new SDResult();

            try
            {
                // The version is detected first, because the HyperV details below are fetched only
                // when it is newer than version 10.
                webServiceVersionprovider = new WebServiceVersionProvider(this);
                eCurrentWebServiceVersion = webServiceVersionprovider.GetWebServiceVersionInfo(ServiceEndPointName.LUNProvisioningService);

                connectionStatus = CONNECTION_STATUS.e_ESTABLISHING_CONNECTION;
                LogUtility.WriteLog("GetServerInformation method called for server : " + this.ServerName);
                LUNProvisioningClientFactory.CreateInstance(this).channel.GetVirtualDiskSystemInfo(bGetAllNodesInformation, out sysInfo);
                if (eCurrentWebServiceVersion > eWebServiceVersion.eWebServiceVersion_10)
                {
                    GetHyperVSystemDetails();
                }

                // assign version information
                this.szDomain = sysInfo.szDomainName;
                this.szVersion = sysInfo.szVersionString;
                // An OEM type other than these two leaves OEMName at its previous value, which is
                // "UnKnown" on a new object; the same rule applies to the CPU architecture below.
                if (sysInfo.eOEMType == M_EOEMTYPE.TYPE_IBM)
                {
                    OEMName = IBM_STR;
                }
                else if (sysInfo.eOEMType == M_EOEMTYPE.TYPE_GALDALOR)
                {
                    OEMName = GALDALOR_STR;
                }

                if (sysInfo.eCPUArchitType == M_ECPUARCHITTYPE.TYPE_IA64)
                {
                    CPUArchitecture = IA64_STR;
                }
                else if (sysInfo.eCPUArchitType == M_ECPUARCHITTYPE.TYPE_X64)
                {
                    CPUArchitecture = X64_STR;
                }
                else if (sysInfo.eCPUArchitType == M_ECPUARCHITTYPE.TYPE_X86)
                {
                    CPUArchitecture = X86_STR;
                }

                if (sysInfo == null)
                {
                    LogUtility.WriteLog("GetServerInformation returned null");
                    return null;
                }

                LogUtility.WriteLog("GetServerInformation method called for server : " + sysInfo.szHostName);
                bCSVEnabled = sysInfo.bCSVEnabled;

                //For SCandNoDotNet, The Hostname is taken as Machine Name. No need of that hack here.
                //If the machine is server core and does not contain .net framework server, then
                //the output will have the .Net in its name and should be trimmed, To fix a hack
                //SDPS-Svc returns its host with the name without assuming the
                //fact that it may be equal to the server core name. 
                //For this case, the actual AsciiFormat of hostname, which uses punicode and compares
                //is used here.
                szHostName = sysInfo.szHostName;
                // For a proxied Server Core host, the ASCII host name from the proxy query
                // replaces the reported name, and the node comparisons below use it.
                if (proxyServer.IsSCAndNoDotNet())
                {
                    szHostName = this.proxyServer.szHostAsciiName;
                    LogUtility.WriteLog("GetServerInformation szHostAsciiName set from Servercore system : " + szHostName);
                }

                string strMachineName = Environment.MachineName;
                // A case-insensitive match with the local machine name marks the connection as
                // local; this code never resets LocalMachine to false.
                if (string.Compare(this.szHostName, strMachineName, true) == 0)
                {
                    LocalMachine = true;
                }


                LogUtility.WriteLog("Checking whether iscsi initiator is installed on server " + szHostName);
                // Only the node whose name matches the host is scanned; within it, any iSCSI
                // driver entry from the listed vendor sets the flag, and this method never clears
                // it.
                if ((sysInfo.ulNumNodes >= 1) && (sysInfo.Buffer != null))
                {
                      LogUtility.WriteLog("if condition statisfied");
                      for (ulong y = 0; y < sysInfo.ulNumNodes; ++y)
                      {
                          LogUtility.WriteLog("Inside for loop y = " + y + " node name = " + sysInfo.Buffer[(int)y].szNodeName + ", hostname = " +szHostName );
                          if (string.Compare( this.szHostName, sysInfo.Buffer[(int)y].szNodeName, true )== 0)
                          {
                              LogUtility.WriteLog("this.szHostName == sysInfo.Buffer.szNodeName");
                              for (ulong z = 0; ((sysInfo.Buffer[(int)y].DriverPropBuffer != null) && (z < (ulong)sysInfo.Buffer[(int)y].DriverPropBuffer.Count)); ++z)
                              {
                                  LogUtility.WriteLog("inside for loop and loop until sysInfo.Buffer[(int)y].DriverPropBuffer.Count");
                                  if ((sysInfo.Buffer[(int)y].DriverPropBuffer != null) && (sysInfo.Buffer[(int)y].DriverPropBuffer[(int)z].driverType == M_EDriverType.eDriverType_ISCSI) && (sysInfo.Buffer[(int)y].DriverPropBuffer[(int)z].iscsi != null) && (sysInfo.Buffer[(int)y].DriverPropBuffer[(int)z].iscsi.vendorType == M_EISCSIVendor.eISCSIVendor_EVTETO))
                                  {
                                      bIsAnyiSCSIInstalled = true;
                                      LogUtility.WriteLog("Iscsi initiator is installed on the server " + szHostName);
                                  }
                              }

                              // Only the first matching node is examined.
                              break;
                          }
                      }
                }

                // Second pass over the nodes: the matching node marks this object as a cluster
                // node only when the system reports clustering.
                for (int i = 0; i < (int)sysInfo.ulNumNodes; ++i)
                {
                    if (string.Compare(this.szHostName, sysInfo.Buffer[i].szNodeName, true) == 0)
                    {
                        if (sysInfo.bClusterSystem)
                        {
                            LogUtility.WriteLog("this.szHostName is identified as cluster system");
                            bClusterNode = true;
                            ClusterName = sysInfo.szClusName;
                        }
                        break;
                    }
                }

                GetLicenseInformation(); //It never returns error.

                MPIOInfo mpioInfo;
                sdResult = PathManagementClientFactory.CreateInstance(this).channel.GetNTAPDSMInfo(szHostName, out mpioInfo);
                // An empty message signals success; otherwise MPIOPresent keeps its previous value
                // and the result carrying that message is returned.
                if (sdResult._message.Length == 0)// the only way to check for no error.
                {
                    MPIOPresent = mpioInfo.MPIOPresent;
                }

                LogUtility.WriteLog("MPIO present = " + MPIOPresent.ToString());
                // The status is set to connected before the guest-OS query; if that query throws,
                // the catch sets it back to not connected.
                connectionStatus = CONNECTION_STATUS.e_CONNECTED;

                // The guest-OS check is skipped for a proxied Server Core host, which leaves
                // IsGuestOs as it was.
                if (!this.proxyServer.IsSCAndNoDotNet())
                {
                    bool bIsGuestOs = false;
                    VirtualServerManagementClientFactory.CreateInstance(this).channel.IsGuestOs(out bIsGuestOs);
                    IsGuestOs = bIsGuestOs;
                }

                // A guest OS overrides any type derived from HyperV with the ESX label.
                if (IsGuestOs)
                {
                    szSystemType = strEsxTypeVirtualMachine;
                }
            }
            catch (Exception ex)
            {
                // Every failure in the sequence ends here: the message is kept for ErrorString,
                // the status becomes not connected, and the handler's result is returned.
                SDExceptionHandler exHandler = new SDExceptionHandler(ex);
                szErrorMessage = exHandler.sdResult._message;
                LogUtility.WriteLog("GetServerInformation returned an exception with message = " + szErrorMessage + " for server = " + ServerName);
                connectionStatus = CONNECTION_STATUS.e_NOT_CONNECTED;
                sdResult = exHandler.sdResult;
            }

            LogUtility.WriteLog("GetServerInformation method returned for server = " + ServerName);
            return sdResult;
        }

        public string ServerName
        {
            get { return szServer; }
            set
            {
                szServer = value;
            }
        }

        public string LastDiskRefreshTime
        {
            get { return _lastDiskRefreshTime; }
            set { _lastDiskRefreshTime = value; }
        }

        public bool bClusterNode
        {
            get { return _bClusterNode; }
            set { _bClusterNode = value; }
        }

        public string ClusterName
        {
            get { return _clusterName; }
            set { _clusterName = value; }
        }

        public string DomainName
        {
            get { return szDomain; }
            set { szDomain = value; }
        }

        public string Version
        {
            get { return szVersion; }
            set { szVersion = value; }
        }

        public string GUID
        {
            get { return szGUID; }
            set { szGUID = value; }
        }

        public string SystemType
        {
            get { return szSystemType; }
            set { szSystemType = value; }
        }
        public bool HyperVRoleEnabled
        {
            get
            {
                return bHyperVRoleEnabled;
            }
            set
            {
                bHyperVRoleEnabled = value;
            }
        }

        /// <summary>
        /// Copied from the system information during GetServerInformation.
        /// </summary>
        private bool bCSVEnabled = false;

        public bool CSVEnabled
        {
            get { return bCSVEnabled; }
            set { bCSVEnabled = value; }
        }
    }
}
