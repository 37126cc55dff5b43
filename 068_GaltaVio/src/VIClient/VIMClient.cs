using System.Collections.Generic;
using System.Threading;
using VimApi;

namespace GaltaVio.VIClient
{
    /// <summary>
    /// The session class of GaltaVio: IxdeLix's VIClient (service reference, login, VM list,
    /// property reads) plus the port, snapshot and datastore-search calls the snapshot view needs.
    /// </summary>
    public class VIMClient : IxdeLix.VIClient.VIClient
    {
        public bool Connect(string url, string username, string password, int port)
        {
            return Connect(url + ":" + port, username, password);
        }

        /// <summary>Snapshot folder of the VM as the snapshot's configuration records it.</summary>
        public string getsnapshotDirectory(ManagedObjectReference snapshot)
        {
            VirtualMachineConfigInfo config = (VirtualMachineConfigInfo)GetObjectProperty(snapshot, "config");
            return config.files.snapshotDirectory;
        }

        /// <summary>The virtual disks of the snapshot's hardware.</summary>
        public List<VirtualDisk> getSnapshotHarddisks(ManagedObjectReference snapshot)
        {
            List<VirtualDisk> disks = new List<VirtualDisk>();
            VirtualMachineConfigInfo config = (VirtualMachineConfigInfo)GetObjectProperty(snapshot, "config");
            foreach (VirtualDevice device in config.hardware.device)
            {
                if (device is VirtualDisk)
                {
                    disks.Add((VirtualDisk)device);
                }
            }
            return disks;
        }

        /// <summary>The host datastore browser of a datastore.</summary>
        public ManagedObjectReference getDatastoreHostbrowser(ManagedObjectReference datastore)
        {
            return (ManagedObjectReference)GetObjectProperty(datastore, "browser");
        }

        /// <summary>
        /// Searches "[datastore] folder" for the file with its size; the result is the task's
        /// info.result property (HostDatastoreBrowserSearchResults), or null when the search fails.
        /// </summary>
        public DynamicProperty SearchDatastore(ManagedObjectReference browser, string datastore, string folder, string file)
        {
            HostDatastoreBrowserSearchSpec spec = new HostDatastoreBrowserSearchSpec();
            spec.matchPattern = new string[] { file };
            spec.details = new FileQueryFlags();
            spec.details.fileSize = true;
            spec.details.fileType = true;
            spec.details.modification = true;
            ManagedObjectReference task = _service.SearchDatastore_Task(browser, "[" + datastore + "] " + folder, spec);
            for (int i = 0; i < 300; i++)
            {
                TaskInfo info = GetTaskInfo(task);
                if (info.state == TaskInfoState.success)
                {
                    ObjectContent[] result = _service.RetrieveProperties(_propCol, new PropertyFilterSpec[] { new PropertyFilterSpec { propSet = new PropertySpec[] { new PropertySpec { type = task.type, pathSet = new string[] { "info.result" } } }, objectSet = new ObjectSpec[] { new ObjectSpec { obj = task } } } });
                    return (result != null && result[0].propSet != null) ? result[0].propSet[0] : null;
                }
                if (info.state == TaskInfoState.error)
                {
                    return null;
                }
                Thread.Sleep(100);
            }
            return null;
        }
    }
}
