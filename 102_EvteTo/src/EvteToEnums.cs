namespace EvteTo
{
    public enum EvteToTreeView { HostsAndClusters, Datastores, VMs, HostsAndVM = HostsAndClusters }
    /// <summary>
    /// Members are lowercase so their names match the status strings the platform reports, as used
    /// with Enum.Parse.
    /// </summary>
    public enum Status { gray, green, yellow, red }
    public enum PowerState { poweredOn, poweredOff, standBy, unknown }
    public enum ScsiLunState { degraded, error, lostCommunication, off, ok, quiesced, unknownState }

    /// <summary>
    /// One kind per asset the session can resolve through GetObjectByID.
    /// </summary>
    public enum EvteToAssetType { Fan, PowerSupply, RaidController, Guest, Host, Datastore, DiskDrive, LogicalDrive, ServiceInstance,
        // names the agent module (103) uses, each equal to the member it means
        HOST = Host, HOST_SYSTEM = Host, HOSTSYSTEM = Host, ESX = Host, SERVICE_INSTANCE = ServiceInstance, EVTETO_SERVICE_CONTENT = ServiceInstance,
        // the name the test client (056) uses
        VirtualMachine = Guest }

}
