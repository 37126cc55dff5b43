/*
 * Works out which version of each remote web service a server offers. It asks the configuration
 * management service once, in the constructor, for its service list, caches the response and later
 * parses version numbers out of the listed interface URLs. Construction never throws for a failed
 * call: errors are logged and Initialized stays false. Version lookups then fall back to version
 * 10 whenever the response, the named service or a parseable version is missing.
 * GetSnapDriveVersionInfo returns the version object from the same cached response.
 */
using System;
using System.Collections.Generic;

namespace SDManagedInterfaces
{   
    public class WebServiceVersionProvider
    {
        /// <summary>
        /// Holds the response cached by the constructor, or null if the call failed.
        /// </summary>
        private GetWebServicesInfoResponse webServiceInfo;
        /// <summary>
        /// Becomes true right after GetWebServicesInfo returns. If CloseServiceChannel then throws,
        /// the flag stays true and the fetched data stays usable.
        /// </summary>
        private bool bInitialized = false;
        /// <summary>
        /// Maps 10 through 14 to the matching enum values. Any other number, for example 9 or 15,
        /// yields eWebServiceVersion_10, so a server advertising a newer version is treated like
        /// version 10.
        /// </summary>
        public static eWebServiceVersion ToeWebServiceVersion(uint iVersion)
        {
            eWebServiceVersion eVersion = eWebServiceVersion.eWebServiceVersion_10;
            if (iVersion == 10)
            {
                eVersion = eWebServiceVersion.eWebServiceVersion_10;
            }
            else if (iVersion == 11)
            {
                eVersion = eWebServiceVersion.eWebServiceVersion_11;
            }
            else if (iVersion == 12)
            {
                eVersion = eWebServiceVersion.eWebServiceVersion_12;
            }
            else if (iVersion == 13) {
                eVersion = eWebServiceVersion.eWebServiceVersion_13;
            }
            else if (iVersion == 14)
            {
                eVersion = eWebServiceVersion.eWebServiceVersion_14;
            }
            return eVersion;
        }

        public bool Initialized {
            get {
                return this.bInitialized;
            }
        }

        public WebServiceVersionProvider(SnapDriveServer svr)
        {
            try
            {
                ConfigManagementServiceClient ConfigManagementServClient = ConfigManagementClientFactory.CreateInstanceWebServiceVersionInfoChannel(svr);
                ConfigManagementServClient.channel.GetWebServicesInfo(out webServiceInfo);
                this.bInitialized = true;
                ConfigManagementServClient.CloseServiceChannel();
            }
            catch (Exception ex)
            {
                SDExceptionHandler SDExceptionHandler = new SDExceptionHandler(ex);
                String szString = String.Format("WebServiceVersionProvider::GetWebServicesInfo failed reason = {0}", ex.Message);
                LogUtility.WriteLog(szString);
            }
        }

