/*
 * Stores, reads, validates and disables the server credentials kept under a HKEY_LOCAL_MACHINE
 * registry key, and probes the local machine and the remote server for related facts.
 * StoreUserCredentials compares new values with those already stored, writes the encrypted
 * password, user name and URL, and reinitializes the instance so it reads the new values.
 * DeleteVSCredentials and IsEsxEnabled share the enabled flag that StoreUserCredentials sets.
 * IsGuestOS checks the local BIOS serial number and computer model through WMI. Other members
 * check a web service URL or a login, find the current VM among the server's VirtualMachine
 * objects, and compare IP address strings.
 */
using System;
using System.Web.Services.Protocols;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.Web.Services;
using System.Threading;
using System.Management;
using VimApi;

namespace VirtualizationAPI
{
    // CEsxServer - Collects all the data from EvteTo Ilfs esx Server/VI3.5
    public partial class CEsxServer : CAbstractServer, IVirtualServer
    {
        /// <summary>
        /// Reads the BIOS serial number through WMI and reports whether it marks this machine. A
        /// missing or null serial number gives false.
        /// </summary>
        private bool IsVmareBiosID()
        {
            m_Log.TraceEvent(TraceEventType.Error, 2, "Start private CEsxServer::IsVmareBiosID()");
            bool bEvtetoFlag = false;
            string strResult = null;
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
                // Each returned BIOS row overwrites strResult, so if WMI returns several rows,
                // only the last one's serial number is tested.
                foreach (ManagementObject mB in mos.Get())
                {
                    strResult = (string)mB["SerialNumber"];
                }

                if (null != strResult)
                {
                    // Either substring is enough. String.Contains is an ordinal, case-sensitive
                    // match, so a serial number in another letter case does not count.
                    if ((strResult.Contains("EvteTo-")) || (strResult.Contains("VMW")))
                        bEvtetoFlag = true;
                }
            }
            catch (ManagementException mex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, "CEsxServer::IsVmareBiosID() - Failed to get :{0}", mex.Message);
                // Only ManagementException is converted to a COMException here. Other exceptions,
                // such as an invalid cast if SerialNumber is not a string, propagate unchanged to
                // IsGuestOSInternal, which wraps them there.
                throw new COMException(string.Format("Failed to get SerialNumber- {0}", mex.Message));
            }

