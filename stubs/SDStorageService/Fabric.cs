// Stand-in for the native storage service: the storage systems this host is configured for (transport protocol
// settings), preferred IPs, igroups on each storage system, and the host's iSCSI sessions to their targets.
using System;
using System.Collections.Generic;
using System.Linq;
using SDManagedInterfaces;

namespace SDStorageService
{
    public partial class StorageService
    {
        readonly List<TransportProtocol> protocols = new List<TransportProtocol>();
        List<PreferredIPAddress> preferredIPs = new List<PreferredIPAddress>();
        readonly Dictionary<string, List<IGroupInformation>> igroups = new Dictionary<string, List<IGroupInformation>>(StringComparer.OrdinalIgnoreCase);
        readonly List<SDConnectedISCITarget> targets = new List<SDConnectedISCITarget>();
        long nextSessionId = 1;

        /// <summary>A storage system is reachable once transport settings name it.</summary>
        void RequireStorageSystem(string filername)
        {
            if (!protocols.Any(p => string.Equals(p.szStorageName, filername, StringComparison.OrdinalIgnoreCase)))
                throw Fail(E_NOTFOUND, "The storage system " + filername + " has no transport protocol setting");
        }

        static string TargetOf(string filername)
        {
            return "iqn.1992-08.com.storage:sn." + filername.ToLowerInvariant();
        }

        public void GetProtocolInfo(out List<TransportProtocol> pBuffer)
        {
            lock (this) pBuffer = protocols.ToList();
        }

        /// <summary>Replaces all settings, or (bAppend) adds them, a setting for the same storage system replaced.</summary>
        public void AddProtocol(bool bAppend, List<TransportProtocol> pBuffer)
        {
            lock (this)
            {
                if (pBuffer.Any(p => string.IsNullOrEmpty(p.szStorageName)))
                    throw Fail(E_INVALIDARG, "A transport protocol setting names no storage system");
                if (!bAppend)
                    protocols.Clear();
                foreach (TransportProtocol protocol in pBuffer)
                {
                    protocols.RemoveAll(p => string.Equals(p.szStorageName, protocol.szStorageName, StringComparison.OrdinalIgnoreCase));
                    protocols.Add(protocol);
                }
            }
        }

        public void DeleteProtocol(string protocol)
        {
            lock (this)
            {
                RequireStorageSystem(protocol);
                protocols.RemoveAll(p => string.Equals(p.szStorageName, protocol, StringComparison.OrdinalIgnoreCase));
            }
        }

        public void GetPreferredIP(out List<PreferredIPAddress> pPreferredIP)
        {
            lock (this) pPreferredIP = preferredIPs.ToList();
        }

        public void SetPreferredIP(List<PreferredIPAddress> pBuffer)
        {
            lock (this) preferredIPs = pBuffer.ToList();
        }

        List<IGroupInformation> IGroupsOf(string filername)
        {
            RequireStorageSystem(filername);
            List<IGroupInformation> list;
            if (!igroups.TryGetValue(filername, out list))
                igroups.Add(filername, list = new List<IGroupInformation>());
            return list;
        }

        IGroupInformation FindIGroup(string filername, string name)
        {
            IGroupInformation igroup = IGroupsOf(filername).FirstOrDefault(g => g.szName == name);
            if (igroup == null)
                throw Fail(E_NOTFOUND, "There is no igroup " + name + " on " + filername);
            return igroup;
        }

        public void GetFilerIGroups(string lpszFilerName, ref List<IGroupInformation> pIGroupsArr)
        {
            lock (this) pIGroupsArr = IGroupsOf(lpszFilerName).ToList();
        }

        public void GetLunMappedIGroups(string lpszFilerName, string lpszLunPath, out List<IGroupInformation> pIGroupsArr)
        {
            lock (this)
            {
                Disk disk = FindDisk(lpszFilerName, lpszLunPath);
                pIGroupsArr = IGroupsOf(lpszFilerName).Where(g => disk.IGroups.Contains(g.szName)).ToList();
            }
        }

        public void CanCreateFilerIGroup(string lpszFilerName, string lpszIGroupName, out bool pbIGroupExist)
        {
            lock (this) pbIGroupExist = IGroupsOf(lpszFilerName).Any(g => g.szName == lpszIGroupName);
        }

        public void CreateFilerIGroup(string lpszFilerName, IGroupInformation iGroupInformation, string lpszHostName)
        {
            lock (this)
            {
                if (string.IsNullOrEmpty(iGroupInformation.szName))
                    throw Fail(E_INVALIDARG, "No igroup name given");
                if (IGroupsOf(lpszFilerName).Any(g => g.szName == iGroupInformation.szName))
                    throw Fail(E_INVALIDARG, "The igroup " + iGroupInformation.szName + " exists on " + lpszFilerName);
                if (iGroupInformation.initiatorsArr == null)
                    iGroupInformation.initiatorsArr = new List<InitiatorInformation>();
                IGroupsOf(lpszFilerName).Add(iGroupInformation);
            }
        }

