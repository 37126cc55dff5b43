/*
 * Base for service client channels: it keeps the target SnapDriveServer, makes sure the needed
 * Windows services are running before a derived class opens its channel, and offers a credential
 * prompt that retries authentication. Derived classes supply OpenServiceChannel,
 * CloseServiceChannel and Authenticate, and PerformUserLoginCredential calls Authenticate once per
 * attempt. A static constructor checks domain membership once through WMI and keeps the answer in
 * bIsDomain, shared by all channels alongside the static user name and password fields.
 */
using System;
using System.Management;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceProcess;
using System.Windows.Forms;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Base class for the client channels to the services.
    /// </summary>
    public abstract class WCFClientChannelBase
    {
        /// <summary>
        /// The operation timeout of the service channels: no practical limit. TimeSpan.MaxValue is refused by Mono's
        /// channels (their waits take at most Int32.MaxValue milliseconds, about 24 days).
        /// </summary>
        public static readonly TimeSpan NoOperationTimeout = TimeSpan.FromMilliseconds(int.MaxValue);

        /// <summary>
        /// With bProxyOnly true only the local SDMgmtSvc is started; otherwise SWSvc on the server
        /// machine is started first, then the local one. Start failures are logged, not thrown,
        /// because every call here passes false for bException.
        /// </summary>
        protected WCFClientChannelBase(SnapDriveServer svr, bool bProxyOnly)
        {
            this.server = svr;
            if (!bProxyOnly)
            {
                StartAService(server.ServerName, "SWSvc", false);
            }
            StartAService("localhost", "SDMgmtSvc", false);
        }

        /// <summary>
        /// Starts the same services as the two-argument form with bProxyOnly false, but the local
        /// SDMgmtSvc comes before the remote SWSvc.
        /// </summary>
        protected WCFClientChannelBase(SnapDriveServer svr)
        {
            this.server = svr;
            StartAService("localhost", "SDMgmtSvc", false);
            StartAService(server.ServerName, "SWSvc", false);
        }

        /// <summary>
        /// Starts no services and does not set server; it only stores the parent and port strings
        /// in place of the defaults.
        /// </summary>
        protected WCFClientChannelBase(string parent, string port)
        {
            this.parent = parent;
            this.port = port;
        }


        /// <summary>
        /// Starts the SnapDrive service components, contained in the 
        /// SWSvc user space service on the remote machine.
        /// 
        /// This occurs because the user space service on the remote machine
        /// does not have to be running when it is common for this code
        /// to execute.
        /// </summary>
        private void StartAService(string hostName, string ServiceName, bool bException)
        {
            try
            {
                    // The service counts as found only if it is listed and Running; a listed but
                    // stopped service still leads to a start attempt.
                    ServiceController[] services = ServiceController.GetServices(hostName);
                    LogUtility.WriteLog("trying to start service: " + ServiceName + " on " + hostName);
                    bool bFound = false;
                    foreach (ServiceController svc in services)
                    {
                        if (svc.ServiceName == ServiceName)
                        {
                            if (svc.Status == ServiceControllerStatus.Running)
                            {
                                bFound = true;
                                break;
                            }
                        }
                    }

                    if (!bFound)
                    {
                        ServiceController svrCntrl;
                        svrCntrl = new ServiceController(ServiceName, hostName);

                        if (svrCntrl != null)
                        {
                            // Start throws if the service cannot be started; WaitForStatus throws
                            // System.ServiceProcess.TimeoutException if Running is not reached
                            // within one minute, which the first catch handles.
                            svrCntrl.Start();
                            svrCntrl.WaitForStatus(ServiceControllerStatus.Running,
                                TimeSpan.FromMinutes(1.0)); // wait for a max of 1 minute

                            // The list is read again to confirm the state after the wait rather
                            // than relying on the controller object.
                            services = ServiceController.GetServices(hostName);

                            foreach (ServiceController svc in services)
                            {
                                if (svc.ServiceName == ServiceName)
                                {
                                    if (svc.Status == ServiceControllerStatus.Running)

                                    {
                                        bFound = true;
                                        break;
                                    }
                                }
                            }

                            if (!bFound)
                            {
                                string StrError = String.Format("SnapDrive Web Service on machine {0} " +
                                                                "is not responding to the Web Service connection, please ensure that SnapDrive Web Service "+
                                                  
                                            "can be started on this machine.", hostName);
                                LogUtility.WriteLog(StrError);
                                // This exception is caught by the general catch below and only
                                // logged, so the caller continues either way.
                                throw new Exception(StrError);
                            }
                        }
                    }
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                string tempError = "Starting the SnapDrive service has ended in a timeout: ";
                LogUtility.WriteLog(tempError + ex.Message);

                tempError = String.Format("SnapDrive Web Service on machine {0} " +
                                          "is not responding to the Web Service connection, please ensure that SnapDrive Web Service " +
                                            "can be started on this machine", hostName);
                LogUtility.WriteLog(tempError);
                // Only here can a start failure reach the caller, and only when bException is
                // true.
                if (bException)
                {
                    throw new Exception(tempError);
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as an unreachable host or an unknown service name, is
                // logged and not rethrown.
                string tempError = "Starting the SnapDrive service components thrown exception, Reason:- " + ex.Message;
                LogUtility.WriteLog(tempError);
            }

        }

        /// <summary>
        /// Returns true only when WMI reports the local machine as part of a domain; a workgroup
        /// machine, a missing partOfDomain value or any WMI error gives false.
        /// </summary>
        public static bool IsDomain()
        {
            // Object Used To retrive current machines Infromation
            LogUtility.WriteLog("IsDomain method called");
            bool bRetVal = false; // assume false unless determned otherwise
            try
            {
                // Created the object of this class
                using (System.Management.ManagementObject mo = new System.Management.ManagementObject("Win32_ComputerSystem.Name='" +
                        System.Environment.MachineName + "'"))
                {
                    // Get loads the properties of the Win32_ComputerSystem instance named after
                    // this machine before they are read.
                    mo.Get();

                    // Bool Value Used To Check whether teh machine is a domain or not
                    if (mo["partOfDomain"] != null)
                    {
                        if ((bool)mo["partOfDomain"])
                        {
                            bRetVal = true;
                            LogUtility.WriteLog(String.Format("Domain identified is: {0}", mo["domain"]));
                        }
                        else
                        {
                            bRetVal = false;
                            LogUtility.WriteLog(String.Format("Workgroup identified is: {0}", mo["workgroup"]));
                        }
                    }
                    else
                    {
                        LogUtility.WriteLog("No domain/Workgrup member");
                        // Thrown only to reach the catch below, which logs it and leaves the
                        // result false.
                        throw new Exception("No domain/Workgrup member");
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtility.WriteLog("IsDomain has thrown an exception reason = " + ex.Message);
            }
            finally
            {
                LogUtility.WriteLog("IsDomain returned and value = " + bRetVal.ToString());
            }

            // identify if it is domain joined or in workgroup
            return bRetVal;
        }

        /// <summary>
        /// Service contract for ConfigManagementService
        /// </summary>
        public abstract SDResult OpenServiceChannel();

        /// <summary>
        /// Service contract for ConfigManagementService
        /// </summary>
        public abstract SDResult CloseServiceChannel();

        /// <summary>
        /// Called by PerformUserLoginCredential with the name and password typed into the dialog; a
        /// failed result leads to another prompt.
        /// </summary>
        public abstract SDResult Authenticate(string sName, string sPassword);

        /// <summary>
        /// Target machine and connection details read by the constructors, the service start logic
        /// and the credential prompt.
        /// </summary>
        public SnapDriveServer server;
        /// <summary>
        /// Set only by the string-based constructor; other constructors leave these defaults.
        /// </summary>
        public string parent = "";
        public string port = "808";

        /// <summary>
        /// Runs once before the first use of the class; IsDomain overwrites the preset true and
        /// returns false on any error, so bIsDomain ends false when the WMI query fails.
        /// </summary>
        static WCFClientChannelBase()
        {
            // if in a domain , NTLM else Interactive Logon Flow
            bIsDomain = true;
            szUserName = "";
            szPassword = "";

            bIsDomain = IsDomain();
        }
        public static bool bIsDomain;
        public static string szUserName;
        public static string szPassword;

        /// <summary>
        /// Prompts for credentials and calls Authenticate; on failure it recurses with iCounter
        /// plus one and gives up when a failure happens with iCounter equal to 3. For example, a
        /// first call with iCounter 1 allows three attempts, at 1, 2 and 3. Every exception,
        /// including a cancelled dialog, becomes an SDResult in this frame's catch and is returned
        /// up through the recursive calls.
        /// </summary>
        protected SDResult PerformUserLoginCredential(string name, int iCounter)
        {
            SDResult svrResult = new SDResult();
            try
            {
                CredentialsDialog credential = new CredentialsDialog(server.ServerName);

                if (name != null)
                {
                    // Set when a name is passed, which is the case on every retry.
                    credential.AlwaysDisplay = true;
                }

                credential.SaveDisplayed = false;
                credential.SaveChecked = true;
                credential.Persist = true;
                if (credential.Show(name) == DialogResult.OK)
                {

                    {
                        // attempt to authenticate the user
                        svrResult = Authenticate(credential.Name, credential.Password);
                        // On success the credentials are confirmed for saving if SaveChecked is
                        // still set; on failure they are confirmed as rejected before the retry.
                        if (!svrResult.Failed())
                        {
                            // if okay , save the credentials
                            if (credential.SaveChecked)
                                credential.Confirm(true);
                        }
                        else
                        {
                            if (iCounter == 3)
                            {
                                // A failure at counter 3 ends the retries; the catch below turns
                                // it into the returned SDResult.
                                throw new Exception(svrResult._message);
                            }
                            // We have failed for some reason, most liable to be invalid user 
                            // name / password
                            try
                            {
                                // see if we save the failed credentials
                                credential.Confirm(false);
                            }
                            catch (ApplicationException ex)
                            {
                                // A failure to record the rejected credentials is only traced and
                                // does not stop the retry.
                                System.Diagnostics.Trace.WriteLine(ex.Message);
                            }

                            iCounter++;
                            // The retry's result replaces this attempt's result, so the outermost
                            // caller sees the outcome of the last attempt.
                            svrResult = PerformUserLoginCredential(credential.Name, iCounter);
                        }

                    }
                }
                else
                {
                    // Cancelling the dialog ends the attempt without calling Authenticate.
                    throw new Exception("user did not provide the credentials");
                }
            }
            catch (Exception ex)
            {
                string errorString = string.Format("PerformUserLoginCredential " +
                                          "Exception thrown when trying to connect to service" +
                                          " instance on machine {0}.\n{1}", this.server.ServerName, ex.Message);
                LogUtility.WriteLog(errorString);


                svrResult = new SDResult(ex);
            }
            return svrResult;
        }
    }
}