            m_Log.TraceEvent(TraceEventType.Error, 2, "IsVmareBiosID: bEvtetoFlag = {0}", bEvtetoFlag);
            return bEvtetoFlag;
        }

        /// <summary>
        /// Reads the computer system model through WMI and reports whether it contains the marker
        /// text. Unlike the BIOS check, it tests a single substring.
        /// </summary>
        private bool IsVmareModelName()
        {
            m_Log.TraceEvent(TraceEventType.Error, 2, "Start private CEsxServer::IsVmareModelName()");
            bool bEvtetoFlag = false;
            string strResult = null;
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystem");
                foreach (ManagementObject mB in mos.Get())
                {
                    // Keeps the first non-null Model value. Later rows are read but ignored, which
                    // is the opposite of the BIOS loop, where the last row wins.
                    if (null == strResult)
                    {
                        strResult = (string)mB["Model"];
                    }
                }

                if (null != strResult)
                {
                    // An ordinal, case-sensitive substring test, so a model name with the marker
                    // in other casing returns false.
                    if (strResult.Contains("EvteTo"))
                    {
                        bEvtetoFlag = true;
                    }
                }
            }
            catch (ManagementException mex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, 
                    "CEsxServer::IsVmareModelName() - Failed to get VMTOOLS registry:{0}", mex.Message);
                throw new COMException(string.Format("Failed to get Model - {0}", mex.Message));
            }

            m_Log.TraceEvent(TraceEventType.Error, 2, "IsVmareModelName: bEvtetoFlag = {0}", bEvtetoFlag);
            return bEvtetoFlag;
        }

        /* ---- API to find evteto machine
         * 
         */
        private bool IsGuestOSInternal()
        {
            // Combines the model and BIOS checks into one answer for IsGuestOS. Any exception from
            // either check becomes a COMException, so callers have only one exception type to
            // handle.
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start private CEsxServer::IsGuestOSInternal()");
            bool bEvtetoFlag = false;
            try
            {
                // The || short-circuits: when the model check already returns true, no BIOS query
                // is made. The BIOS query runs only when the model check gives false.
                if (IsVmareModelName() || IsVmareBiosID())
                    bEvtetoFlag = true;
            }
            catch (Exception ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, 
                    "CEsxServer::IsGuestOSInternal() - Failed to get VMTOOLS registry:{0}", ex.Message);
                // Wraps every exception, including the COMException the helpers already throw, so
                // the final message nests both texts, for example "Failed to identify evteto
                // machine - Failed to get Model - ...".
                throw new COMException(string.Format("Failed to identify evteto machine - {0}", ex.Message));
            }
            finally
            { }
            m_Log.TraceEvent(TraceEventType.Critical, 1, "End CEsxServer::IsGuestOSInternal():{0}", bEvtetoFlag);
            return bEvtetoFlag;
        }

        /// <summary>
        /// Saves a URL and login to the registry key named by strRegKey. When b_frmInstaller is
        /// true, it writes unconditionally, creates the key if needed and also sets the retry flag.
        /// Otherwise the key must already exist, and the values are rewritten and the instance
        /// reinitialized only when something changed. Either way, the enabled flag is set to 1 on
        /// success.
        /// </summary>
        public VIR_API_STATUS StoreUserCredentials(string strRegKey, string strUrl, string strUserName,
            string strPassword, bool b_frmInstaller)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::StoreUserCredentials()");
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            WaitForReInitialize();
            RegistryKey regKeys = null;
            try
            {
                // The non-installer path opens with write access and needs the key to exist.
                // OpenSubKey returns null for a missing key, which is turned into an exception
                // below.
                if (false == b_frmInstaller)
                {
                    regKeys = Registry.LocalMachine.OpenSubKey(strRegKey, true); ;
                    if (null != regKeys)
                    {
                        // Defaults to an empty string when no URL is stored. IsIPSame returns
                        // false for an empty argument, so a first configuration always counts as a
                        // change.
                        String currentIp = (String)regKeys.GetValue(CESXStringConstants.REG_URL, String.Empty);
                        String hostName = GetHostNameFromUrl(strUrl);
                        String userName = (String)regKeys.GetValue(CESXStringConstants.REG_USERNAME);
                        String password = (String)regKeys.GetValue(CESXStringConstants.REG_PASSWORD);

                        // Decrypts only a non-empty stored password. A missing value stays null,
                        // so it never equals a supplied password, and the change branch runs.
                        if((null != password ) && (password.Length > 0))
                        {
                            password = DecryptPassword(password);
                        }

                        // Any one difference triggers a rewrite. For example, a stored URL of
                        // "srv1" with the same host name passed in still counts as different,
                        // because IsIPSame cannot parse a host name and returns false. User and
                        // password are compared with ordinal string equality.
                        if ((IsIPSame(hostName, currentIp) == false) || (strUserName != userName) || (strPassword != password))
                        {
                            // The registry is then written from the fields m_password, m_username
                            // and m_VirtualServerIP, not from the arguments. What lands in the key
                            // is therefore whatever those fields hold after this call.
                            SetUserCredentials(strUrl, strUserName, strPassword);
                            //update registry.
                            regKeys.SetValue(CESXStringConstants.REG_PASSWORD,
                                CUtility.Encrypt(m_password), RegistryValueKind.String);

                            regKeys.SetValue(CESXStringConstants.REG_USERNAME, m_username, RegistryValueKind.String);
                            regKeys.SetValue(CESXStringConstants.REG_URL, m_VirtualServerIP, RegistryValueKind.String);
                            ///Initializing to read new credentials which from registry.
                            Uninitialize();
                            // Uninitialize runs before Initialize so the instance drops its
                            // current state and rebuilds it from the values just written to the
                            // registry.
                            Initialize();
                        }
                        //Esx Enabled or ReEnabled, require to enabled registry.
                        regKeys.SetValue(CESXStringConstants.REG_ESXENABLED, 1, RegistryValueKind.DWord);
                    }
                    else
                    {
                        Exception ex = new Exception(CESXStringErrors.ESX_REGKEYOPENFAILED);
                        throw ex;
                    }
                }
                else
                {
                    // Credentials are set on the instance before the key is touched. CreateSubKey
                    // opens the key for writing, creating it if it is absent, so a fresh install
                    // needs no existing key.
                    SetUserCredentials(strUrl, strUserName, strPassword);
                    regKeys = Registry.LocalMachine.CreateSubKey(strRegKey);
                    if (null != regKeys)
                    {
                        regKeys.SetValue(CESXStringConstants.REG_PASSWORD,
                            CUtility.Encrypt(m_password), RegistryValueKind.String);

                        regKeys.SetValue(CESXStringConstants.REG_USERNAME, m_username, RegistryValueKind.String);
                        regKeys.SetValue(CESXStringConstants.REG_URL, m_VirtualServerIP, RegistryValueKind.String);
                        regKeys.SetValue(CESXStringConstants.REG_ESXENABLED, 1, RegistryValueKind.DWord);

                        // The retry flag is written only on the installer path. The non-installer
                        // path leaves any existing retry value as it is.
                        regKeys.SetValue(CESXStringConstants.REG_ESXRETRY, 1, RegistryValueKind.DWord);
                    }
                    else
                    {
                        Exception ex = new Exception(CESXStringErrors.ESX_REGKEYOPENFAILED);
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = VIR_API_STATUS.eError;
                // Runs inside the catch, before the finally block closes regKeys, so
                // ResetUserCredentials receives the key while it is still open. regKeys is null
                // here when the key could not be opened or created.
                ResetUserCredentials(strUrl, strUserName, strPassword, regKeys);
                m_Log.TraceEvent(TraceEventType.Critical, 1, 
                    "CEsxServer::StoreUserCredentials() - Failed to store user credentails:{0}", ex.Message);
                // Because every failure ends in this throw, the eError assigned above is never
                // returned. Callers see failure only as a COMException, and a normal return is
                // always eSuccess.
                throw new COMException(string.Format("Failed to store user credentails - {0}", ex.Message));
            }
            finally
            {
                if (null != regKeys)
                {
                    // The key is closed on success and on failure, after the catch block has
                    // finished with it.
                    regKeys.Close();
                }
            }

            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::StoreUserCredentials()");
            return ret;
        }

        /// <summary>
        /// Cleaning up registry settings while uninstall SD client components.
        /// </summary>
        public VIR_API_STATUS DeleteVSCredentials()
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::DeleteVSCredentials()");
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            WaitForReInitialize();
            RegistryKey regKeys = null;
            try
            {
                regKeys = Registry.LocalMachine.OpenSubKey(CESXStringConstants.REG_VMWAREESX, true);
                if (null != regKeys)
                {
                    // Nothing is removed: only the enabled flag is set to 0. The stored URL, user
                    // and password stay in place, and IsEsxEnabled reports false afterwards.
                    regKeys.SetValue(CESXStringConstants.REG_ESXENABLED, 0, RegistryValueKind.DWord);
                }
                else
                {
                    Exception ex = new Exception(CESXStringErrors.ESX_REGKEYOPENFAILED);
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                ret = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1, 
                    "CEsxServer::DeleteVSCredentials() - Failed to Disable ESX settings:{0}", ex.Message);
                throw new COMException(string.Format("Failed to disable esx settings - {0}", ex.Message));
            }
            finally
            {
                if (null != regKeys)
                {
                    regKeys.Close();
                }
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::DeleteVSCredentials()");
            return ret;
        }

        public VIR_API_STATUS GetUserCredentials(out EsxServerUserCredentials usrCrd)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::GetUserCredentials()");
            VIR_API_STATUS bResult = VIR_API_STATUS.eSuccess;
            WaitForReInitialize();
            // The out fields are given empty strings first so the caller gets defined values even
            // when reading the registry fails.
            usrCrd.Password = "";
            usrCrd.url = "";
            usrCrd.userName = "";

            try
            {
                // ReadUserCredentialsFromRegistry is expected to fill m_password,
                // m_VirtualServerIP and m_username, which are copied out only on eSuccess. Any
                // status other than eSuccess or eError is returned as is, with empty strings.
                bResult = ReadUserCredentialsFromRegistry();

                if (VIR_API_STATUS.eSuccess == bResult)
                {
                    usrCrd.Password = m_password;
                    usrCrd.url = m_VirtualServerIP;
                    usrCrd.userName = m_username;
                }
                else if (VIR_API_STATUS.eError == bResult)
                {
                    bResult = VIR_API_STATUS.eError;
                    m_Log.TraceEvent(TraceEventType.Critical, 1, 
                        "CEsxServer::GetUserCredentials() - Could not read the user credentials from the registry ");
                    // This COMException is caught by the catch block of this same method. The
                    // caller therefore never sees an exception from here, only eError with empty
                    // credentials.
                    throw new COMException
                        (string.Format("VirtualCenter or ESX Server settings not enabled,please re-install SnapDrive"));
                }
            }
            catch (Exception ex)
            {
                // Every failure, including exceptions from the registry read, ends as eError.
                // Unlike the other public methods in this class, nothing is rethrown.
                bResult = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1, 
                    "CEsxServer::GetUserCredentials() -  - Could not read the user credentials from the registry: {0}", ex.Message);
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                "Finish CEsxServer::GetUserCredentials()");
            return bResult;
        }

        public VIR_API_STATUS ValidateVSCredentials(string strURL, string strUserName, string strPassword)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                "Start CEsxServer::ValidateVSCredentials()");
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            string strConnect;
            // The connection message from ValidateUserCredentials is discarded. A failed login
            // still arrives as the COMException thrown there, not as an error status.
            ret = ValidateUserCredentials(strURL, strUserName, strPassword, out strConnect);
            m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                "Finish CEsxServer::ValidateVSCredentials(): Status:{0}", ret.ToString());
            return ret;
        }

        public VIR_API_STATUS ValidateSMVIConfigDetails(string strIp, uint iPort)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                "Start CEsxServer::ValidateSMVIConfigDetails():IP:{0},Port:{1}", strIp, iPort);
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            WaitForReInitialize();
            string sErrorString = string.Empty;
            string url = string.Empty;
            try
            {
                url = "https://" + strIp + ":" + Convert.ToString(iPort) + "/smvi/services/hvss?wsdl";
                // ServicePointManager settings apply to the whole AppDomain, so this callback also
                // decides certificate acceptance for any later HTTPS request made in the process.
                ServicePointManager.ServerCertificateValidationCallback =
                    new RemoteCertificateValidationCallback(ESXCertificateValidation);
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                    "CEsxServer::ValidateSMVIConfigDetails():URL:{0}", url);
                // The timeout is in milliseconds, so the request waits 40 seconds before failing
                // with a WebException.
                request.Timeout = 40000;
                // HttpWebRequest throws a WebException for error status codes. This check rejects
                // any other non-200 success reply, such as 204, and the using block disposes the
                // response either way.
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    // if the default page is returned without error and with a success code;   
                    // then we have what appears to be a valid web service;  
                    if (response.StatusCode != HttpStatusCode.OK)
                        throw new Exception("Error locating web service");
                }
            }
            // trap the timeout exception and handle it   
            // differently than other exceptions;   
            catch (WebException webEx)
            {
                // Timeouts, refused connections and HTTP error codes arrive here. The method
                // reports them as eError instead of throwing, so callers must check the returned
                // status.
                sErrorString = string.Format("Web Exception during connect to web service at :{0}, InnerException:{1}",
                    url, webEx.InnerException);
                ret = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Error, 5, 
                    "CEsxServer::ValidateSMVIConfigDetails():{0}", sErrorString);
            }
            // handle all other exceptions here..   
            catch (Exception ex)
            {
                sErrorString = string.Format("Exception during connect to web service at \"{0}\":\r\n{1}", url, ex);
                m_Log.TraceEvent(TraceEventType.Error, 5, 
                    "CEsxServer::ValidateSMVIConfigDetails():Error{0}", sErrorString);
                ret = VIR_API_STATUS.eError;
                /// Ignore any exception while validating, its happnes when server recovery
            }
            return ret;
        }

        /// <summary>
        /// Checks that a URL, user and password can log in. With no open connection, the values
        /// become the instance's credentials and a connection is made. With an open connection, a
        /// separate session is logged in and out, so the current connection and its stored
        /// credentials are left as they are.
        /// </summary>
        public VIR_API_STATUS ValidateUserCredentials(string strUrl, string strUser, 
            string strPassword, out string strConnect)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                "Start CEsxServer::ValidateUserCredentials()");
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            WaitForReInitialize();
            strConnect = "";
            bool b_ret = false;
            try
            {
                // Only the unconnected path changes instance state: SetUserCredentials replaces
                // the stored credentials before ConnectToEsxServer is tried.
                if (false == m_bConnection)//not connected
                {
                    SetUserCredentials(strUrl, strUser, strPassword);
                    b_ret = ConnectToEsxServer();
                }
                else
                {
                    // The open connection stays; the given credentials log in on a session of their own.
                    string host = (strUrl.IndexOf("//") > 0) ? GetHostNameFromUrl(strUrl) : strUrl;
                    VimService vimService = new VimService();
                    vimService.Url = CESXStringConstants.URL_START + (IsIPV6Address(host) ? "[" + host + "]" : host) + CESXStringConstants.URL_END;
                    // A new cookie container gives this VimService its own session cookie, kept
                    // apart from the open connection's session.
                    vimService.CookieContainer = new CookieContainer();
                    vimService.Timeout = SOCKET_TIME_OUT;
                    // Reuses the existing m_ServiceInstanceRef to fetch the server's service
                    // content, which supplies the session manager needed for Login.
                    ServiceContent serviceContent = vimService.RetrieveServiceContent(m_ServiceInstanceRef);
                    vimService.Login(serviceContent.sessionManager, strUser, strPassword, null);
                    // Logging out right after a successful login ends the test session, so
                    // validation leaves no extra session open on the server.
                    vimService.Logout(serviceContent.sessionManager);
                }
                // strConnect is set to "Passed" only when no exception occurred. On failure it
                // carries the exception message.
                strConnect = "Passed";
                m_Log.TraceInformation("CEsxServer::ValidateUserCredentials() - Successfully connected");
                b_ret = true;
            }
            catch (Exception ex)
            {
                ret = VIR_API_STATUS.eError;
                strConnect = ex.Message;
                m_Log.TraceEvent(TraceEventType.Critical, 1, 
                    "CEsxServer::ValidateUserCredentials() - Failed to validate Esx Server user credentails:Exception message: {0}", ex.Message);
                // The COMException text is the original message with a leading space, so callers
                // get the server's or network's own wording.
                throw new COMException(string.Format(" {0}", ex.Message));
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                "Finish CEsxServer::ValidateUserCredentials()");

            return ret;
        }


        public VIR_API_STATUS IsVMHavingSnapshots(out bool bVMHasSnapshots)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::IsVMHavingSnapshots()");
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            bVMHasSnapshots = false;
            try
            {
                bVMHasSnapshots = true;
                // When connected, the result reflects whether GetVirtualMachineSnapshotInfo
                // returns snapshot information for m_CurrentVMMoRef; a null result means false. No
                // connection attempt is made here.
                if (m_bConnection)
                {
                    VirtualMachineSnapshotInfo virmachinesnapshot = GetVirtualMachineSnapshotInfo(m_CurrentVMMoRef);
                    if (null != virmachinesnapshot)
                    {
                        bVMHasSnapshots = true;

                    }
                    else
                        bVMHasSnapshots = false;
                }
                else
                    m_Log.TraceEvent(TraceEventType.Verbose, 5, "CEsxServer::IsVMHavingSnapshots()- ConnectToServer failed.");
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as eError rather than rethrown, unlike most
                // public methods in this class.
                ret = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Error, 2, 
                    "CEsxServer::IsVMHavingSnapshots() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}",
                    ex.GetType().Name, ex.Message, ex.StackTrace);
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::IsVMHavingSnapshots()");
            return ret;
        }

        /// <summary>
        /// Lists every VirtualMachine object under the server's root folder through the property
        /// collector, then passes them to FindVMbyBiosId to pick the one matching this machine.
        /// Throws a COMException naming the local machine and server host when no match is found.
        /// Returns the matching managed object reference.
        /// </summary>
        private VimApi.ManagedObjectReference IsVMPartofESXServer(VimService vmService, ServiceContent ServiceContentGCV)
        {
            m_Log.TraceEvent(TraceEventType.Information, 4, "Start CEsxServer::IsVMPartofESXServer()");
            VimApi.ManagedObjectReference currentvm = null;
            try
            {
                m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::IsVMPartofESXServer() - Getting Virtual Machines.");

                ObjectContent[] vmObjects = null;

                try
                {
                    // - Create Property Spec.
                    PropertySpec propertySpec = new PropertySpec();
                    // Only objects of type VirtualMachine are reported. Folders and datacenters
                    // reached on the way are traversed but never reported.
                    propertySpec.type = "VirtualMachine";
                    // Now create Object Spec.
                    ManagedObjectReference rootfolder = ServiceContentGCV.rootFolder;

                    SelectionSpec sspec = new SelectionSpec();
                    // A SelectionSpec with only a name refers back to the TraversalSpec of the
                    // same name, f2cespec below. This is what makes folder traversal recursive at
                    // any depth.
                    sspec.name = "RecurseFolder";

                    TraversalSpec dcrvfolder = new TraversalSpec();
                    dcrvfolder.type = "Datacenter";
                    dcrvfolder.path = "vmFolder";
                    // From a Datacenter, traversal follows its vmFolder and then recurses through
                    // sspec into the folder tree under it. skip keeps the folder itself out of the
                    // results.
                    dcrvfolder.skip = true;
                    dcrvfolder.skipSpecified = true;
                    dcrvfolder.selectSet = new SelectionSpec[] { sspec };

                    TraversalSpec f2cespec = new TraversalSpec();
                    f2cespec.type = "Folder";
                    f2cespec.path = "childEntity";
                    // From any Folder, traversal follows childEntity into nested folders through
                    // the recursive reference and into datacenters through dcrvfolder, which
                    // covers both nesting styles.
                    f2cespec.selectSet = new SelectionSpec[] { sspec, dcrvfolder };
                    f2cespec.skip = true;
                    f2cespec.skipSpecified = true;
                    // Giving f2cespec the name "RecurseFolder" links it to sspec. If the two names
                    // differ, the recursive reference cannot be resolved.
                    f2cespec.name = sspec.name;

                    ObjectSpec objectSpec = new ObjectSpec();
                    objectSpec.obj = rootfolder;
                    // The root folder is the starting point only and is not itself checked against
                    // the VirtualMachine property spec.
                    objectSpec.skip = true;
                    objectSpec.skipSpecified = true;
                    objectSpec.selectSet = new SelectionSpec[] { f2cespec };

                    // Create Property Filter Spec
                    PropertyFilterSpec vmFilterSpec = new PropertyFilterSpec();
                    vmFilterSpec.objectSet = new ObjectSpec[] { objectSpec };
                    vmFilterSpec.propSet = new PropertySpec[] { propertySpec };

                    m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                        "Finish CEsxServer::IsVMPartofESXServer() - Getting Virtula Machines part");

                    PropertyFilterSpec[] vmFilterSpecList = new PropertyFilterSpec[] { vmFilterSpec };
                    // A single RetrieveProperties call returns all matching objects at once. Any
                    // failure is logged, then rethrown to the outer catch, which logs it again.
                    vmObjects = vmService.RetrieveProperties(ServiceContentGCV.propertyCollector, vmFilterSpecList);
                }
                catch (Exception ex)
                {
                    m_Log.TraceEvent(TraceEventType.Critical, 1,
                        "CEsxServer::IsVMPartofESXServer() - Caught Exception:\n Name : " + ex.GetType().Name + " Message : " + ex.Message + " Trace : " + ex.StackTrace);
                    throw ex;
                }
                m_Log.TraceEvent(TraceEventType.Information, 4, 
                    "Finish CEsxServer::IsVMPartofESXServer() - Figuring out the current VM");
                // vmObjects may be null when the server returns no virtual machines. Matching is
                // left entirely to FindVMbyBiosId.
                currentvm = FindVMbyBiosId(vmObjects);
                if (null == currentvm)
                {
                    m_Log.TraceEvent(TraceEventType.Critical, 1, 
                        "CEsxServer::IsVMPartofESXServer() failed :VM not Found");
                    // GetHostNameFromUrl extracts the server host from the service URL for the
                    // error text, which is formatted from CESXStringErrors.ESX_INVALIDIP.
                    throw new COMException(string.Format(CESXStringErrors.ESX_INVALIDIP, Environment.MachineName,
                        GetHostNameFromUrl(vmService.Url)));
                }
            }
            catch (Exception ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1,
                    "CEsxServer::IsVMPartofESXServer() - Caught Exception:\n Name : " + ex.GetType().Name + " Message : " + ex.Message + " Trace : " + ex.StackTrace);
                throw ex;
            }
            m_Log.TraceEvent(TraceEventType.Information, 4, "Finish CEsxServer::IsVMPartofESXServer()");


            return (currentvm);
        }

        /// <summary>
        /// Fetches properties of one managed object, with no traversal. A null or empty properties
        /// array requests all properties, otherwise only the listed paths. Null inputs raise an
        /// exception.
        /// </summary>
        private ObjectContent[] GetObjectPropertiesForConnectedObjects(VimService vmServiceCO,
            ServiceContent serviceContentCO, ManagedObjectReference mobj, string[] properties)
        {
            try
            {
                if ((mobj != null) && (vmServiceCO != null) && (serviceContentCO != null))
                {
                    PropertyFilterSpec objPropertyFilterSpec = new PropertyFilterSpec();
                    objPropertyFilterSpec.propSet = new PropertySpec[] { new PropertySpec() };
                    // For example, properties { "name" } sets all to false and pathSet to that one
                    // path, while null or an empty array sets all to true.
                    objPropertyFilterSpec.propSet[0].all = (properties == null || properties.Length == 0);
                    // allSpecified mirrors all, so when all is false the flag is left out of the
                    // request and only pathSet decides which properties come back.
                    objPropertyFilterSpec.propSet[0].allSpecified = objPropertyFilterSpec.propSet[0].all;
                    objPropertyFilterSpec.propSet[0].type = mobj.type;
                    objPropertyFilterSpec.propSet[0].pathSet = properties;

                    objPropertyFilterSpec.objectSet = new ObjectSpec[] { new ObjectSpec() };
                    objPropertyFilterSpec.objectSet[0].obj = mobj;
                    // skip is false so the starting object itself is reported. With no selectSet,
                    // it is the only object returned.
                    objPropertyFilterSpec.objectSet[0].skip = false;

                    PropertyFilterSpec[] objPropertyFilterSpecList = new PropertyFilterSpec[] { objPropertyFilterSpec };
                    return vmServiceCO.RetrieveProperties(serviceContentCO.propertyCollector, objPropertyFilterSpecList);
                }
                else
                {
                    m_Log.TraceEvent(TraceEventType.Critical, 1, 
                        "GetObjectPropertiesForConnectedObjects(): Managed Object is NULL ");
                    // The null check covers all three inputs, and the exception passes through the
                    // catch below, where it is logged a second time and rethrown.
                    throw new Exception(string.Format("Managed Object/Vmservice/serviceContent is NULL"));
                }
            }
            catch (Exception ex)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 1, 
                    "CEsxServer::GetObjectPropertiesForConnectedObjects(): {0}", ex.Message);
                throw ex;
            }
        }
        public VIR_API_STATUS IsGuestOS(out bool bGuestOS)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::IsGuestOS()");
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            try
            {
                // Returns eSuccess with the result in bGuestOS. On failure it rethrows the
                // COMException from IsGuestOSInternal, so eError is never actually returned.
                bGuestOS = IsGuestOSInternal();
            }
            catch (Exception ex)
            {
                ret = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Error, 2,
                    "CEsxServer::IsGuestOS() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}",
                    ex.GetType().Name, ex.Message, ex.StackTrace);
                throw ex;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::IsGuestOS()");
            return ret;
        }

        public VIR_API_STATUS IsEsxEnabled(out bool bEsxEnabled)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::IsEsxEnabled()");
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            RegistryKey regKeys = null;
            try
            {
                // Opened read-only. A missing key is not an error: it means the settings were
                // never stored, and the method reports false with eSuccess.
                regKeys = Registry.LocalMachine.OpenSubKey(CESXStringConstants.REG_VMWAREESX);
                if (regKeys != null)
                {
                    // Convert.ToInt32 maps a missing value (null) to 0. A string value such as "1"
                    // is parsed, so both a DWORD and a string 1 count as enabled.
                    Int32 esxenabled = Convert.ToInt32(regKeys.GetValue(CESXStringConstants.REG_ESXENABLED));
                    regKeys.Close();
                    // Only exactly 1 counts as enabled. The 0 written by DeleteVSCredentials, or
                    // any other number, gives false.
                    if (1 == esxenabled)
                    {
                        bEsxEnabled = true;
                    }
                    else
                    {
                        bEsxEnabled = false;
                    }
                }
                else
                {
                    bEsxEnabled = false;
                    m_Log.TraceEvent(TraceEventType.Information, 4, "EvteTo Esx Server Settings not enabled");
                }
            }
            catch (Exception ex)
            {
                ret = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Error, 2,
                    "CEsxServer::IsEsxEnabled() - Caught Exception:\n\tName: {0}\n]tMessage: {1}\n]tTrace: {2}",
                    ex.GetType().Name, ex.Message, ex.StackTrace);
                throw ex;
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::EsxEnabled()");
            return ret;
        }

        public VIR_API_STATUS EncryptPassword(String strPassword)
        {
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Start CEsxServer::EncryptPassword()");
            VIR_API_STATUS ret = VIR_API_STATUS.eSuccess;
            RegistryKey regKeys = null;
            try
            {
                string strpassword = CUtility.Encrypt(strPassword);
                // CreateSubKey opens the fixed key for writing, or creates it when it is absent.
                // The encrypted text is stored there, not returned to the caller.
                regKeys = Registry.LocalMachine.CreateSubKey(CESXStringConstants.REG_VMWAREESX);
                if (null != regKeys)
                {
                    // The value name is the literal "Password", while the other methods in this
                    // class use the CESXStringConstants names when they read and write
                    // credentials.
                    regKeys.SetValue("Password", strpassword, RegistryValueKind.String);
                    m_Log.TraceEvent(TraceEventType.Verbose, 5, 
                        "CEsxServer::EncryptPassword() - Encrypted password stored");
                }
                else
                {
                    Exception ex = new Exception(CESXStringErrors.ESX_REGKEYOPENFAILED);
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                ret = VIR_API_STATUS.eError;
                m_Log.TraceEvent(TraceEventType.Critical, 1, 
                    "CEsxServer::EncryptPassword() - Encrypt Failed: {0}", ex.Message);
                throw new COMException(string.Format("Failed to encrypt password - {0}", ex.Message));
            }
            finally
            {
                if (null != regKeys)
                {
                    regKeys.Close();
                }
            }
            m_Log.TraceEvent(TraceEventType.Verbose, 5, "Finish CEsxServer::EncryptPassword()");
            return ret;
        }

        public bool IsIPV6Address(string strName)
        {
            bool bRet = false;
            // An empty string returns false without parsing. A null argument throws at this Length
            // check, before the try block.
            if (strName.Length <= 0)
            {
                return bRet;
            }

            IPAddress ipaddress = null;
            try
            {
                ipaddress = IPAddress.Parse(strName);
                // AddressFamily and ProtocolFamily both name the IPv6 member InterNetworkV6, so
                // their string forms match only for a parsed IPv6 address. A host name such as
                // "srv1" fails to parse and is logged, and false is returned.
                if (ipaddress.AddressFamily.ToString() == ProtocolFamily.InterNetworkV6.ToString())
                {
                    // IP address is v6
                    bRet = true;
                }
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 5, 
                    "IsIPV6Address failed with error Message = " + e.Message);
            }

            return bRet;
        }

        public bool IsIPSame(string strIP1, string strIP2)
        {
            bool bRet = false;
            // An empty argument on either side returns false. StoreUserCredentials relies on this,
            // because the stored URL defaults to an empty string.
            if ((strIP1.Length <= 0) || (strIP2.Length <= 0))
            {
                return bRet;
            }

            IPAddress ip1 = null;
            IPAddress ip2 = null;
            try
            {
                ip1 = IPAddress.Parse(strIP1);
                ip2 = IPAddress.Parse(strIP2);
                // Compares parsed addresses, so different spellings of one address count as equal.
                // If either string is a host name, Parse throws, the catch logs it and false is
                // returned.
                return ip1.Equals(ip2);
            }
            catch (Exception e)
            {
                m_Log.TraceEvent(TraceEventType.Critical, 5, 
                    "IsIPSame failed with error Message = " + e.Message);
            }
            return bRet;
        }

        public static bool IsWin2k8OrLater()
        {
            OperatingSystem os = Environment.OSVersion;

            if (os.Platform != PlatformID.Win32NT)
                return false;

            // Any Windows NT version with a major number of 6 or higher gives true. Non-NT
            // platforms always give false.
            if (os.Version.Major >= 6)
                return true;

            return false;
        }

        /// <summary>
        /// Determines if OS is Windows 2003 or above depending on the OS
        /// MAJOR version returned by Environment.OSVersion.
        /// </summary>
        public static bool IsWin2k3OrLater()
        {
            OperatingSystem os = Environment.OSVersion;

            if (os.Platform != PlatformID.Win32NT)
                return false;

            // The test is only major version 5 or higher on the NT platform, so every NT release
            // with a major number of 5 returns true.
            if (os.Version.Major >= 5)
                return true;

            return false;
        }
    }
}
