// Stand-in for the native storage service (a COM host program on each Windows host, with the storage controllers
// behind it), which 009's adaptor connections call. It answers from the state it holds, one state per server name:
// virtual disks (LUNs), snapshots, igroups, initiators, iSCSI sessions, paths, transport protocols and preferred IPs.
// A failure is a COMException with an HRESULT, as the native service reports it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SDManagedInterfaces;

namespace SDStorageService
{
    public partial class StorageService
    {
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int E_NOTFOUND = unchecked((int)0x80070490);

        static readonly Dictionary<string, StorageService> services = new Dictionary<string, StorageService>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The service of a host ("" = this machine); the first connection creates its state.</summary>
        public static StorageService Connect(string serverName)
        {
            lock (services)
            {
                StorageService service;
                if (!services.TryGetValue(serverName ?? "", out service))
                    services.Add(serverName ?? "", service = new StorageService(string.IsNullOrEmpty(serverName) ? Environment.MachineName : serverName));
                return service;
            }
        }

        /// <summary>Forgets every host's state (a fresh service).</summary>
        public static void Reset()
        {
            lock (services) services.Clear();
        }

        StorageService(string hostName)
        {
            HostName = hostName;
        }

        public string HostName { get; }

        protected static COMException Fail(int hresult, string message)
        {
            return new COMException(message, hresult);
        }
    }
}
