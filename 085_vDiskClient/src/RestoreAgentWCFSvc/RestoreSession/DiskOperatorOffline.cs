/*
 * A DiskOperator with no overrides, so it uses the base mount and unmount behavior unchanged.
 */
using System.Runtime.Serialization.Json;

using GaldaLor.SnapManager;
using RestoreAgentUtils;
using vDiskClient;
using ManagedDiskServices;


namespace RestoreAgentWCFSvc.RestoreSession
{
    class DiskOperatorOffline : DiskOperator
    {
    }
}