        /// <summary>
        /// Returns the highest version found in any interface URL of the service whose name equals
        /// szServiceName, using exact, case-sensitive comparison.
        /// </summary>
        public eWebServiceVersion GetWebServiceVersionInfo(String szServiceName)
        {
            String szString;
            szString = String.Format("WebServiceVersionProvider::GetWebServiceVersionInfo called for service = {0}", szServiceName);
            LogUtility.WriteLog(szString);
            eWebServiceVersion eWebService = eWebServiceVersion.eWebServiceVersion_10;
            try
            {
                if ((this.bInitialized == false) || (this.webServiceInfo == null))
                {
                    return eWebServiceVersion.eWebServiceVersion_10;
                }
                // The loop does not stop at a match, so if two entries share the name, the later
                // entry's result wins.
                foreach (SDWebServiceInfo webserversInfo in this.webServiceInfo.WebServicesInfo)
                {
                    if (webserversInfo.ServiceName == szServiceName)
                    {
                        LogUtility.WriteLog("Found service name = " + szServiceName);
                        List<uint> ListVersions = new List<uint>();

                        foreach (SDInterfaceInfo webInterInfo in webserversInfo.Interfaces)
                        {
                            LogUtility.WriteLog("Looping interface name = " + webInterInfo.InterfaceName);
                            foreach (String sAddress in webInterInfo.URLForInterface)
                            {
                                String sWebServiceAddress = sAddress;
                                // Example: an address ending in /v_12/Endpoint gives the index of
                                // "/v_". Adding 3 skips those characters, and the next two
                                // characters "12" become 12. Exactly two characters are read: an
                                // address ending in /v_9 throws ArgumentOutOfRangeException, and
                                // /v_1x throws FormatException. Both are caught below.
                                int iIndex = sWebServiceAddress.LastIndexOf("/v_");
                                szString = String.Format("WebServiceAddress is {0} for interface name = {1} ", sWebServiceAddress, webInterInfo.InterfaceName);
                                LogUtility.WriteLog(szString);
                                if (iIndex != -1)
                                {
                                    String sVersion = sWebServiceAddress.Substring(iIndex + 3, 2);
                                    ListVersions.Add(Convert.ToUInt32(sVersion));
                                    szString = String.Format("sVersion = {0}", sVersion);
                                    LogUtility.WriteLog(szString);
                                }
                            }
                        }
                        // Sorting ascending puts the highest version last. For example, 10, 13, 11
                        // becomes 10, 11, 13, and 13 is picked.
                        ListVersions.Sort();
                        foreach (uint currVersion in ListVersions)
                        {
                            int value = (int)currVersion;
                            LogUtility.WriteLog("Outputing array value = " + value.ToString());
                        }
                        // If no URL of the service contains a version, the result is 10.
                        uint iVersion = 10;
                        LogUtility.WriteLog("Length of array is " + ListVersions.Count.ToString());
                        if (ListVersions.Count > 0)
                        {
                            iVersion = ListVersions[ListVersions.Count - 1];
                            String szTemInfo = String.Format("Last Version from array is {0}",iVersion.ToString());
                            LogUtility.WriteLog(szTemInfo);
                        }
                        else
                        {
                            LogUtility.WriteLog("Length of array is 0");
                        }
                        eWebService = WebServiceVersionProvider.ToeWebServiceVersion(iVersion);
                    }
                }
            }
            catch (Exception ex)
            {
                String szError;
                szError = String.Format("WebServiceVersionProvider::GetWebServiceVersionInfo failed reason = {0} for service = {1}", ex.Message, szServiceName);
                LogUtility.WriteLog(szError);
            }
            finally
            {
                // Runs on every path, including the early return, so the log always shows the
                // value actually returned.
                String szFinal = String.Format("WebServiceVersionProvider::GetWebServiceVersionInfo returned for service = {0} return value = {1}", szServiceName, eWebService.ToString());
                LogUtility.WriteLog(szFinal);
            }
            return eWebService;
        }

        /// <summary>
        /// Returns the cached SnapDriveVersion for any szServiceName, which is used only in log
        /// text. It checks only for a null response, not Initialized.
        /// </summary>
        public SDVersionInfo GetSnapDriveVersionInfo(String szServiceName)
        {
            String szString;
            szString = String.Format("WebServiceVersionProvider::GetSnapDriveVersionInfo called for service = {0}", szServiceName);
            LogUtility.WriteLog(szString);
            if (this.webServiceInfo == null)
            {
                return null;
            }
            try
            {
                return this.webServiceInfo.SnapDriveVersion; 
            }
            catch (Exception ex)
            {
                String szError;
                szError = String.Format("WebServiceVersionProvider::GetSnapDriveVersionInfo failed reason = {0} for service = {1}", ex.Message, szServiceName);
                LogUtility.WriteLog(szError);
            }
            finally
            {
                String szFinal = String.Format("WebServiceVersionProvider::GetSnapDriveVersionInfo returned for service = {0}", szServiceName);
                LogUtility.WriteLog(szFinal);
            }
            // Reached only if reading the property throws.
            return null;
        }
    }
}
