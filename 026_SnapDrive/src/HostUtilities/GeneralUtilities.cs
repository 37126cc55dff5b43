/*
 * Static helpers for a Windows storage host. They compare and resolve host names and IP addresses
 * through DNS, query local or remote machines over WMI for logical drives and Fibre Channel
 * adapter WWNs, and probe folders for locked files or mounted reparse-point directories. They also
 * check user input such as mount points, host names, IPv4 addresses and CIFS server names against
 * regular expressions, and build PowerShell credentials. No method keeps state between calls; the
 * only shared data are the pattern and length constants. ValidateMountpoint ties several pieces
 * together: it normalises GUIDs through GetVolumeGuid, reads existing drives locally or through
 * GetLogicalDrivesFromRemoteHost depending on IsServerLocal, and checks folder names with
 * ValidateNTFSNames.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using System.Management;
using System.Collections;
using System.Runtime.InteropServices;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;
using System.Reflection;
using System.Net.NetworkInformation;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.HostUtilities
{
    /// <summary>
    /// Holds only static methods and constants and no mutable fields, so calls can be made in any
    /// order and from any thread without setup.
    /// </summary>
    public static class GeneralUtilities
    {
        /// <summary>
        /// Matches a drive letter from D to Z followed by a colon and an optional backslash, so
        /// "E:" and "E:\" match but "C:" and a bare "E" do not; call sites add IgnoreCase, so
        /// lower-case letters match too.
        /// </summary>
        public const string RegExValidDriveLetterBs = @"^[D-Z]\:\\?$";
        /// <summary>
        /// Matches a bare drive letter from D to Z with nothing else, as tested after the colon has
        /// been split off in ValidateMountpoint.
        /// </summary>
        public const string RegExValidDriveLetter = @"^[D-Z]$";
        /// <summary>
        /// Matches a full volume GUID path of the form \\?\VOLUME{8-4-4-4-12 hex digits}\ with the
        /// trailing backslash required; IgnoreCase at the call sites lets lower-case hex through.
        /// </summary>
        public const string RegExValidVolumeGuid = @"^(\\\\\?\\VOLUME\{)([0-9A-F]{8}\-)([0-9A-F]{4}\-)([0-9A-F]{4}\-)([0-9A-F]{4}\-)([0-9A-F]{12})\}\\$";
        /// <summary>
        /// Matches the same volume GUID path as RegExValidVolumeGuid, but without the trailing
        /// backslash.
        /// </summary>
        public const string RegExValidVolumeGuidDir = @"^(\\\\\?\\VOLUME\{)([0-9A-F]{8}\-)([0-9A-F]{4}\-)([0-9A-F]{4}\-)([0-9A-F]{4}\-)([0-9A-F]{12})\}$";
        /// <summary>
        /// Matches a GUID written as exactly 32 hex digits with no dashes or braces;
        /// ValidateMountpoint strips dashes before testing against it.
        /// </summary>
        public const string RegExValidGuid = @"^[0-9A-F]{32}$";
        /// <summary>
        /// Matches a volume GUID path followed by one or more backslash-separated segments of word
        /// characters, with single dots allowed inside a segment and an optional closing backslash.
        /// </summary>
        private const string RegExValidVolumeGuidWithFolder = @"^(\\\\\?\\VOLUME\{)([0-9A-F]{8}\-)([0-9A-F]{4}\-)([0-9A-F]{4}\-)([0-9A-F]{4}\-)([0-9A-F]{12})\}\\(\w+\.?)*\w+(\\)?$";
        /// <summary>
        /// Not anchored, so it matches a letter, colon, backslash and at least one allowed
        /// character anywhere in the string; because it is used case-insensitively, any letter,
        /// including C, qualifies.
        /// </summary>
        private const string RegExValidDriveLetterWithFolder = @"([a-z]:)\\[^/:*?""<>|\r\n]+";

        /// <summary>
        /// Upper bound on the trimmed CIFS server name length in isCifsServerNameValid;
        /// isCifsServerNameAlphaNumeric repeats the same 15 inside its own pattern.
        /// </summary>
        private const int CIFS_SERVER_NAME_LENGTH = 15;
        /// <summary>
        /// Upper bound on the trimmed CIFS comment length in IsCifsCommentValid.
        /// </summary>
        private const int CIFS_COMMENT_LENGTH = 48;
        /// <summary>
        /// Upper bound on host name length in IsHostNameValid.
        /// </summary>
        private const int MaxSetupHostName = 253;

        /// <summary>
        /// Treats a null or empty server as the local machine; otherwise compares it with
        /// Dns.GetHostName through IsHostTheSame. A SocketException raised during that comparison
        /// is logged and reported as not local.
        /// </summary>
        public static bool IsServerLocal(string server)
        {
            try
            {
                string name = System.Net.Dns.GetHostName();
                if (String.IsNullOrEmpty(server) || IsHostTheSame(server, name))
                {
                    return true;
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                PelnetiaLogger.LogError("Exception in IsServerLocal: " + se.Message);
            }
            return false;
        }


        /// <summary>
        /// Decides whether two host strings name the same machine. If either side parses as an IP
        /// address, only the resolved address lists are compared. Otherwise both are cut to their
        /// first label and resolved, and the canonical names are compared, then the labels, then
        /// the address lists of the full strings. For example "srv1.corp.local" and "SRV1" reduce
        /// to "srv1" and "SRV1", which are equal ignoring case.
        /// </summary>
        public static bool IsHostTheSame(string host1, string host2)
        {
            // Empty input never matches anything, not even another empty string.
            if (String.IsNullOrEmpty(host1) || String.IsNullOrEmpty(host2)) 
            {
                    return false;
            }

            if (IsIpAddress(host1) || IsIpAddress(host2))
            {
                    if (HostsHaveTheSameIPAddress(host1, host2))
                    {
                        return true;
                    }
            }
            else
            {
                string name1 = null;
                string name2 = null;

                // Only the part before the first dot is kept, so "db.corp.local" becomes "db"; a
                // name without dots is used whole.
                string[] hosts = host1.Split(new char[] { '.' });
                if (hosts.Length > 1)
                {
                    name1 = hosts[0];
                }
                else
                {
                    name1 = host1;
                }

                hosts = host2.Split(new char[] { '.' });
                if (hosts.Length > 1)
                {
                    name2 = hosts[0];
                }
                else
                {
                    name2 = host2;
                }

                try
                {
                    // Canonical names from DNS are compared case-insensitively, which lets an
                    // alias match the primary name of the same host.
                    if (String.Compare(System.Net.Dns.GetHostEntry(name1).HostName,System.Net.Dns.GetHostEntry(name2).HostName, true) == 0)
                    {
                        return true;
                    }
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    // A lookup failure reported as an unknown host means the hosts are treated as
                    // different; any other socket error is rethrown to the caller.
                    if (se.Message == "No such host is known" ||
                        se.ErrorCode == 11004)
                    {
                        return false;
                    }
                    else
                    {
                        throw (se);
                    }
                }

                // Reached when both labels resolved but to different canonical names; equal short
                // labels still count as the same host.
                if (String.Compare(name1, name2, true) == 0)
                {
                    return true;
                }
                // Last resort: the full input strings, not the short labels, are resolved and
                // their addresses compared.
                if (HostsHaveTheSameIPAddress(host1, host2))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsIpAddress(string ipAddress)
        {
            bool result = false;
            try
            {
                IPAddress tmpAddress = null;
                result = IPAddress.TryParse(ipAddress, out tmpAddress);
                if (result) {
                // double check that the ipAddress that was not an IP Address
                // is not converted to an IP address
                    var tmpString = tmpAddress.ToString();
                    tmpString = tmpString.Trim();
                    if (!(tmpString.Equals(ipAddress, StringComparison.OrdinalIgnoreCase)))
                    {
                        result = false;
                    }
                }
            }
            catch (FormatException)
            {
                result = false;
            }
            catch(Exception e)
            {
               PelnetiaLogger.LogError("Exception in IsIpAddress: " + e.Message);
               result = false;
            }
            return result;
        }

        /// <summary>
        /// Resolves both hosts and returns true as soon as any address of the first equals any
        /// address of the second by their string form. DNS failures are logged and give false.
        /// </summary>
        public static bool HostsHaveTheSameIPAddress(string host1, string host2)
        {
            try
            {
                System.Net.IPAddress[] host1Addr = System.Net.Dns.GetHostAddresses(host1);
                System.Net.IPAddress[] host2Addr = System.Net.Dns.GetHostAddresses(host2);
                foreach (System.Net.IPAddress curIPAddr1 in host1Addr)
                {
                    foreach (System.Net.IPAddress curIPAddr2 in host2Addr)
                    {
                        if (curIPAddr1.ToString().Equals(curIPAddr2.ToString()))
                            return true;
                    }
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                PelnetiaLogger.LogError("SocketException in HostsHaveTheSameIPAddress - " + ex.Message);
            }

            return false;
        }
        
        
        /// <summary>
        /// Connects to ROOT\CIMV2 on the remote host with impersonation and privileges enabled, and
        /// returns the DeviceId of each Win32_LogicalDisk instance in the order WMI yields them.
        /// </summary>
        public static List<string> GetLogicalDrivesFromRemoteHost(string remoteHost)
        {
            List<string> drives = new List<string>();
            ConnectionOptions conn = new ConnectionOptions();
            conn.Impersonation = ImpersonationLevel.Impersonate;
            conn.EnablePrivileges = true;

            ManagementScope scope = new ManagementScope(String.Format(@"\\{0}\ROOT\CIMV2", remoteHost), conn);
            try
            {
                // Connection failures are logged and not rethrown; the instance query below still
                // runs against the same scope.
                scope.Connect();
            }
            catch (ManagementException e)
            {
                PelnetiaLogger.LogError("Failed to authenticate: " + e.Message);
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                PelnetiaLogger.LogError("Unable to connect to RPC service: " + e.Message);
            }
            catch (UnauthorizedAccessException e)
            {
                PelnetiaLogger.LogError("Unauthorized access: " + e.Message);
            }

            ObjectGetOptions op = new ObjectGetOptions();
            ManagementPath path = new ManagementPath("Win32_LogicalDisk");
            // Both the WMI class and the instance collection are disposed once the loop ends.
            using (ManagementClass diskClass = new ManagementClass(scope, path, op))
            using (ManagementObjectCollection disks = diskClass.GetInstances())
            {
                foreach (ManagementObject disk in disks)
                {
                    drives.Add((string)disk["DeviceId"]);
                    
                }
            }

            return drives;
        }

        /// <summary>
        /// Files lying directly in the folder and files inside its subfolders are checked.
        /// </summary>
        public static bool IsAnyFileLockedOnNTFSFolder(string folder)
        {
            // Returns true on the first file that cannot be opened exclusively. Files named
            // ClusterHBFile (exact case) are skipped at every level, while $RECYCLE.BIN is skipped
            // only directly under the folder. Any exception while listing or opening, other than
            // the IOException handled in IsFileLocked, is logged and the method returns false.
            try
            {
                DirectoryInfo root = new DirectoryInfo(folder);
                // Subdirectories are listed before any file is opened, so a missing or unreadable
                // folder fails into the catch before any file check runs.
                FileSystemInfo[] fsysInfos = root.GetDirectories();

                foreach (FileInfo rootFile in root.GetFiles())
                {
                    if (!rootFile.Name.Equals("ClusterHBFile") && IsFileLocked(rootFile.FullName))
                    {
                        return true;
                    }
                }
                foreach (FileSystemInfo fis in fsysInfos)
                {
                    DirectoryInfo curDirInfo = (DirectoryInfo)fis;
                    if (curDirInfo.Name.Equals("$RECYCLE.BIN", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    if (IsFileLockedInDirectory(curDirInfo))
                    {
                        return true;
                    }
                }                    
            }
            catch (Exception e)
            {
                // Don't let exceptions getting folders info halt processing - log the error                
                PelnetiaLogger.LogError("Exception in IsAnyFileOpenOnDrive: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Recurses depth first below di: a subdirectory is searched completely before its later
        /// siblings, and the first locked file ends the whole search. Unlike the top level,
        /// $RECYCLE.BIN is not skipped here.
        /// </summary>
        private static bool IsFileLockedInDirectory(DirectoryInfo di)
        {
            FileSystemInfo[] dirInfoItems = di.GetFileSystemInfos();
            foreach (FileSystemInfo fsi in dirInfoItems)
            {
                if (fsi is DirectoryInfo)
                {
                    var diInfo = (DirectoryInfo)fsi;
                    if (IsFileLockedInDirectory(diInfo))
                    {
                        return true;
                    }
                }
                else if (fsi is FileInfo)
                {
                    // The name comparison is case-sensitive, as in the top-level check.
                    if (fsi.Name.Equals("ClusterHBFile"))
                    {
                        continue;
                    }            
                    string checkFile = ((FileInfo)fsi).FullName;
                    if (IsFileLocked(checkFile))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// This function returns true if the drive has directories (with or without LUNs) mounted on it.
        /// If no folders are mounted, false is returned.
        /// </summary>
        /// <param name="remoteHost">Remote host on which the drive is present.</param>
        /// <param name="drive">Drive to be checked for mounted LUNs.</param>
        /// <returns></returns>
        public static bool IsLunMountedOnDrive(string remoteHost, string drive)
        {
            // Builds the administrative share path, so host "srv1" and drive "E" give \\srv1\E$;
            // the drive is therefore expected as a bare letter without a colon. Any exception,
            // such as an unreachable share, is logged and yields false.
            string root = String.Format(@"\\{0}\{1}$", remoteHost, drive);
            try
            {
                DirectoryInfo di = new DirectoryInfo(root);
                return IsLunMountedOnDirectory(di);
            }
            catch (Exception e)
            {
                PelnetiaLogger.LogError("Exception in IsLunMountedOnDrive: " + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Return the host name for the given IP address
        /// </summary>
        /// <param name="strIPAddress"></param>
        /// <returns></returns>
        public static string GetHostName(string strIPAddress)
        {
            // Resolves the address with Dns.GetHostEntry and returns the first label of the
            // resulting host name, so a result of "db01.corp.local" gives "db01". Socket errors
            // are turned into a readable reason for the trace log and leave the result empty;
            // other exceptions are not caught.
            PelnetiaLogger.LogTrace(String.Format("{0} Enter", MethodBase.GetCurrentMethod().Name));
            string strHostName = string.Empty;

            try
            {
                System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(strIPAddress);
                string[] hostSegments = hostEntry.HostName.Split(".".ToCharArray());
                if (hostSegments.Length > 0)
                {
                    strHostName = hostSegments[0];
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                string strMessage = string.Empty;
                // Maps the common SocketError codes to fixed texts; any other code falls back to
                // the exception's own message.
                switch (se.SocketErrorCode)
                {
                    case System.Net.Sockets.SocketError.TimedOut:
                        strMessage = "The connection attempt timed out, or the connected host has failed to respond.";
                        break;
                    case System.Net.Sockets.SocketError.ConnectionRefused:
                        strMessage = "The remote host is actively refusing a connection.";
                        break;
                    case System.Net.Sockets.SocketError.HostDown:
                        strMessage = "The operation failed because the remote host is down.";
                        break;
                    case System.Net.Sockets.SocketError.HostUnreachable:
                        strMessage = "There is no network route to the specified host.";
                        break;
                    case System.Net.Sockets.SocketError.HostNotFound:
                        strMessage = "No such host is known. The name is not an official host name or alias.";
                        break;
                    case System.Net.Sockets.SocketError.NoData:
                        strMessage = "The requested name or IP address was not found on the name server.";
                        break;
                    default:
                        strMessage = se.Message;
                        break;
                }
                PelnetiaLogger.LogTrace("GetHostName returned an error reason = " + strMessage);
            }
            PelnetiaLogger.LogTrace(String.Format("{0} Exit hostname = {1}", MethodBase.GetCurrentMethod().Name, strHostName));
            return strHostName;
        }

        /// <summary>
        /// Queries MSFC_FCAdapterHBAAttributes in ROOT\WMI on the remote host and returns the
        /// NodeWWN of each adapter as colon-separated hex. The list comes back empty when no
        /// adapter is reported within the retries or the class is not supported; other
        /// ManagementExceptions propagate.
        /// </summary>
        public static List<string> GetFcHbaInfoFromRemoteHost(string remoteHost)
        {
            List<string> hbaWWPNList = new List<string>();

            ConnectionOptions conn = new ConnectionOptions();
            conn.Impersonation = ImpersonationLevel.Impersonate;
            conn.EnablePrivileges = true;

            ManagementScope scope = new ManagementScope(String.Format(@"\\{0}\ROOT\WMI", remoteHost), conn);
            try
            {
                // Connection failures are only logged here; the query below runs against the same
                // scope either way.
                scope.Connect();
            }
            catch (ManagementException e)
            {
                PelnetiaLogger.LogError("Failed to authenticate: " + e.Message);
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                PelnetiaLogger.LogError("Unable to connect to RPC service: " + e.Message);
            }
            catch (UnauthorizedAccessException e)
            {
                PelnetiaLogger.LogError("Unauthorized access: " + e.Message);
            }

            try
            {
                ObjectQuery query = new ObjectQuery("SELECT * FROM MSFC_FCAdapterHBAAttributes");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                ManagementObjectCollection mainCollection = null;
                int retrys = 0;
                bool OK = false;
                // Repeats the query until it returns at least one object. ++retrys runs only after
                // a failed attempt, so the loop ends after the tenth failure, ten tries in total.
                // A COMException adds a 100 ms pause before the next try, while an empty result
                // retries at once.
                do
                {
                    try
                    {
                        mainCollection = searcher.Get();
                        OK = mainCollection != null && mainCollection.Count > 0;
                    }
                    catch (COMException ce)
                    {
                        System.Threading.Thread.Sleep(100);
                        PelnetiaLogger.LogTrace(ce.Message + " - retry number: " + retrys);
                    }
                } while (!(OK || ++retrys >= 10));
                if (OK)
                {
                    foreach (ManagementObject mgtObj in mainCollection)
                    {
                        // NodeWWN is read as a byte array and formatted by WWNToString.
                        string hbaWWPN = WWNToString((byte[])mgtObj["NodeWWN"]);
                        hbaWWPNList.Add(hbaWWPN);
                    }
                }
            }
            catch (ManagementException we)
            {
                // A NotSupported status is treated as having no adapters and returns the empty
                // list.
                if (we.ErrorCode != ManagementStatus.NotSupported)
                {
                    throw we;
                }
            }
            
            return hbaWWPNList;
        }
        /// <summary>
        /// Retrieve the the FQDN for the given host
        /// </summary>
        /// <param name="Server"></param>
        /// <returns></returns>
        public static String GetHostFQDN(String Server)
        {
            // Starts from the input, so a failed lookup returns the name unchanged; on success the
            // result is the HostName of the resolved DNS entry, for example "srv1" may become
            // "srv1.corp.local".
            String hostName = Server;
            try
            {
                System.Net.IPHostEntry hostIP = System.Net.Dns.GetHostEntry(Server);
                hostName = hostIP.HostName;
            }
            catch (System.Net.Sockets.SocketException)
            {
                //catch and ignore SocketException
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return hostName;
        }

        /// <summary>
        /// Retrieve the IP V4 address for the given hostname
        /// </summary>
        /// <param name="hostname"></param>
        /// <returns></returns>
        public static IPAddress GetHostIpV4(string hostname)
        {
            // Returns the first IPv4 address in the entry's address list, or null when the name
            // resolves only to IPv6; lookup exceptions are not caught.
            IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(hostname);
            foreach (var curAddr in hostEntry.AddressList)
            {
                // Both enums print "InterNetwork" for IPv4, so this text comparison selects IPv4
                // addresses.
                if (curAddr.AddressFamily.ToString() == ProtocolFamily.InterNetwork.ToString())
                    return curAddr;
            }

            return null;
        }

        /// <summary>
        /// Formats the first 8 bytes as two-digit hex pairs joined by colons. For example
        /// {0x20,0x00,0x00,0x25,0xB5,0x01,0x02,0x0A} gives "20:00:00:25:B5:01:02:0A". Bytes past
        /// the eighth are ignored, and a shorter array throws IndexOutOfRangeException.
        /// </summary>
        private static string WWNToString(byte[] arrayWWN)
        {
            string WWN = Hex0(arrayWWN[0]);
            for (int i = 1; i < 8; i++)
            {
                WWN = WWN + ":" + Hex0(arrayWWN[i]);
            }
            return WWN;
        }
        /// <summary>
        /// Pads a single hex digit with a leading zero so each byte takes two upper-case
        /// characters: 10 gives "0A", 171 gives "AB".
        /// </summary>
        private static string Hex0(byte b)
        {
            string ret = string.Empty;
            int n = Convert.ToInt32(b);
            if (n < 16)
            {
                ret = "0" + String.Format("{0:X}", n);
            }
            else
            {
                ret = String.Format("{0:X}", n);
            }
            return ret;
        }
        /// <summary>
        /// True for "E", "e:" or "E:\" and false for "C:", "E:\data" or "EF". The colon form is
        /// tried first, and the bare-letter pattern only when that fails.
        /// </summary>
        public static bool IsMountpointDriveLetter(string mountpoint)
        {
            Regex driveLetterBs = new Regex(RegExValidDriveLetterBs,RegexOptions.IgnoreCase);
            bool isMatch = driveLetterBs.IsMatch(mountpoint);
            bool isLetterDriveMatch = false;
            if (!isMatch)
            {
                    Regex driveLetter = new Regex(RegExValidDriveLetter,RegexOptions.IgnoreCase); 
                    isLetterDriveMatch= driveLetter.IsMatch(mountpoint);
            }
            if(isMatch || isLetterDriveMatch)
                return true;
            
            return false;
        }

        /// <summary>
        /// Requires the complete \\?\VOLUME{...}\ form with the trailing backslash; a bare GUID, or
        /// a path without the backslash, returns false.
        /// </summary>
        public static bool IsVolumeGuid(string guid)
        {
            Regex volumeGuidRE = new Regex(RegExValidVolumeGuid, RegexOptions.IgnoreCase);
            return volumeGuidRE.IsMatch(guid);
        }

        /// <summary>
        /// True for a drive-letter path with a folder such as "E:\data\logs", or for a volume GUID
        /// path followed by folder names.
        /// </summary>
        public static bool IsMountPointWithFolder(string path)
        {
            return Regex.IsMatch(path, RegExValidDriveLetterWithFolder, RegexOptions.IgnoreCase)
                || Regex.IsMatch(path, RegExValidVolumeGuidWithFolder, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Validates and normalises a mount point given as a volume GUID path, a GUID with or
        /// without braces, a drive letter, or a drive letter with a folder. mountpoint is trimmed
        /// in place and, for a GUID, rewritten to the \\?\VOLUME{...}\ form; isGuid and driveletter
        /// report what was found. It returns false for an unusable form, for a folder on a drive
        /// not present on server, or, when toMount is set, for a bare letter already in use. Null
        /// or empty input is accepted and leaves mountpoint empty.
        /// </summary>
        public static bool ValidateMountpoint(string server, bool toMount, ref string mountpoint, out string driveletter, out bool isGuid)
        {
            driveletter = String.Empty;
            isGuid = false;
            if (mountpoint == null)
            {
                mountpoint = String.Empty;
            }
            else if(mountpoint!=String.Empty)
            {                
                    mountpoint = mountpoint.Trim();
                    Regex volumeGuidRE = new Regex(RegExValidVolumeGuid, RegexOptions.IgnoreCase);
                    // A complete volume GUID path is accepted as it is, without any drive lookup.
                    if (volumeGuidRE.IsMatch(mountpoint))
                    {
                        isGuid = true;
                    }
                    else
                    {
                        // The text between the first '{' and the first '}' is taken as the GUID.
                        // Without a '}' it runs to the end of the string; without a '{', or with
                        // the '}' first, the whole string is used.
                        int closeCurlyBraceIndex = mountpoint.IndexOf('{');
                        int openCurlyBraceIndex = mountpoint.IndexOf('}');
                        if (openCurlyBraceIndex < 0) 
                        {
                            openCurlyBraceIndex = mountpoint.Length;
                        }
                        string guid;
                        if (closeCurlyBraceIndex >= 0 && (openCurlyBraceIndex > closeCurlyBraceIndex))
                        {
                            // Example: "{01234567-89ab-cdef-0123-456789abcdef}" yields
                            // "01234567-89ab-cdef-0123-456789abcdef", which loses its dashes below
                            // and becomes 32 hex digits.
                            guid = mountpoint.Substring(closeCurlyBraceIndex+1, openCurlyBraceIndex - closeCurlyBraceIndex-1).Trim();
                        }
                        else
                            guid = mountpoint;
                        string strMatchPattern = "\\-";
                        string replace = "";
                        Regex regRemove = new Regex(strMatchPattern);
                        string woutDashGuid = regRemove.Replace(guid, replace);
                        Regex volumeResolvedGuidRE = new Regex(RegExValidGuid, RegexOptions.IgnoreCase);
                        // A 32-digit GUID is rewritten by GetVolumeGuid; the example above becomes
                        // "\\?\VOLUME{01234567-89ab-cdef-0123-456789abcdef}\".
                        if (volumeResolvedGuidRE.IsMatch(woutDashGuid))
                        {
                            isGuid = true;
                            mountpoint = GetVolumeGuid(woutDashGuid);
                        }
                        else
                        {

                            List<string> sysDrives = null;

                            // The list of existing drives is read from the local machine or from
                            // the remote host over WMI before parsing, since both the folder check
                            // and the in-use check need it.
                            if (String.IsNullOrEmpty(server) || GeneralUtilities.IsServerLocal(server))
                            {
                                sysDrives = new List<string>();
                                IEnumerable<string> iDrives = Directory.GetLogicalDrives();
                                sysDrives.AddRange(iDrives);
                            }
                            else
                            {
                                sysDrives = GeneralUtilities.GetLogicalDrivesFromRemoteHost(server);
                            }

                            // Splitting on ':' separates the letter from the rest: "E:" gives "E"
                            // and "", "E:\" gives "E" and "\", and "E:\data" gives "E" and
                            // "\data".
                            string[] spDrives = mountpoint.Split(':');
                            if (spDrives.Length > 1)
                            {
                                string folder = spDrives[1];
                                if (folder.Equals("\\") || folder.Equals(String.Empty))
                                {
                                    // With no folder part, the text before the colon must be a
                                    // single letter from D to Z; "AB:" is rejected.
                                    if (IsMountpointDriveLetter(spDrives[0]))
                                    {
                                        driveletter = spDrives[0];
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {   // if drive exists and folder is correct
                                    // For a folder path, the drive must exist, matched by prefix
                                    // ignoring case, and then only the folder names are checked.
                                    // This case returns before the in-use test further down.
                                    foreach (var drive in sysDrives)
                                    {
                                        if (drive.StartsWith(spDrives[0], StringComparison.OrdinalIgnoreCase))
                                        {
                                            return ValidateNTFSNames(folder);
                                        }
                                    }
                                    //drive not found, return false
                                    return false;
                                }
                            }
                            else 
                            {
                                // Without a colon, only a single letter such as "E" is accepted.
                                if (mountpoint.Length == 1)
                                {
                                    if (IsMountpointDriveLetter(mountpoint))
                                    {
                                        driveletter = mountpoint;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }

                            // When mounting, a letter already used by an existing drive rejects
                            // the mount point; both cases are tested because Contains is
                            // case-sensitive.
                            if (toMount && !(String.IsNullOrEmpty(driveletter)))
                            {
                                foreach (string drive in sysDrives)
                                {
                                    if (drive.Contains(driveletter.ToUpper()) || drive.Contains(driveletter.ToLower()))
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                
            }
            return true;
        }
        /// <summary>
        /// Inserts dashes into a 32-digit GUID at 8-4-4-4-12 and wraps it as \\?\VOLUME{...}\,
        /// keeping the case as given; a string shorter than 32 characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetVolumeGuid(string guid)
        {
            StringBuilder volumeGuid=new StringBuilder(@"\\?\VOLUME{");
            volumeGuid.Append(guid.Substring(0,8));
            volumeGuid.Append("-");
            volumeGuid.Append(guid.Substring(8,4));
            volumeGuid.Append("-");
            volumeGuid.Append(guid.Substring(12,4));
            volumeGuid.Append("-");
            volumeGuid.Append(guid.Substring(16,4));
            volumeGuid.Append("-");
            volumeGuid.Append(guid.Substring(20,12));
            volumeGuid.Append(@"}\");
            return volumeGuid.ToString();
        }

        /// <summary>
        /// Splits on backslashes and matches each non-empty name against runs of allowed characters
        /// up to 255 long. A name is rejected when it yields more than one run. That happens when a
        /// forbidden character sits between allowed ones, so "a*b" gives "a" and "b", or when the
        /// name is too long, so 300 characters give runs of 255 and 45.
        /// </summary>
        private static bool ValidateNTFSNames(string folder)
        {
            Regex ntfsRE=new Regex("[^?\"/\\<>*|:]{1,255}");
            string[] splitNTFSNames = folder.Split('\\');
            foreach (string ntfsName in splitNTFSNames)
            {
                if (!(ntfsName.Equals(String.Empty)))
                {
                    MatchCollection matches = ntfsRE.Matches(ntfsName);
                    if (matches.Count > 1) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Searches subdirectories depth first for a directory that is a reparse point, which is
        /// how a mounted volume shows up. The attribute tests use exact equality, so a directory
        /// that also carries a flag such as Hidden is neither counted as a mount nor searched
        /// further. $RECYCLE.BIN is skipped at every level.
        /// </summary>
        private static bool IsLunMountedOnDirectory(DirectoryInfo di)
        {
            FileSystemInfo[] fsInfoArr = di.GetDirectories();
            if (fsInfoArr.Length > 0)
            {   //If childs are found, check if the child is a LUN, if found return true
                foreach (FileSystemInfo fs in fsInfoArr)
                {
                    DirectoryInfo diInfo = (DirectoryInfo)fs;
                    if (diInfo.Name.Equals("$RECYCLE.BIN", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    if (diInfo.Attributes == (FileAttributes.Directory|FileAttributes.ReparsePoint))
                    {
                        return true;
                    }
                    else if (diInfo.Attributes == FileAttributes.Directory && IsLunMountedOnDirectory(diInfo))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the file for read and write with no sharing. An IOException, such as a sharing
        /// violation from another open handle, counts as locked; other exceptions, such as access
        /// denied, propagate to the caller.
        /// </summary>
        private static bool IsFileLocked(string filePath)
        {
            try
            {
                using (FileStream inputStream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    inputStream.Dispose();
                }

                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }
        public static String GetForcedONTAPVersion(String FilerName)
        {
            String DataONTAPVersion = String.Empty;
            
            Object regValue = null;
            try
            {
                if (regValue != null)
                {
                    //ONTAP version forcing is enabled
                    DataONTAPVersion = regValue as string;
                    PelnetiaLogger.LogTrace
                        (String.Format("DataONTAP Version for storage systems {0} will be forced to {1}",FilerName, DataONTAPVersion));
                }
            }
            catch (System.Exception e)
            {
                DataONTAPVersion = null;
                PelnetiaLogger.LogError("Exception in GetForcedONTAPVersion: " + e.Message);
            }
            return DataONTAPVersion;
        }


        /// <summary> 
        /// Retrieves the entry based upon the service/endpoint string and protocol family (IPv6, IPv4). 
        /// </summary> 
        /// <param name="server">Service endpoint being used.  Could be an IP address or DNS.</param> 
        /// <param name="protocol">Desired protocol to pair with the endpoint.  IPv6 or IPv4.</param> 
        /// <returns>IP Address from DNS</returns> 
        public static IPAddress GetHostEntryByAddressFamilyProtocol(string server, AddressFamily protocol)
        {
            // Resolves server through DNS and returns its first address of the requested family,
            // or null when none matches, for example when a host with only IPv4 addresses is asked
            // for InterNetworkV6. Argument and socket exceptions are passed on to the caller.
            IPAddress foundIP = null;

            try
            {
                IPHostEntry host = Dns.GetHostEntry(server);

                foreach (IPAddress address in host.AddressList)
                {
                    if (address.AddressFamily == protocol)
                    {
                        foundIP = address;
                        break;
                    }
                }
            }
            catch (ArgumentNullException ane)
            {
                throw ane;
            }
            catch (ArgumentOutOfRangeException aore)
            {
                throw aore;
            }
            catch (ArgumentException ae)
            {
                throw ae;
            }
            catch (SocketException se)
            {
                throw se;
            }

            return foundIP;
        }
        /// <summary>
        /// Used to Check if the VM contains Numeric.
        /// </summary>
        /// <param name="strToCheck"></param>
        /// <returns>If there is numeric, the method returns true.</returns>
        public static bool IsNumeric(string strToCheck)
        {
            // The pattern is not anchored, so a single digit anywhere is enough: "vm01" returns
            // true and "vm" false. A null string makes IsMatch throw ArgumentNullException.
            string pattern = "[0-9]+";
            Regex regex_pattern = new Regex(pattern);
            if (regex_pattern.IsMatch(strToCheck))
            {
                return true;
            }
            else
                return false;
        }
        #region Validation_checks
        #region Hostname_Domain_Check
        /// <summary>
        /// To check HostName with the exception of .com.my etc are allowed 
        /// </summary>
        /// <param name="name"> string</param>
        /// <returns>true or false</returns>
        public static bool IsHostNameValidWithDomainEx(string name)
            {
                // Accepts only lower-case names ending in .com.my, .my.my, .org.my or .net.my,
                // because the pattern has no IgnoreCase. The single label before the suffix needs
                // at least two characters: a letter-digit pair like "a1", or three or more
                // characters with no dash at either end. "host1.com.my" matches, while
                // "Host1.com.my" and "ab.com.my" do not.
                string hostname = name.Trim();
                string pattern = @"^(([a-z][0-9])|([0-9][a-z])|([a-z0-9][a-z0-9\-]{1,2}[a-z0-9])|([a-z0-9][a-z0-9\-](([a-z0-9\-][a-z0-9])|([a-z0-9][a-z0-9\-]))[a-z0-9\-]*[a-z0-9]))\.(com|my|org|net)\.my$";
                Regex regex_pattern = new Regex(pattern);
                if (regex_pattern.IsMatch(hostname))
                {
                    return true;
                }
                else
                    return false;
            }

        /// <summary>
        /// Specific for check of hostname with Domain
        /// </summary>
        /// <param name="name"> string</param>
        /// <returns>true or false</returns>
        public static bool IsHostNameValidWithDomain(string name)
        {
            string hostname = name.Trim();

            string alpha = @"[A-Za-z]";
            string alpha_numeric = @"[a-zA-Z0-9]";
            string mid_char = @"[a-zA-Z0-9\-]*";
            string pattern = @"^((" + alpha_numeric + "|" + alpha_numeric + mid_char + alpha_numeric + @")\.)*(" + alpha + "|" + alpha + mid_char + alpha_numeric + ")$";
            Regex regex_pattern = new Regex(pattern);
            if (regex_pattern.IsMatch(hostname))
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        #region Hostname_IP_Check
        /// <summary>
        /// Checking the HostName
        /// </summary>
        /// <param name="name"> string</param>
        /// <returns>true or false</returns>
        public static bool IsHostNameValid(string name)
        {
            // From Host name rules dashes are allowed in host name
            // http://en.wikipedia.org/wiki/Hostname
            string hostname = name.Trim();
            // After trimming, the name must be 1 to 253 letters, digits or hyphens, so a dotted
            // name such as "srv.corp" is rejected. A null name throws on Trim.
            if (String.IsNullOrEmpty(hostname) || hostname.Length > MaxSetupHostName)
            {
                return false;
            }
            
            Regex invalidCharFilter = new Regex(@"^[-a-zA-Z0-9]+$");
            if (!invalidCharFilter.IsMatch(hostname))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// For the Virtual Machine Checking the VM Name
        /// </summary>
        /// <param name="name"> string</param>
        /// <returns>true or false</returns>
        public static bool IsVMNameValid(string name)
        {
            // Rejects any name containing one of the listed punctuation characters or an inner
            // space. Letters, digits, '.', '-' and '_' pass, and leading or trailing spaces are
            // trimmed away first.
            string hostname = name.Trim();
            if (String.IsNullOrEmpty(hostname))
            {
                return false;
            }


            Regex invalidCharFilter = new Regex("[\\`\\~\\!\\@\\#\\$\\%\\^\\&\\*\\(\\)\\=\\+\\[\\]\\{\\}\\\\\\|\\;\\:\\'\\\"\\,\\<\\>\\/\\? ]+");
            if (invalidCharFilter.IsMatch(hostname))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Validat of IP4 address should be made after the Format of address Written
        /// </summary>
        /// <param name="address"> string</param>
        /// <returns>true or false</returns>
        public static bool IsValidIP4Address(string address)
        {
            address = address.Trim();
            if (address.Length == 0)
            {
                return false;
            }

            const string octet = @"([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])";
            string pattern = @"^" + octet + @"(\." + octet + "){3}$";
            Regex regex_pattern = new Regex(pattern);
            if (regex_pattern.IsMatch(address))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Specific for Email Host Check
        /// </summary>
        /// <param name="address"> string</param>
        /// <returns>true or false</returns>
        public static bool IsValidIP4HostnameEx(string address)
        {
            // Passes a single-label name as checked by IsHostNameValid, or a dotted IPv4 address;
            // a dotted name such as "srv.corp" fails both tests and returns false.
            if (!IsHostNameValid(address) && !IsValidIP4Address(address))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes a dotted IPv4 address, or a host name with optional domain labels as checked by
        /// IsHostNameValidWithDomain.
        /// </summary>
        public static bool IsValidIP4Hostname(string address)
        {
            if (!IsValidIP4Address(address) && !IsHostNameValidWithDomain(address))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check wheetahr the IP4 Address is Resolvable 
        /// </summary>
        /// <param name="address"> string</param>
        /// <returns>true or false</returns>
        public static bool IsValidIP4HostnameResolvable(string address)
        {
            // Looks up only a syntactically valid address or name. Socket and argument errors from
            // DNS give false, and a successful lookup gives true without using its result.
            if (IsValidIP4Hostname(address))
            {
                try
                {
                    System.Net.Dns.GetHostEntry(address);
                }
                catch (System.Net.Sockets.SocketException)
                {
                    return false;
                }
                catch (System.ArgumentException)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }


            return true;
        }
        #endregion  
        #endregion

        #region Password_Check
        /// <summary>
        /// For Checking the Passwords are the Same
        /// </summary>
        /// <param name="password">String</param>
        /// <param name="passwordAgain">String</param>
        /// <returns></returns>
        public static bool arePasswordsTheSame(string password, string passwordAgain)
        {
            // Leading and trailing spaces are ignored, so "secret " equals "secret". CompareTo
            // uses culture-sensitive comparison, and a null argument throws.
            if (password.Trim().CompareTo(passwordAgain.Trim()) == 0)
                return true;
            return false;
        }
        #endregion

        #region CIFS_Server_Comment
        
        /// <summary>
        /// For Alpha Numeric
        /// </summary>
        /// <param name="name"> string</param>
        /// <returns>true or false</returns>
        public static bool isCifsServerNameValid(string name)
        {
            // Rejects a trimmed name that is empty, longer than 15 characters, or contains any
            // listed punctuation. Characters outside the list, such as '-', '.', '_' or an inner
            // space, are allowed.
            string serverName = name.Trim();
            int serverNameLength = serverName.Length;
            if (serverNameLength > CIFS_SERVER_NAME_LENGTH || serverNameLength == 0)
            {
                return false;
            }
         
            Regex invalidCharFilter = new Regex("[\\`\\~\\!\\@\\#\\$\\^\\&\\*\\(\\)\\=\\+\\[\\]\\{\\}\\|\\;\\:\\'\\\"\\,\\<\\>\\/\\%\\?\\\\]+");
            if (invalidCharFilter.IsMatch(serverName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For the CIFS Server Name for a Alpha Numeric with Certain Length  
        /// </summary>
        /// <param name="name"> string</param>
        /// <returns>true or false</returns>
        public static bool isCifsServerNameAlphaNumeric(string name)
        {
            // Accepts only 1 to 15 letters or digits after trimming, so "FILER01" passes and
            // "FILER-01" fails.
            string serverName = name.Trim();

            Regex AlphaNumericCharFilter = new Regex("^[a-zA-Z0-9]{1,15}$");
            if (!AlphaNumericCharFilter.IsMatch(serverName))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For the Trim of the HostName
        /// </summary>
        /// <param name="fullName"> string</param>
        /// <returns>short Name</returns>
        public static string TrimDomainFromSystemName(string fullName)
        {

            // Returns the text before the first dot: "host.corp.local" gives "host", "host" stays
            // "host", and an empty string stays empty.
            string[] hostnameParts = fullName.Split('.');
            return hostnameParts[0];
        }

        /// <summary>
        /// For the Cifs of the Comment
        /// </summary>
        /// <param name="comment"> string</param>
        /// <returns>true or false</returns>
        public static bool IsCifsCommentValid(string comment)
        {
            // Only the upper bound is checked, so an empty or blank comment is valid; surrounding
            // spaces do not count toward the 48.
            int commentLength = comment.Trim().Length;
            if (commentLength > CIFS_COMMENT_LENGTH)
            {
                return false;
            }
            else
                return true;
        }
        #endregion

        #region IP_Ping
        /// <summary>
        /// To Check the Ip is pingsble
        /// </summary>
        /// <param name="address"> IPAddress</param>
        /// <param name="timeout"> integer reply for the pinging </param>
        /// <returns>status of ping</returns>
        public static bool IsIpPingable(IPAddress address, int timeout)
        {
            // Sends one ICMP echo with the timeout in milliseconds and returns true only on
            // IPStatus.Success. Exceptions thrown by Send are not caught.
            Ping pingSender = new Ping();
            PingReply reply = pingSender.Send(address, timeout);
            if (reply.Status == IPStatus.Success)
            {
                return true;
            }
            else
                return false;
        }
        #endregion

        /* 
        * To find wheather the folder/mount point is in cluster shared volume
        * CSV folder path have "ReparsePoint" attribute, So the addtibue is not match.
        * This function to find the folder/mount point is in CSV volume 
        */
        public static bool IsFolderInCSVReparsepoint(string server, string path)
        {
            // Recognises paths under C:\ClusterStorage\VolumeN\ that point inside the volume: N
            // must be numeric and the next segment non-empty. For "C:\ClusterStorage\Volume1\vm"
            // the remainder "1\vm" splits into "1" and "vm", so the result is true;
            // "C:\ClusterStorage\Volume1" and "C:\ClusterStorage\Volume1\" return false. The
            // prefix comparison is case-sensitive.
            string CSVFolderPath = "C:\\ClusterStorage\\Volume";
            if (path.StartsWith(CSVFolderPath))
            {
                string tempStr = path.Substring(CSVFolderPath.Length, path.Length - CSVFolderPath.Length);
                string[] substr = tempStr.Split('\\');
                if(substr.Length > 1)
                {
                    // Besides plain digits such as "1", the pattern also accepts an optional sign
                    // and a decimal point, so "+2" and "1.5" pass.
                    Regex intValueValidation = new Regex(@"^[-+]?[0-9]*\.?[0-9]+$");
                    if (intValueValidation.IsMatch(substr[0]) && !string.IsNullOrEmpty(substr[1].Trim()))
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Instantiate a new PSCredential for a password and user
        /// </summary>
        /// <param name="user">The user string</param>
        /// <param name="password">The password</param>
        /// <returns>The PSCredential for the user and password</returns>
        public static PSCredential GetPSCredential(string user, string password)
        {
            // Builds a PSCredential by running ConvertTo-SecureString -String password
            // -AsPlainText -Force in a new local runspace, then wrapping the returned SecureString
            // with the user name. A pipeline that does not reach Completed, or any exception, is
            // logged with the user name and rethrown. The runspace is closed and disposed in the
            // finally block on every path.
            PSCredential psCred = null;
            using (Runspace rs = RunspaceFactory.CreateRunspace())
            {
                try
                {
                    if (rs != null)
                    {
                        rs.Open();
                        //create the script/command sequence
                        Pipeline pipeline = rs.CreatePipeline();
                        Command cmd = new Command("ConvertTo-SecureString");
                        cmd.Parameters.Add("String", password);
                        cmd.Parameters.Add("AsPlainText");
                        cmd.Parameters.Add("Force");
                        pipeline.Commands.Add(cmd);

                        Collection<PSObject> result = pipeline.Invoke();

                        // The state is read before the pipeline is disposed, because the result
                        // check below depends on it.
                        PipelineStateInfo state = pipeline.PipelineStateInfo;

                        pipeline.Dispose();

                        if (state.State == PipelineState.Completed)
                        {
                            // Only the first output object is used; its BaseObject is cast to
                            // SecureString, and a different type leaves the password null in the
                            // credential.
                            PSObject pso = result[0];
                            SecureString securedPassword = pso.BaseObject as System.Security.SecureString;
                            psCred = new PSCredential(user, securedPassword);
                        }
                        else
                        {
                            string mesg = string.Format("GetPSCredential invokation is incomplete for user {0}", user);
                            PelnetiaLogger.LogError(mesg);
                            throw new Exception(mesg);
                        }
                    }
                    else
                    {
                        string mesg = string.Format("GetPSCredential failed to create PSCredential for user {0}", user);
                        PelnetiaLogger.LogError(mesg);
                        throw new Exception(mesg);
                    }

                }
                catch (Exception e)
                {
                    PelnetiaLogger.LogError(string.Format("GetPSCredential failed to create PSCredential for user {0} - ", user) + e.Message);
                    throw e;
                }
                finally
                {
                    if (rs != null)
                    {
                        rs.Close();
                        rs.Dispose();
                    }
                }
            }
            return psCred;
        }
    }
}
