/*
 * Static helpers used across this layer: string and exception conversions, a map from SDAPIErrors
 * values to resource messages, retrying existence checks for files and directories, and registry
 * reads for an install path, a license string and a clone depth. FileExists and DirectoryExists
 * poll a path up to MaxRetry times, sleeping retryInterval between attempts, and return an
 * SDAPIErrors code with an out message instead of throwing. IsLicensedOnHost chains the pieces: it
 * takes the install path from the registry, checks for a native library there with one FileExists
 * attempt, reads the license value and passes it to the native check. Each registry reader uses
 * the 64-bit HKLM view and goes through GetRegistryKeyValue, which turns a missing key, a missing
 * value or an error into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Microsoft.Win32;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    /// <summary>
    /// Collection of Utilities
    /// </summary>
    public static class CommonUtilityExtensions
    {
        /// <summary>
        /// Win32 entry point behind GetFileAttributes. SetLastError=true is what lets
        /// Marshal.GetLastWin32Error in FileExists read the failure reason after a call returns
        /// 0xFFFFFFFF.
        /// </summary>
        [DllImport ("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetFileAttributes")]
        private static extern uint GetFileAttributesWin32(string lpFileName);

        // Off Windows there is no kernel32: the attributes come from System.IO, and a failure leaves
        // the Win32 error that FileExists reads (5 access denied, 2 not found) in unixLastError.
        [ThreadStatic]
        private static int unixLastError;

        /// <summary>
        /// Picks the attribute source by platform and returns 0xFFFFFFFF on failure either way, so
        /// FileExists needs only one failure test. Any path that resolves, a directory included,
        /// yields real attributes; on Unix the FileAttributes flags are cast to uint.
        /// </summary>
        private static uint GetFileAttributes(string lpFileName)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix) return GetFileAttributesWin32(lpFileName);
            // UnauthorizedAccessException maps to 5, and every other exception, a missing path
            // included, maps to 2. So on Unix FileExists sees only these two errors and never
            // reaches its 1907/1008 branch.
            try { return (uint)File.GetAttributes(lpFileName); }
            catch (UnauthorizedAccessException) { unixLastError = 5; }
            catch (Exception) { unixLastError = 2; }
            return 0xFFFFFFFF;
        }

        /// <summary>
        /// Found by file name through the normal library search at its first call, not through the
        /// path IsLicensedOnHost checks. A missing library fails at that call with
        /// DllNotFoundException, which IsLicensedOnHost catches, leaving its result false.
        /// </summary>
        [DllImport("LicenseManage.dll", CharSet = CharSet.Auto)]
        private static extern bool IsLicenseKeyValid(string lpLicenseKey, byte current_pid);

        /// <summary>
        /// Copies the string character by character into a new SecureString. The plain string stays
        /// in memory, the result is left writable, and disposing it falls to the caller. A null
        /// receiver throws NullReferenceException at ToCharArray; an empty string gives an empty
        /// SecureString.
        /// </summary>
        public static SecureString ToSecure(this string current)
        {
            SecureString secureString = new SecureString();
            foreach (char c in current.ToCharArray())
            {
                secureString.AppendChar(c);
            }
            return secureString;
        }

        /// <summary>
        /// Lookup table for GetSDErrorCodeMessage. The resource strings are read once, when the
        /// class is first used. A duplicated key would make the type initializer throw, so every
        /// member of this class would then fail.
        /// </summary>
        private static  Dictionary<SDAPIErrors,string> sdapiMmessageMap  = new Dictionary<SDAPIErrors,string>() 
                               {   
                                { SDAPIErrors.SDCONSTS_SD_SUCCESS,SDResources.COMMONUT_SUCCEEDED_313},
                                {SDAPIErrors.SDCONSTS_SD_FAIL_NOT_IMPLEMENTED,SDResources.COMMONUT_NOTIMPLEME_314},  
                                 { SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED,SDResources.COMMONUT_ACCESSDENI_315}, 
                                { SDAPIErrors.SDCONSTS_SD_FAIL_INVALID_INPUT,SDResources.COMMONUT_INVALIDINP_316},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_JUNCTION,SDResources.COMMONUT_SPECIFIEDH_317},  
                                 { SDAPIErrors.SDCONSTS_SD_FAIL_OBJ_NAME_NOT_FOUND,SDResources.COMMONUT_SPECIFIEDO_318},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_CANT_PROCESS_COMMAND,SDResources.COMMONUT_OPERATIONP_319},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_DFM_NOT_CONNECT,SDResources.COMMONUT_DFMISNOTCO_320},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_DFM_NO_LOGIN,SDResources.COMMONUT_DFMISNOTPR_321},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_MOUNT_POINT_LIMIT,SDResources.COMMONUT_MOUNTPOINT_322},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_UNSUPPORTED_VERSION,SDResources.COMMONUT_UNSUPPORTE_323},  
                                 { SDAPIErrors.SDCONSTS_SD_FAIL_INVALID_STORAGE_LAYOUT,SDResources.COMMONUT_INVALIDSTO_324},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_NO_HOST_INITIATORS,SDResources.COMMONUT_NOHOSTINIT_325}, 
                                 { SDAPIErrors.SDCONSTS_SD_FAIL_OPERATION_NOT_SUPPORT,SDResources.COMMONUT_NOTSUPPORT_326},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_DATASET_NOT_FOUND,SDResources.COMMONUT_DATASETNOT_327},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_DATASET_MEMBER_NOT_FOUND,SDResources.COMMONUT_DATASETMEM_328},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_ILLEGAL_DATASET,SDResources.COMMONUT_ILLEGALDAT_329},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_LUN_ALREADY_MAPPED,SDResources.COMMONUT_LUNALREADY_330},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_INVALID_LUN,SDResources.COMMONUT_INVALIDLUN_331},
                                {SDAPIErrors.SDCONSTS_SD_FAIL_SNAPSHOT_ALREADY_EXISTS,SDResources.COMMONUT_SNAPSHOTNA_332},
                                { SDAPIErrors.SDCONSTS_SD_FAIL_REMOTE_SERVER_CONNECTION_LOST,SDResources.COMMONUT_SNAPDRIVEI_333}}; 

        /// <summary>
        /// Returns the mapped message for a known value. For an unmapped value it fills the
        /// COMMONUT_ERROROCCUR_199 format with the enum value, which prints its name, or its number
        /// if the value is undefined. Example: SDCONSTS_SD_FAIL is not in the table, so it comes
        /// back through the format string with its name inserted.
        /// </summary>
        public static string GetSDErrorCodeMessage(this SDAPIErrors sdError)
        {
            // TryGetValue overwrites this on both hit and miss; the initial value is never
            // returned.
            string value=string.Empty;

            if (sdapiMmessageMap.TryGetValue(sdError, out value))
            {
                return value;
            }
            return string.Format(SDResources.COMMONUT_ERROROCCUR_199,sdError);
        }

        /// <summary>
        /// Wraps an exception as an SDMessage whose code is always the generic SDCONSTS_SD_FAIL,
        /// whatever the exception type. Only Message and Source are carried over, not the stack
        /// trace or inner exceptions. A null exception gets the unknown-error text and no Source.
        /// </summary>
        public static SDMessage ToSDMessage (this Exception error)
		{
			SDMessage sdMessage= new SDMessage();
			if( error == null)
			{
				sdMessage.SDError = (int)SDAPIErrors.SDCONSTS_SD_FAIL;
                sdMessage.Message = SDResources.COMMONUT_UNKNOWNERR_198;
				return sdMessage;
			}

            sdMessage.Message = error.Message;
            sdMessage.Source = error.Source;
            sdMessage.SDError = (int)SDAPIErrors.SDCONSTS_SD_FAIL;
			return sdMessage;
		}

        /// <summary>
        /// Check the existence of a file, warning: If the file doesn't exist, no error message carried back.
        /// </summary>
        /// <param name="filePath">Path of the file</param>
        /// <param name="retryInterval">retry interval in milliseconds.</param>
        /// <param name="MaxRetry">Max retry</param>
        /// <param name="errMessage">Output message if there are errors</param>
        /// <returns>
        /// errorCode:
        ///            0: success, the file exists;
        ///            104: Unsuccessful, the file doesn't exist;
        ///            100: access denied.
        /// </returns>
        public static int FileExists(string filePath, int retryInterval, long MaxRetry, out string errMessage)
        {
            // errCode and errMessage always reflect the last attempt. Success clears the message,
            // and access or password failures set it. The not-found branch leaves the message as
            // it was, so a plain not-found result returns it empty, as the summary warns.
            int errCode = 0;
            errMessage = string.Empty;

            try
            {
                PelnetiaLogger.LogBeginFunction();
                // A null or empty path returns at once, without retrying or sleeping, with the
                // access-denied code and the invalid-input message. The finally block still logs
                // the function end.
                if (string.IsNullOrEmpty(filePath))
                {
                    PelnetiaLogger.LogTrace("Path is the empty.", null, null);
                    errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED;
                    errMessage = string.Format(SDResources.COMMONUT_INVALIDINP_316);
                    return errCode;
                }

                PelnetiaLogger.LogTrace("Check to see if it's due to the accessibility", null, null);
                PelnetiaLogger.LogTrace(filePath, null, null);

                // trial counts attempts from 1, and the do-while tests after each one, so at least
                // one attempt runs even when MaxRetry is 0 or negative. Example: MaxRetry 3 and
                // retryInterval 500 on a missing file give attempts 1, 2 and 3, each followed by a
                // 500 ms sleep. trial then becomes 4 and the loop ends after about 1.5 s.
                long trial = 1;
                uint ret;
                int lastError;
                do
                {
                    bool bExist = false;

                    // Check with GetFileAttributes()
                    ret = GetFileAttributes(filePath);

                    PelnetiaLogger.LogTrace(string.Format("GetFileAttributes() returns {0}(0x{1:X})",ret,ret), null, null);

                    // 0xFFFFFFFF is the Win32 invalid-attributes value and also what the wrapper
                    // returns on Unix. Any other value means the path exists, whether as a file or
                    // a directory.
                    if (ret == 0xFFFFFFFF)
                    {
                        // On Windows the code is the error the runtime saved after the
                        // SetLastError P/Invoke; on Unix it is the thread-static copy the wrapper
                        // set.
                        lastError = Environment.OSVersion.Platform == PlatformID.Unix ? unixLastError : Marshal.GetLastWin32Error();
                        PelnetiaLogger.LogTrace(string.Format("GetFileAttributes - GetLastError: {0}(0x{1:X})", lastError, lastError), null, null);
                        // Failures do not end the loop: access-denied and password errors are
                        // recorded and retried like a missing file. A path that stays inaccessible
                        // therefore still uses all MaxRetry attempts. Every code other than 5,
                        // 1907 and 1008, including the 2 the Unix wrapper sets, counts as not
                        // found.
                        switch(lastError)
                        {
                            case 5:     // Access denied
                                PelnetiaLogger.LogError(string.Format("{0} is inaccessible. Details: {1}", filePath, "Access Denied."), null, null);
                                errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED;
                                errMessage = string.Format(SDResources.INACCESSIBLE_DETAILS, filePath, "Access Denied");
                                errMessage = errMessage + SDResources.CHECK_ACCESSIBILITY;
                                break;
                            case 1907: // Password expired/changed
                            case 1008: // AD user account password expired/changed
                                PelnetiaLogger.LogError(string.Format("Cannot access {0}. Details: {1}", filePath, "The user's password must be changed before logging on the first time."), null, null);
                                errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED;
                                errMessage = string.Format(SDResources.INACCESSIBLE_DETAILS, filePath, "The user's password must be changed before logging on the first time.");
                                errMessage = errMessage + SDResources.CHECK_ACCESSIBILITY;
                                break;
                            default:
                                PelnetiaLogger.LogTrace(string.Format("{0} doesn't exist.", filePath), null, null);
                                errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_OBJ_NAME_NOT_FOUND;
                                break;
                        }
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace(string.Format("{0} exists", filePath), null, null);
                        bExist = true;
                    }

                    // The sleep follows every failed attempt, the last one included, so a path
                    // that never appears takes MaxRetry × retryInterval ms in total. retryInterval
                    // must be 0 or more: -1 makes Thread.Sleep wait forever, and other negative
                    // values throw, which the catch below reports as access denied.
                    if (bExist == false)
                    {
                        PelnetiaLogger.LogTrace(string.Format(" {0} sec - {1}", trial, filePath), null, null);
                        Thread.Sleep(retryInterval);
                    }
                    else
                    {
                        // Success overwrites any code and message left by an earlier failed
                        // attempt.
                        errCode = (int)SDAPIErrors.SDCONSTS_SD_SUCCESS;
                        errMessage = string.Empty;
                        PelnetiaLogger.LogTrace(string.Format("{0} exists.", filePath), null, null);
                        break;
                    }

                } while (++trial <= MaxRetry);

                // trial passes MaxRetry only when the loop ran out. A break on success leaves it
                // in range, so "Timed out." is logged only after failures.
                if (trial > MaxRetry)
                {
                    PelnetiaLogger.LogTrace("Timed out.", null, null);
                }
            }
            catch (Exception exception)
            {
                // Any exception, including one from logging or Thread.Sleep, is reported as access
                // denied with the exception's message.
                PelnetiaLogger.LogError(string.Format("{0} is inaccessible due to the error {1}", filePath, exception.Message), null, null);
                errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED;
                errMessage = string.Format(SDResources.INACCESSIBLE_DETAILS, filePath, exception.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return errCode;
        }

        /// <summary>
        /// Check the existence of a directory
        /// </summary>
        /// <param name="dirPath">Path of the directory</param>
        /// <param name="retryInterval">retry interval in milliseconds.</param>
        /// <param name="MaxRetry">Max retry</param>
        /// <param name="errMessage">Output message if there are errors</param>
        /// <returns>
        /// errorCode:
        ///            0: success, the directory exists;
        ///            104: Unsuccessful, the directory doesn't exist;
        ///            100: access denied.
        /// </returns>
        public static int DirectoryExists(this string dirPath, int retryInterval, long MaxRetry, out string errMessage)
        {
            // Follows the same retry pattern as FileExists but uses DirectoryInfo, so only a
            // directory counts as existing. Unlike FileExists, the not-found case also fills
            // errMessage with the DOES_NOT_EXIST text.
            int errCode = 0;
            errMessage = string.Empty;

            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Same early return as FileExists: no attempts, the access-denied code and the
                // invalid-input message.
                if (string.IsNullOrEmpty(dirPath))
                {
                    PelnetiaLogger.LogTrace("Path is the empty.", null, null);
                    errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED;
                    errMessage = string.Format(SDResources.COMMONUT_INVALIDINP_316);
                    return errCode;
                }

                PelnetiaLogger.LogTrace("Check to see if it's due to the accessibility", null, null);
                long trial = 1;
                DirectoryInfo dirInfo;
                do
                {
                    // A fresh DirectoryInfo is made on each pass because a FileSystemInfo caches
                    // its state on first read. A reused instance would keep reporting the first
                    // result.
                    dirInfo = new DirectoryInfo(dirPath);
                    if (!dirInfo.Exists)
                    {
                        try
                        {
                            // An attributes value of -1 is logged as a missing path, and any other
                            // value as something that is not a directory; both end as not found.
                            // Reading Attributes may throw. Such exceptions become access denied
                            // below, with the accessibility hint added only for
                            // UnauthorizedAccessException.
                            if (dirInfo.Attributes == (FileAttributes)(-1))
                            {
                                PelnetiaLogger.LogTrace(string.Format("{0} doesn't exist.", dirPath), null, null);
                            }
                            else
                            {
                                PelnetiaLogger.LogTrace(string.Format("{0} is not an existing directory.", dirPath), null, null);
                            }
                            errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_OBJ_NAME_NOT_FOUND;
                            errMessage = string.Format(SDResources.DOES_NOT_EXIST, dirPath);
                        }
                        catch (UnauthorizedAccessException ex)
                        {
                            PelnetiaLogger.LogError(string.Format("{0} is inaccessible. Details: {1}", dirPath, ex.Message), null, null);
                            errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED;
                            errMessage = string.Format(SDResources.INACCESSIBLE_DETAILS, dirPath, ex.Message);
                            errMessage = errMessage + SDResources.CHECK_ACCESSIBILITY;
                        }
                        catch (Exception ex)
                        {
                            PelnetiaLogger.LogError(string.Format("Cannot access {0}. Details: {1}", dirPath, ex.Message), null, null);
                            errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED;
                            errMessage = string.Format(SDResources.INACCESSIBLE_DETAILS, dirPath, ex.Message);
                        }

                        // If Exists is false but the attributes are valid, for example when the
                        // path is a file, the directory is reported as not found, and the loop
                        // keeps retrying.
                        PelnetiaLogger.LogTrace(string.Format(" {0} sec - {1}", trial, dirPath), null, null);
                        // As in FileExists, the sleep also follows the last failed attempt.
                        Thread.Sleep(retryInterval);
                    }
                    else
                    {
                        errCode = (int)SDAPIErrors.SDCONSTS_SD_SUCCESS;
                        errMessage = string.Empty;
                        PelnetiaLogger.LogTrace(string.Format("{0} exists.", dirPath), null, null);
                        break;
                    }

                } while (++trial <= MaxRetry);

                if (trial > MaxRetry)
                {
                    PelnetiaLogger.LogTrace("Timed out.", null, null);
                }
            }
            catch (Exception exception)
            {
                // Exceptions outside the inner try, such as from the DirectoryInfo constructor or
                // Thread.Sleep, become access denied with the exception's message.
                PelnetiaLogger.LogError(string.Format("{0} is inaccessible due to the error {1}", dirPath, exception.Message), null, null);
                errCode = (int)SDAPIErrors.SDCONSTS_SD_FAIL_ACCESS_DENIED;
                errMessage = string.Format(SDResources.INACCESSIBLE_DETAILS, dirPath, exception.Message);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return errCode;
        }

        /// <summary>
        /// Returns true only when four things hold: the install path is in the registry, the native
        /// library file exists there, a license value is stored, and the native check accepts it.
        /// Every other outcome, exceptions included, returns false.
        /// </summary>
        public static bool IsLicensedOnHost()
        {
            bool bResult = false;
            string licenseDllPath = string.Empty;

            try
            {
                PelnetiaLogger.LogBeginFunction();
                string snapDriveInstallPath = GetSnapDriveLegacyInstallPath();
                if (string.IsNullOrEmpty(snapDriveInstallPath))
                {
                    PelnetiaLogger.LogTrace("SnapDrive is not installed.", null, null);
                    return bResult;
                }

                licenseDllPath = Path.Combine(snapDriveInstallPath, "LicenseManage.dll");

                string msg = string.Empty;
                // One attempt: MaxRetry 1 and retryInterval 1 mean at most a 1 ms sleep when the
                // file is missing. An access-denied result matches neither branch below and falls
                // through to false without a log line.
                int ret = FileExists(licenseDllPath, 1, 1, out msg);
                if (ret == 0)
                {
                    string SDLicense = GetSnapDriveLegacyLicense();
                    if (!String.IsNullOrEmpty(SDLicense))
                    {
                        PelnetiaLogger.LogTrace("SnapDrive license found.", null, null);
                        // The constant 77 is passed as current_pid, and the native call's result
                        // becomes the method's result.
                        bResult = IsLicenseKeyValid(SDLicense, Convert.ToByte(77));    // 77 = 'M'
                        PelnetiaLogger.LogTrace(string.Format("Valid license: {0}", bResult ? "true" : "false"), null, null);
                    }
                    else
                    {
					    PelnetiaLogger.LogTrace("There is no host side license.", null, null);
                    }
                }
                else if (ret == (int)SDAPIErrors.SDCONSTS_SD_FAIL_OBJ_NAME_NOT_FOUND)
                {
                    PelnetiaLogger.LogTrace("LicenseManage.dll doesn't exist.", null, null);
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("{0} is inaccessible due to the error {1}", licenseDllPath, ex.Message), null, null);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return bResult;
        }

        /// <summary>
        /// Looks up InstallPath under the first vendor key and falls back to the second; an empty
        /// string means neither has a value. There is no catch here, so an exception from opening
        /// the base key reaches the caller after the finally logs the exit. Failures inside
        /// GetRegistryKeyValue already come back as empty.
        /// </summary>
        public static string GetSnapDriveLegacyInstallPath()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                RegistryKey allRegKeys = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                if (allRegKeys == null)
                {
                    return string.Empty;
                }

                string snapDriveRegKeyString = @"SOFTWARE\Network Appliance\SnapDrive";
                // Convert.ToString turns the empty-string fallback into empty and any stored value
                // into its text form.
                string value = Convert.ToString(GetRegistryKeyValue(allRegKeys, snapDriveRegKeyString, "InstallPath"));
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }

                snapDriveRegKeyString = @"SOFTWARE\IBM\SnapDrive";
                value = Convert.ToString(GetRegistryKeyValue(allRegKeys, snapDriveRegKeyString, "InstallPath"));
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return string.Empty;
        }

        /// <summary>
        /// Get the SnapDrive legacy license.
        /// </summary>
        /// <returns>SnapDrive legacy license</returns>
        public static string GetSnapDriveLegacyLicense()
        {
            // Reads the LPSM value from the service's Licenses key and returns empty when the key
            // or value is absent. As with the install path there is no catch, so only failures
            // inside GetRegistryKeyValue are turned into empty.
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // As .NET Application is still 32-bit, to view the registry of the corresponding 64-bit view, RegistryView.Registry64 is required.
                RegistryKey allRegKeys = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                if (allRegKeys == null)
                {
                    return string.Empty;
                }

                string snapDriveRegKeyString = @"SYSTEM\CurrentControlSet\Services\SWSvc\Licenses";
                string value = Convert.ToString(GetRegistryKeyValue(allRegKeys, snapDriveRegKeyString, "LPSM"));
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return string.Empty;
        }

        /// <summary>
        /// Opens appRegKeyString read-only under the given base key and returns the named value
        /// boxed as its registry type, for example a string, an int for a DWORD, or a byte array. A
        /// missing subkey, a missing value or any exception gives string.Empty instead of null, so
        /// callers can pass the result straight to Convert.ToString and test for empty. A null
        /// allRegKeys throws inside the try and also ends as empty.
        /// </summary>
        public static object GetRegistryKeyValue(RegistryKey allRegKeys, string appRegKeyString, string keyValue)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                RegistryKey appRegKeys = allRegKeys.OpenSubKey(appRegKeyString);
                if (appRegKeys == null)
                {
                    return string.Empty;
                }
                object retVal = appRegKeys.GetValue(keyValue);
                if (retVal == null)
                {
                    return string.Empty;
                }
                return retVal;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogTrace("Could not get registry value.", ex, null);
                return string.Empty;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
        /// <summary>
        /// Returns the CloneLevel value parsed as an int, or 2 whenever the base key is missing,
        /// the value is absent or not an integer, or reading fails. Example: a DWORD 3 comes back
        /// as the int 3, becomes "3", and 3 is returned. A string "abc" fails TryParse and gives 2,
        /// while "-1" parses and is returned as -1, since no range is checked.
        /// </summary>
        public static int GetSnapDriveCloneLevelDepth()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                RegistryKey allRegKeys = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                if (allRegKeys == null)
                {
                    return 2;
                }

                string snapDriveRegKeyString = @"SYSTEM\CurrentControlSet\Services\SWSvc\Parameters";
                string value = Convert.ToString(GetRegistryKeyValue(allRegKeys, snapDriveRegKeyString, "CloneLevel"));
                if (!string.IsNullOrEmpty(value))
                {
                    int result = 0;
                    if (int.TryParse(value, out result))
                        return result;
                }
            }
            catch (Exception)
            {
                PelnetiaLogger.LogTrace("Could not get registry value for Clone Level, returning default (2).", null, null);
                return 2;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return 2;
        }
    }
}
