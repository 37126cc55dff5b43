// Stand-in for the storage vendor's vDisk v1 SOAP service (HyperVisorStorageService), a server that can't be had.
// It serves the contract the client (085) is generated with, over SOAP 1.1 (basicHttp) on 127.0.0.1, and answers
// from the state it holds: one guest with two disks and two backups of both disks; clones made from a backup are
// attached to the guest (and, with --guest-wmi, appear in the guest's WMI store) until they are deleted.
// Long-running calls (discover, clone, backup create/restore) return an operation reference whose result
// OperationQuery gives; they finish at once. Unknown backups, disks and clones end in a failed operation or a
// HyperVisorServiceFaultResponse fault.
//   mono vDiskService.exe [--port N] [--clone-lifetime PT1H] [--guest-wmi FOLDER]   (prints "listening URL")
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using vDiskClient;
using vDiskClient.www.galdalor.com.vdisk.v1.error;
using vDiskClient.www.galdalor.com.vdisk.v1.message;

namespace vDiskService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string lifetime = "PT1H", guestWmi = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--clone-lifetime": lifetime = args[i + 1]; break;
                    case "--guest-wmi": guestWmi = args[i + 1]; break;
                }
            }
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            string url = "http://127.0.0.1:" + port + "/vdisk";
            var service = new StorageService(lifetime, guestWmi == null ? null : new GuestStore(guestWmi));
            using (var host = new ServiceHost(service))
            {
                host.AddServiceEndpoint(typeof(HyperVisorStorageService), new BasicHttpBinding(), url);
                host.Open();
                Console.WriteLine("listening " + url);
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                }
                host.Close();
            }
            return 0;
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class StorageService : HyperVisorStorageService
    {
        private readonly string cloneLifetime;
        private readonly GuestStore guestStore;
        private readonly HyperVisorVisibleGuestInfo guest;
        private readonly List<HyperVisorVisibleVDiskInfo> disks = new List<HyperVisorVisibleVDiskInfo>();
        private readonly List<Backup> backups = new List<Backup>();
        private readonly Dictionary<string, HyperVisorVisibleVDiskCloneInfo> clones = new Dictionary<string, HyperVisorVisibleVDiskCloneInfo>();
        private readonly Dictionary<string, int> cloneDiskIndex = new Dictionary<string, int>();
        private readonly Dictionary<string, OperationInfo> operations = new Dictionary<string, OperationInfo>();
        private int nextClone = 1, nextOperation = 1, nextBackup = 3;

        public StorageService(string cloneLifetime, GuestStore guestStore)
        {
            this.cloneLifetime = cloneLifetime;
            this.guestStore = guestStore;
            guest = new HyperVisorVisibleGuestInfo
            {
                ID = new GuestIdentifier { Type = GuestIdentifierType.BIOSSerialNumber, ID = "VMW-4211-0001" },
                VirtualMachineName = "guest1",
                HostName = "esx1.lab.test",
            };
            disks.Add(Disk("disk-1", "[ds1] guest1/guest1.vmdk", "0:0:0:0"));
            disks.Add(Disk("disk-2", "[ds1] guest1/guest1_1.vmdk", "0:1:0:0"));
            backups.Add(NewBackup("backup-1", "nightly_2026-12-11", new DateTime(2026, 12, 11, 2, 0, 0, DateTimeKind.Utc)));
            backups.Add(NewBackup("backup-2", "nightly_2026-12-12", new DateTime(2026, 12, 12, 2, 0, 0, DateTimeKind.Utc)));
        }

        private HyperVisorVisibleVDiskInfo Disk(string id, string path, string attachPoint)
        {
            return new HyperVisorVisibleVDiskInfo
            {
                ID = new VDiskIdentifier { Value = id },
                BackingInfo = new GenericHyperVisorStorageTopology { BackingType = VDiskBackingType.File, Path = path },
                GuestAttachment = Attachment(attachPoint),
            };
        }

        private HyperVisorVisibleVDiskGuestAttachmentInfo Attachment(string attachPoint)
        {
            return new HyperVisorVisibleVDiskGuestAttachmentInfo
            {
                GuestInfo = guest,
                Attach = new VDiskAttach { AttachType = VDiskAttachType.SCSI, AttachPoint = attachPoint },
            };
        }

        private Backup NewBackup(string id, string name, DateTime time)
        {
            return new Backup
            {
                ID = id,
                Name = name,
                Timestamp = time,
                VDisks = disks.Select(d => new VDiskBackupInfo { VDiskInfo = d }).ToArray(),
            };
        }

        private static FaultException<HyperVisorServiceFaultResponse> Fault(ErrorCode code, string text)
        {
            return new FaultException<HyperVisorServiceFaultResponse>(
                new HyperVisorServiceFaultResponse { Error = NewError(code, text) }, new FaultReason(text));
        }

        private static Error NewError(ErrorCode code, string text)
        {
            return new Error { Code = code, Message = new Message { Level = MessageLevel.Error, Text = text, Timestamp = DateTime.UtcNow } };
        }

        private OperationReference Finish(object result, string error)
        {
            var reference = new OperationReference { ID = "op-" + nextOperation++ };
            operations[reference.ID] = new OperationInfo
            {
                OperationReference = reference,
                Status = error == null ? OperationStatus.Succeeded : OperationStatus.Failed,
                Error = error == null ? null : NewError(ErrorCode.GenericError, error),
                Result = result,
            };
            return reference;
        }

        private Backup FindBackup(string id)
        {
            return backups.FirstOrDefault(b => b.ID == id);
        }

        private void CheckGuest(GuestIdentifier id)
        {
            if (id == null || id.ID != guest.ID.ID)
            {
                throw Fault(ErrorCode.GenericError, "Guest '" + (id == null ? null : id.ID) + "' not found");
            }
        }

        public VersionGetResponse VersionGet(VersionGetRequest request)
        {
            return new VersionGetResponse(new vDiskClient.Version { Major = 1, Minor = 0 });
        }

        public ImplementationPropertiesGetResponse ImplementationPropertiesGet(ImplementationPropertiesGetRequest request)
        {
            return new ImplementationPropertiesGetResponse(new ImplementationProperties { HyperVisorType = "ESX", Provider = "SMVI", Version = "1.0" });
        }

        public AttributeListResponse AttributeList(AttributeListRequest request)
        {
            var attributes = new List<vDiskClient.Attribute>();
            if (request.AttributeBundle == "windowsRestoreAgent")
            {
                attributes.Add(new MultiValuedAttribute { Name = "scsiControllerDeviceNames", Values = new[] { "vmscsi", "lsi_sas", "pvscsi" } });
            }
            else if (request.AttributeBundle == null)
            {
                attributes.Add(new SingleValuedAttribute { Name = "version", Value = "1.0" });
            }
            if (request.AttributeNames != null)
            {
                attributes = attributes.Where(a => request.AttributeNames.Contains(a.Name)).ToList();
            }
            return new AttributeListResponse(attributes.ToArray());
        }

        public OperationQueryResponse OperationQuery(OperationQueryRequest request)
        {
            OperationInfo info;
            if (request.OperationReference == null || !operations.TryGetValue(request.OperationReference.ID, out info))
            {
                throw Fault(ErrorCode.GenericError, "Operation not found");
            }
            return new OperationQueryResponse(info);
        }

        public VDiskDiscoverResponse VDiskDiscover(VDiskDiscoverRequest request)
        {
            IEnumerable<HyperVisorVisibleVDiskInfo> found = disks.Concat(clones.Values);
            var byBacking = request.DiscoveryFilter as VDiskBackingTypeDiscoveryFilter;
            if (byBacking != null)
            {
                found = found.Where(d => d.BackingInfo.BackingType == byBacking.BackingType);
            }
            return new VDiskDiscoverResponse(Finish(new VDiskDiscoverResult { VDisks = found.ToArray() }, null));
        }

        public VDiskCloneCreateResponse VDiskCloneCreate(VDiskCloneCreateRequest request)
        {
            Backup backup = FindBackup(request.BackupID);
            if (backup == null)
            {
                return new VDiskCloneCreateResponse(Finish(null, "Backup '" + request.BackupID + "' not found"));
            }
            var made = new List<HyperVisorVisibleVDiskCloneInfo>();
            foreach (VDiskIdentifier id in request.VDisks ?? new VDiskIdentifier[0])
            {
                VDiskBackupInfo source = backup.VDisks.FirstOrDefault(v => v.VDiskInfo.ID.Value == id.Value);
                if (source == null)
                {
                    return new VDiskCloneCreateResponse(Finish(null, "Disk '" + id.Value + "' is not in backup '" + backup.Name + "'"));
                }
                int number = nextClone++;
                string cloneId = "clone-" + number;
                string attachPoint = "1:" + number + ":0:0";
                var clone = new HyperVisorVisibleVDiskCloneInfo
                {
                    ID = new VDiskIdentifier { Value = cloneId },
                    BackingInfo = new GenericHyperVisorStorageTopology { BackingType = VDiskBackingType.File, Path = "[ds1] guest1/" + cloneId + ".vmdk" },
                    GuestAttachment = Attachment(attachPoint),
                    BackupClonedFrom = backup.CloneBasicBackupInfo(),
                    VDiskBackupInfo = source,
                    TimeUntilExpiration = cloneLifetime,
                };
                clones[cloneId] = clone;
                cloneDiskIndex[cloneId] = 10 + number;
                if (guestStore != null)
                {
                    guestStore.AddDisk(10 + number, attachPoint, cloneId, Guid.NewGuid());
                }
                made.Add(clone);
            }
            return new VDiskCloneCreateResponse(Finish(new VDiskCloneCreateResult { CloneVDisks = made.ToArray() }, null));
        }

        public VDiskCloneDeleteResponse VDiskCloneDelete(VDiskCloneDeleteRequest request)
        {
            foreach (GuestVisibleVDiskInfo disk in request.VDisks ?? new GuestVisibleVDiskInfo[0])
            {
                string id = disk.ID == null ? null : disk.ID.Value;
                if (id == null || !clones.Remove(id))
                {
                    return new VDiskCloneDeleteResponse(Finish(null, "Clone '" + id + "' not found"));
                }
                if (guestStore != null)
                {
                    guestStore.RemoveDisk(cloneDiskIndex[id]);
                }
                cloneDiskIndex.Remove(id);
            }
            return new VDiskCloneDeleteResponse(Finish(null, null));
        }

        public BackupIterateResponse BackupIterate(BackupIterateRequest request)
        {
            CheckGuest(request.GuestIdentifier);
            IEnumerable<Backup> all = backups;
            if (request.MaxIterationSize > 0)
            {
                all = all.Take((int)request.MaxIterationSize);
            }
            return new BackupIterateResponse(new IterationResult { Results = all.Cast<object>().ToArray(), IsComplete = true });
        }

        public BackupQueryResponse BackupQuery(BackupQueryRequest request)
        {
            Backup backup = backups.FirstOrDefault(b => b.Name == request.Name);
            if (backup == null)
            {
                throw Fault(ErrorCode.GenericError, "Backup '" + request.Name + "' not found");
            }
            return new BackupQueryResponse(backup);
        }

        public BackupCreateResponse BackupCreate(BackupCreateRequest request)
        {
            var ids = (request.VDisks ?? new VDiskIdentifier[0]).Select(v => v.Value).ToList();
            var chosen = disks.Where(d => ids.Count == 0 || ids.Contains(d.ID.Value)).ToList();
            if (chosen.Count == 0 || backups.Any(b => b.Name == request.BackupName))
            {
                return new BackupCreateResponse(Finish(null, "Cannot create backup '" + request.BackupName + "'"));
            }
            var backup = new Backup
            {
                ID = "backup-" + nextBackup++,
                Name = request.BackupName,
                Timestamp = DateTime.UtcNow,
                VDisks = chosen.Select(d => new VDiskBackupInfo { VDiskInfo = d }).ToArray(),
            };
            backups.Add(backup);
            return new BackupCreateResponse(Finish(backup, null));
        }

        public BackupRestoreResponse BackupRestore(BackupRestoreRequest request)
        {
            Backup backup = backups.FirstOrDefault(b => b.ID == request.BackupID || b.Name == request.BackupID);
            bool known = backup != null && (request.VDisks ?? new VDiskIdentifier[0]).All(v => backup.VDisks.Any(d => d.VDiskInfo.ID.Value == v.Value));
            return new BackupRestoreResponse(Finish(null, known ? null : "Backup '" + request.BackupID + "' or its disks not found"));
        }

        public BackupRenameResponse BackupRename(BackupRenameRequest request)
        {
            Backup backup = backups.FirstOrDefault(b => b.Name == request.ExistingBackupName);
            if (backup == null || backups.Any(b => b.Name == request.NewBackupName))
            {
                throw Fault(ErrorCode.GenericError, "Cannot rename backup '" + request.ExistingBackupName + "'");
            }
            backup.Name = request.NewBackupName;
            return new BackupRenameResponse();
        }

        public BackupDeleteResponse BackupDelete(BackupDeleteRequest request)
        {
            if (backups.RemoveAll(b => b.ID == request.BackupID) == 0)
            {
                throw Fault(ErrorCode.GenericError, "Backup '" + request.BackupID + "' not found");
            }
            return new BackupDeleteResponse();
        }

        private static FaultException<HyperVisorServiceFaultResponse> Unsupported()
        {
            return Fault(ErrorCode.UnsupportedOperation, "Not supported by this service");
        }

        public IsGuestOperatingSystemSupportedResponse IsGuestOperatingSystemSupported(IsGuestOperatingSystemSupportedRequest request) { throw Unsupported(); }
        public OperationIterateResponse OperationIterate(OperationIterateRequest request) { throw Unsupported(); }
        public OperationCancelResponse OperationCancel(OperationCancelRequest request) { throw Unsupported(); }
        public IteratorNextResponse IteratorNext(IteratorNextRequest request) { throw Unsupported(); }
        public IteratorCancelResponse IteratorCancel(IteratorCancelRequest request) { throw Unsupported(); }
        public VDiskPassThruCreateAndAttachResponse VDiskPassThruCreateAndAttach(VDiskPassThruCreateAndAttachRequest request) { throw Unsupported(); }
        public VDiskPassThruDetachAndDeleteResponse VDiskPassThruDetachAndDelete(VDiskPassThruDetachAndDeleteRequest request) { throw Unsupported(); }
        public GuestAccessPermissionIterateResponse GuestAccessPermissionIterate(GuestAccessPermissionIterateRequest request) { throw Unsupported(); }
        public HostBusAdapterListResponse HostBusAdapterList(HostBusAdapterListRequest request) { throw Unsupported(); }
        public StorageResourceAttachResponse StorageResourceAttach(StorageResourceAttachRequest request) { throw Unsupported(); }
        public StorageResourceDetachResponse StorageResourceDetach(StorageResourceDetachRequest request) { throw Unsupported(); }
    }
}
