/*
 * Keeps one process-wide list of SnapDrive servers in a SortedList keyed by int, where key 0 holds
 * the server of the machine being managed. GetUniqueInstance builds the single instance on its
 * first call. It either reads the registry and adds the local machine, or, for a remote console,
 * uses only the given machine name. Later calls return that same instance whatever argument they
 * pass. Lookups match HostName or ServerName ignoring case, and AddServer and RemoveServer change
 * the list and optionally the registry; both do nothing when the instance was created for a remote
 * machine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
namespace SDManagedInterfaces
{

	
	public class SnapDriveServerManager 
	{
		/// <summary>
		/// Each key is an int slot number and each value a SnapDriveServer; SortedList keeps keys
		/// ascending, which AddServer relies on to find the largest key.
		/// </summary>
		public SortedList snapDriveList = new SortedList();
		/// <summary>
		/// Set on the first call to either GetUniqueInstance overload and never cleared afterwards.
		/// </summary>
		private static SnapDriveServerManager uniqueInstance;
		private SnapDriveServerManager()
		{
					// Registry entries are loaded first; on a server OS the local server is then
					// written to key 0, replacing any stored entry at that key.
					snapDriveList = SnapDriveRegistryManager.EnumerateSDInstance();

					string serverName = OSInfo.GetOSName();
					// Throwing here means GetUniqueInstance never assigns uniqueInstance, so a
					// later call tries construction again.
					if (serverName == null) {
						throw (new Exception("MMC could not identify the operating system of the local system, could not start MMC"));
					}
					LogUtility.WriteLog("OS Type is identified as " + serverName);
					// Exact, case-sensitive match on these two names; any other OS name takes the
					// server branch and puts the local machine at key 0.
					if ((serverName == "Windows Vista") || (serverName =="Windows XP"))
					{
						LogUtility.WriteLog("Ok, Windows client operating systems vista/xp now what?");
					}
					else 
					{
						LogUtility.WriteLog("Windows server operating systems, now what?");
						string hostName = System.Environment.MachineName;
						// The port comes from this machine's registry parameters and is passed on
						// as a string without checks.
						string PortNo = SnapDriveRegistryManager.ReadParametersValue(RegistryConstants.szWCFPortNo);
						SnapDriveServer server = new SnapDriveServer(hostName,  PortNo);
						snapDriveList[0]=server; 
					}
		}
		public  bool IsRemoteMMC() {
			// True only when the remote constructor stored a non-empty machine name; the
			// parameterless path leaves the field empty, so it reports a local console.
			return (true?szRemoteComputerManagementMachineName.Length != 0:false);
		}

		public string GetMMCLocalMachineName() {
			string serverName="";
			LogUtility.WriteLog("GetMMCLocalMachineName called");
			try
			{
				// Gives the remote name when one was set, otherwise this machine's name; if
				// anything throws, the error is traced and the empty string set above is returned.
				if (IsRemoteMMC() ) {
					serverName = szRemoteComputerManagementMachineName;
				}
				else {
					serverName = System.Environment.MachineName;
				}
			}
			catch (System.Exception e) {
				Trace.WriteLine(e.Message);
			}
			finally {
				LogUtility.WriteLog("GetMMCLocalMachineName returned value = " + serverName);
			}
			return serverName;
		}
	

		/// <summary>
		/// If the remote overload created the instance first, that remote instance is returned
		/// here.
		/// </summary>
		public static SnapDriveServerManager GetUniqueInstance() {
			if (uniqueInstance == null) {
				uniqueInstance = new SnapDriveServerManager();
			}			
			return uniqueInstance;
		}
		/// <summary>
		/// Empty for a console managing this machine; only the remote constructor sets it.
		/// </summary>
		public string szRemoteComputerManagementMachineName="";

		/// <summary>
		/// Only the first call's name takes effect: a later call with another machine name still
		/// returns the instance built for the first one.
		/// </summary>
		public static SnapDriveServerManager GetUniqueInstance(string szRemoteComputerManagementMachineName) {
			if (uniqueInstance == null) {
				uniqueInstance = new SnapDriveServerManager(szRemoteComputerManagementMachineName);
			}			
			return uniqueInstance;
		}
	
		private SnapDriveServerManager(string szRemoteComputerManagementMachineName) {
			this.szRemoteComputerManagementMachineName = szRemoteComputerManagementMachineName;
			
			// Unlike the local constructor, this one does not read the registry list, so the list
			// holds just the remote server at key 0, using the port stored in this machine's
			// registry.
			string PortNo = SnapDriveRegistryManager.ReadParametersValue(RegistryConstants.szWCFPortNo);
			SnapDriveServer server = new SnapDriveServer(this.szRemoteComputerManagementMachineName, PortNo);
			snapDriveList[0]=server; 
		}
		/// <summary>
		/// Reads key 0, not the first entry; a non-empty list without key 0 makes the SortedList
		/// indexer yield null, so null is returned.
		/// </summary>
		public SnapDriveServer GetLocalSDServerInstance() {
			SnapDriveServer server=null;
			if (null != snapDriveList)
			{
				if (snapDriveList.Count > 0)
				{
					server = (SnapDriveServer ) snapDriveList[0] ;
				}
			}
			return server;
		}
		/// <summary>
		/// Scans in ascending key order and returns the first server whose HostName or ServerName
		/// equals the name ignoring case; otherwise returns null.
		/// </summary>
		public SnapDriveServer GetSDServerInstance(string szServerName) {			
			IDictionaryEnumerator myDE =  snapDriveList.GetEnumerator();
			SnapDriveServer server=null;
			bool returnSvr = false;
			while ( myDE.MoveNext() )
			{
				server =  (SnapDriveServer) myDE.Value;
				if (string.Compare(server.HostName,szServerName, true) == 0 ) {
					returnSvr = true;
					break;
				}
				if (string.Compare(server.ServerName,szServerName, true) == 0 ) {
					returnSvr = true;
					break;
				}					
			}
			// The flag is needed because server still holds the last entry examined when nothing
			// matched.
			if (returnSvr) return server;
			return null;

		}

		/// <summary>
		/// Reports by exception: it returns normally only when the name matches no HostName,
		/// ServerName or IP address string of any known server, and any match throws; the list is
		/// read through GetUniqueInstance.
		/// </summary>
		public void DoesServerExist(string szServerName) 
		{
			bool returnValue = false;
			LogUtility.WriteLog("DoesServerExist method called with server "+ 
				"= " + szServerName);

		
			try {
				SnapDriveServerManager sdSvrMgr = SnapDriveServerManager.GetUniqueInstance();
					
				foreach (DictionaryEntry de in sdSvrMgr.snapDriveList)
				{
					SnapDriveServer server =  (SnapDriveServer) de.Value;
					LogUtility.WriteLog("Name of the server is " + server.HostName);
					if	(string.Compare(server.HostName,szServerName,true)== 0)	{
					
						string debugString = string.Format("ServerName supplied already existed in the list of Servers Host is currently managing");
						LogUtility.WriteLog(debugString);
						throw (new Exception(debugString));
					}
					if	(string.Compare(server.ServerName,szServerName,true)== 0)	{
					
						string debugString = string.Format("ServerName supplied already existed in the list of Servers Host is currently managing");
						LogUtility.WriteLog(debugString);
						throw (new Exception(debugString));
					}
				}
				// returnValue is never changed, so the IP address pass always runs once no name
				// matched.
				if ((!returnValue) ) {
					LogUtility.WriteLog("ServerName supplied already does not exist in the list of ServerName, try the list of ip addresses for each Server");
					
					foreach (DictionaryEntry de in sdSvrMgr.snapDriveList)
					{
						SnapDriveServer server =  (SnapDriveServer) de.Value;
						if (server.IPAddressList != null) {
							foreach (string ipString in server.IPAddressList) {
								if	(string.Compare(ipString,szServerName,true)== 0)	{
									LogUtility.WriteLog("ServerName supplied already existed in the list of ipaddress for the host and cannot be managed " + server.HostName);
									string debugString =  string.Format("ServerName supplied already existed in the list of ipaddress for the host and cannot be managed", server.HostName);
									throw (new Exception(debugString));
								}
							}
						}
						else {
							LogUtility.WriteLog("IPAddressList is null, so no comparision");
						}
					}
				}
			}
			catch(Exception e) {
				// Every exception, including the duplicate-name ones thrown above, is logged and
				// passed on to the caller.
				LogUtility.WriteLog("DoesServerExist thrown an exception reason = " + e.Message);
				throw e;
			}
			LogUtility.WriteLog("DoesServerExist returned and the value = " + returnValue);
		}

		/// <summary>
		/// Skipped for a remote console; a server whose ServerName already exists, ignoring case,
		/// is not added and gets no GUID.
		/// </summary>
		public void AddServer(SnapDriveServer server, bool register)
		{
			SnapDriveServerManager sdSvrMgr = SnapDriveServerManager.GetUniqueInstance();
			if (sdSvrMgr.IsRemoteMMC()) {
				return;
			}
			//Check if the new server entry does not exist in the existing list
			//of servers.
			
			bool bServerExists = false;
			foreach (DictionaryEntry de in snapDriveList)
			{
				SnapDriveServer sserver =  (SnapDriveServer) de.Value;
				
				if (string.Compare(sserver.ServerName,server.ServerName,true)== 0)
				{
					//ServerName already exists
					bServerExists = true;
				}
			}
			
			if (!bServerExists)
			{		
				// Keys enumerate in ascending order, so the loop ends on the largest one: keys 0,
				// 1, 3 leave 3 and the new key is 4, and an empty list gives key 1.
				int maxkey = 0;
				foreach (int k in snapDriveList.Keys) {
					maxkey=k;
				}
				snapDriveList.Add(maxkey+1,server);
				// The GUID is assigned before the registry write, so the stored entry carries it;
				// the "B" format wraps the hex digits in braces.
				server.GUID = Guid.NewGuid().ToString("B");
				if (register) {
					//write to registry
					SnapDriveRegistryManager.WriteSDInstance(server, maxkey+1);
				}
			}
		}
		/// <summary>
		/// Skipped for a remote console; unlike AddServer it matches ServerName with case-sensitive
		/// equality and removes only the first match.
		/// </summary>
		public void RemoveServer(SnapDriveServer server, bool register)
		{	
			SnapDriveServerManager sdSvrMgr = SnapDriveServerManager.GetUniqueInstance();
			if (sdSvrMgr.IsRemoteMMC()) {
				return;
			}

			bool serverToBeRemoved = false;
			int index = 0;
			//Check if the server exists, if the server exists then remove
			//the server from the existing list
			foreach (DictionaryEntry de in snapDriveList)
			{
				SnapDriveServer sserver =  (SnapDriveServer) de.Value;
			
				if (sserver.ServerName == server.ServerName)
				{
					//Server exists in the list
					serverToBeRemoved = true;
					index =  (int) de.Key;
					break;
				}
			}
			
			if (serverToBeRemoved)
			{
				snapDriveList.Remove(index);	
				// Keys are renumbered only when register is true, and only after the save, so the
				// saved list still has the gapped keys.
				if (register) {
					//save it back to registry
					SnapDriveRegistryManager.SaveSnapDriveInstanceList (snapDriveList);
					SortedList temp = new SortedList() ;
					int j =0;
					// The SortedList indexer returns null for a missing key, so a list without key
					// 0 is numbered from 1: keys 0, 1, 3 become 0, 1, 2, while keys 1, 3 become 1,
					// 2.
					if (snapDriveList[0]==null) {
						j=1;
					}
					foreach (DictionaryEntry de in snapDriveList)
					{
						temp.Add(j,de.Value);
						j++;
					}
					snapDriveList = temp;
				}				
			}
		}

}

}