        /// <summary>An igroup that a disk is mapped to stays.</summary>
        public void DeleteIGroup(string lpszFilerName, string lpszIGroupName)
        {
            lock (this)
            {
                IGroupInformation igroup = FindIGroup(lpszFilerName, lpszIGroupName);
                if (disks.Any(d => string.Equals(d.Info.szFilerName, lpszFilerName, StringComparison.OrdinalIgnoreCase) && d.IGroups.Contains(lpszIGroupName)))
                    throw Fail(E_INVALIDARG, "The igroup " + lpszIGroupName + " has mapped virtual disks");
                IGroupsOf(lpszFilerName).Remove(igroup);
            }
        }

        /// <summary>Igroups can be renamed on a storage system with a transport setting; on any other the answer is no.</summary>
        public void CanRenameIGroup(string lpszFilerName, out bool pbCanRenameIGroup)
        {
            lock (this) pbCanRenameIGroup = protocols.Any(p => string.Equals(p.szStorageName, lpszFilerName, StringComparison.OrdinalIgnoreCase));
        }

        public void RenameIGroup(string lpszFilerName, string lpszIGroupName, string lpszIGroupNewName)
        {
            lock (this)
            {
                IGroupInformation igroup = FindIGroup(lpszFilerName, lpszIGroupName);
                if (IGroupsOf(lpszFilerName).Any(g => g.szName == lpszIGroupNewName))
                    throw Fail(E_INVALIDARG, "The igroup " + lpszIGroupNewName + " exists on " + lpszFilerName);
                igroup.szName = lpszIGroupNewName;
                foreach (Disk disk in disks)
                    disk.IGroups.Replace(lpszIGroupName, lpszIGroupNewName);
            }
        }

        /// <summary>A session to the storage system's target, made when a disk on it connects and none is there.</summary>
        void EnsureSession(string filername)
        {
            string target = TargetOf(filername);
            if (!targets.Any(t => t.name == target))
                EstablishSession(HostName, target, null, null);
        }

        public void EnumerateConnectedTargets(string hostName, out List<SDConnectedISCITarget> pBuffer)
        {
            lock (this)
            {
                foreach (SDConnectedISCITarget target in targets)
                    target.number_of_luns = disks.Count(d => d.Connected && TargetOf(d.Info.szFilerName) == target.name);
                pBuffer = targets.ToList();
            }
        }

        public void EnumerateFilerTargets(string szFilerName, out List<ISCSITarget> pBuffer)
        {
            lock (this)
            {
                RequireStorageSystem(szFilerName);
                pBuffer = new List<ISCSITarget> { new ISCSITarget { szNodeName = TargetOf(szFilerName), LUNCount = (uint)disks.Count(d => string.Equals(d.Info.szFilerName, szFilerName, StringComparison.OrdinalIgnoreCase)), portals = new List<IscsiPortal>() } };
            }
        }

        public void EstablishSession(string hostName, string targetNodename, SDISCSISession managedsession, AuthParams managedauthParams)
        {
            lock (this)
            {
                if (!protocols.Any(p => TargetOf(p.szStorageName) == targetNodename))
                    throw Fail(E_NOTFOUND, "There is no iSCSI target " + targetNodename);
                SDConnectedISCITarget target = targets.FirstOrDefault(t => t.name == targetNodename);
                if (target == null)
                    targets.Add(target = new SDConnectedISCITarget { name = targetNodename, sessions = new List<SDISCSISession>() });
                target.sessions.Add(new SDISCSISession
                {
                    session_id = new SDISCSISessionID { adapter_unique = nextSessionId++, adapter_specific = 1 },
                    initiator_name = InitiatorName, connections = new List<SDISCSIConnection>()
                });
            }
        }

        public void TerminateSession(string hostName, SDISCSISession managedsession)
        {
            lock (this)
            {
                foreach (SDConnectedISCITarget target in targets)
                    if (target.sessions.RemoveAll(s => s.session_id.adapter_unique == managedsession.session_id.adapter_unique && s.session_id.adapter_specific == managedsession.session_id.adapter_specific) > 0)
                    {
                        targets.RemoveAll(t => t.sessions.Count == 0);
                        return;
                    }
                throw Fail(E_NOTFOUND, "There is no such iSCSI session");
            }
        }

        /// <summary>A target whose storage system has connected disks stays connected.</summary>
        public void DisconnectTarget(string hostName, string targetNodename)
        {
            lock (this)
            {
                if (!targets.Any(t => t.name == targetNodename))
                    throw Fail(E_NOTFOUND, "The iSCSI target " + targetNodename + " is not connected");
                if (disks.Any(d => d.Connected && TargetOf(d.Info.szFilerName) == targetNodename))
                    throw Fail(E_INVALIDARG, "The iSCSI target " + targetNodename + " has connected virtual disks");
                targets.RemoveAll(t => t.name == targetNodename);
            }
        }
    }

    static class ListExtensions
    {
        public static void Replace(this List<string> list, string oldValue, string newValue)
        {
            int i = list.IndexOf(oldValue);
            if (i >= 0) list[i] = newValue;
        }
    }
}
