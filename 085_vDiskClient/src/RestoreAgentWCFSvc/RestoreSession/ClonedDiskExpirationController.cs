/*
 * Tracks mounted cloned disks against expiry times and unmounts them once they are due. Scheduling
 * a disk records its expiry in a shared map, guarded by its own lock, and starts a single
 * background thread on demand. That thread wakes every configured number of seconds and unmounts
 * each disk whose time has passed. A successful unmount, or a failed one where the device is gone
 * from the SCSI bus, removes the clone from its source VM's persistence and from the map; any
 * other failure leaves the disk in the map to retry on the next pass. Stopping signals the exit
 * event and joins the thread, while expiring all now marks every disk due and runs one pass at
 * once without client callbacks.
 */
using System.Collections.Generic;
using System.Threading;
using System;
using System.Linq;

using vDiskClient;
using GaldaLor.SnapManager;
using RestoreAgentUtils;
using RestoreAgentWCFSvc.Properties;
using ManagedDiskServices;
using RestoreAgentResources;


namespace RestoreAgentWCFSvc.RestoreSession
{
  /// <summary>Use this class to expiry mounted clones after some time
  /// </summary>
  public class ClonedDiskExpirationController : IDisposable
  {
	  public ClonedDiskExpirationController()
	  {
		  // Created unsignalled so the monitoring loop's wait times out and keeps polling until
		  // Set is called.
		  m_MonitoringExitEvent = new ManualResetEvent(initialState: false);
	  }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        // This waits for the monitoring thread to exit, so a pass that is still unmounting
        // finishes before the exit event is disposed.
        StopDiskExpirationMonitoring(waitForExitInMilliseconds: Timeout.Infinite);
        m_MonitoringExitEvent.Dispose();
      }
    }


    /// <summary>
    /// Scheduling a disk the comparer already holds overwrites its expiry time rather than adding a
    /// second entry.
    /// </summary>
    public void ScheduleDiskForExpiration(HyperVisorVisibleVDiskCloneInfo clonedDisk)
    {
      RARuntimeException.CheckCondition(clonedDisk != null, "Invalid cloned disk");
      LogUtility.WriteLog(eLogLevel.Debug, "Scheduling disk <{0}> to expire on <{1}>", clonedDisk.ID.Value, clonedDisk.TimeOfExpiration);
      lock (m_DeviceExpirationMap)
      {
        m_DeviceExpirationMap[clonedDisk] = clonedDisk.TimeOfExpiration;
      }
      // The thread is started after the map is updated, so its first pass, one full interval
      // later, already sees this disk.
      EnsureExpirationThreadStarted();
      LogUtility.WriteLog(eLogLevel.Debug, "disk <{0}> scheduled for expiration.", clonedDisk.ID.Value);
    }

    /// <summary>
    /// Returns true only if the disk was in the map; once removed, no monitoring pass will unmount
    /// it.
    /// </summary>
    public bool UnScheduleDiskForExpiration(HyperVisorVisibleVDiskCloneInfo clonedDisk)
    {
      RARuntimeException.CheckCondition(clonedDisk != null, "Invalid cloned disk");

      LogUtility.WriteLog(eLogLevel.Debug, "Unscheduling disk <{0}> for expiration", clonedDisk.ID.Value);
      bool diskRemoved = false;
      lock (m_DeviceExpirationMap)
      {
        diskRemoved = m_DeviceExpirationMap.Remove(clonedDisk);
      }

      LogUtility.WriteLog(eLogLevel.Debug, "disk <{0}> unscheduled for expiration.", clonedDisk.ID.Value);

      return diskRemoved;
    }

    /// <summary>
    /// Setting the exit event ends the loop's wait at once; the join then waits up to the given
    /// time, where Timeout.Infinite waits without limit. The thread reference is cleared whether or
    /// not the join succeeded, and scheduled entries stay in the map.
    /// </summary>
    public void StopDiskExpirationMonitoring(int waitForExitInMilliseconds)
    {
      LogUtility.WriteInfo("Stopping Disk expiration monitoring and unscheduling all expirations.");
      // Shares lock(this) with EnsureExpirationThreadStarted, so starting and stopping the thread
      // cannot interleave.
      lock (this)
      {
        m_MonitoringExitEvent.Set();

        if (m_ExpirationThread != null)
        {
          if (!m_ExpirationThread.Join(waitForExitInMilliseconds))
          {
            LogUtility.WriteWarning("Expiration thread didn't exit in given timeout. Ignoring it and moving forward.");
          }
          else
          {
            LogUtility.WriteInfo("Disk expiration monitoring finished.");
          }
          m_ExpirationThread = null;
        }
        else
        {
          LogUtility.WriteInfo("Expiration thread not running.");
        }
      }
    }


    public void ExpireAllScheduledDisksNow()
    {
      LogUtility.WriteInfo("Expiring all disks immidiately.");
      lock (this)
      {
        lock (m_DeviceExpirationMap)
        {
          // Every expiry is set to this time, and the pass below reads the clock later, so each
          // entry meets its expiryTime <= currentTime test; disks whose unmount fails keep this
          // time and are retried by the monitoring thread.
          var now = DateTime.Now;
          foreach (var disk in m_DeviceExpirationMap.Keys.ToArray())
          {
            m_DeviceExpirationMap[disk] = now;
          }
        }

        // expire the whole lot...
        UnmountDisksIfApplicable(dueToClearSession: true);
      }
      LogUtility.WriteInfo("All disks expired (or scheduled for expiry now, if immidiate unmount failed).");
    }

    /// <summary>
    /// Start the disk expiry monitioring thread, if not running.
    /// </summary>
    private void EnsureExpirationThreadStarted()
    {
      lock (this)
      {
        if (m_ExpirationThread == null)
        {
          LogUtility.WriteLog(eLogLevel.Debug, "Disk expiration monitoring thread starting....");
          m_ExpirationThread = new Thread(ExpirationThreadMain);
          // Reset clears a signal left by an earlier stop; it must come before Start or the new
          // thread would see the set event and exit immediately.
          m_MonitoringExitEvent.Reset();
          m_ExpirationThread.Start();
          LogUtility.WriteLog(eLogLevel.Debug, "Disk expiration monitoring thread started....");
        }
      }
    }

    private void ExpirationThreadMain()
    {
      LogUtility.WriteLog(eLogLevel.Debug, "Disk Expiration monitoring activated.");

      var interval = Settings.Default.ExpirationMonitoringWaitIntervalSeconds;
      // Example: a setting of 30 waits 30000 ms between passes; WaitOne returns true as soon as
      // the exit event is set, which ends the loop.
      while (!m_MonitoringExitEvent.WaitOne((int)interval * 1000, true))
      {
        UnmountDisksIfApplicable(dueToClearSession: false);
      }
      LogUtility.WriteLog(eLogLevel.Debug, "Disk Expiration monitoring exited.");
    }

    /// <summary>
    /// Due disks are collected under the map lock, but unmounts and callbacks run outside it so
    /// slow unmounts don't block scheduling calls; each removal takes the lock again.
    /// </summary>
    private void UnmountDisksIfApplicable(bool dueToClearSession)
    {
      LogUtility.WriteLog(eLogLevel.Trace, "Examining disks for expiration...");
      List<HyperVisorVisibleVDiskCloneInfo> disksToExpire = new List<HyperVisorVisibleVDiskCloneInfo>();
      DateTime currentTime = DateTime.Now;
      lock (m_DeviceExpirationMap)
      {
        foreach (var kvp in m_DeviceExpirationMap)
        {
          var expiryTime = kvp.Value;
          // Example: expiry 10:00:00 against current time 10:00:05 gives CompareTo -1, so the disk
          // is due; an expiry exactly equal to now also qualifies.
          if (expiryTime.CompareTo(currentTime) <= 0)
          {
            disksToExpire.Add(kvp.Key);
          }
        }
      }

      disksToExpire.ForEach(disk =>
      {
        if (UnmountDisk(disk))
        {
          //Call BA server to clear callback status...
          if (!dueToClearSession)
          {
            // A callback failure is only logged; the disk still leaves the map because it is
            // already unmounted.
            try{
              RestoreAgent.CallClients(disk);
              LogUtility.WriteLog(eLogLevel.Trace, "call expiration callback for backuID {0}", disk.BackupClonedFrom.Name);
            } 
            catch (Exception e) {
              LogUtility.WriteLog(eLogLevel.Warning, "RestoreAgent.CallClients(disk) threw exception, reason is " + e.Message);  
            }
          }
          lock (m_DeviceExpirationMap)
          {
            m_DeviceExpirationMap.Remove(disk);
          }
        }
      });

      LogUtility.WriteLog(eLogLevel.Trace, "All disks monitored for expiration...");
    }

    private bool UnmountDisk(HyperVisorVisibleVDiskCloneInfo disk)
    {
      var result = false;
      try
      {
        LogUtility.WriteInfo("Expiring the disk <{0}>", disk.ID.Value);
        var mediator = Singleton<RestoreSession>.Instance.GetDiskOperationMediator(disk.ID);
        mediator.UnMount();
        result = true;
        LogUtility.WriteInfo("Disk expired <{0}>", disk.ID.Value);
      }
      catch (Exception ex)
      {
        // if unmount failed, but device is not available on the SCSI bus, thats good
        // basically it self healing...
        LogUtility.WriteWarning("Failed to expire disk <{0}>, Error <{1}>", disk.ID.Value, ex);
        // Only NotAvailable counts as success; Available or DontKnow leave result false, so the
        // disk stays scheduled and is retried on a later pass.
        if (CheckDeviceAvailabilityOnSCSIBus(disk) == DiskAvailableStatus.NotAvailable)
        {
          result = true;
        }
      }

      // even if unmount failed, just consider to clear it if device is not available in scsi bus.
      if (result)
      {
        LogUtility.WriteInfo("Disk <{0}> successfully expired. Removing disk clone from source VM repository", disk.ID.Value);
        SourceVMInfo sourceVM = null;
        // The source VM is looked up by the guest ID of the disk's attachment; if none is found
        // this is only logged and the result stays true.
        Singleton<RestoreSession>.Instance.VMRepository.FindSourceVM(disk.GuestAttachment.GuestInfo.ID, out sourceVM);
        if (sourceVM != null)
        {
          sourceVM.RemoveClonedDiskFromPersistence(disk);
        }
        else
        {
          LogUtility.WriteInfo("Could not find SourceVM for Disk <{0}> after expiration.", disk.ID.Value);
        }
      }

      return result;
    }
	/// <summary>
	/// DontKnow is reported when reading the SCSI address or querying the device throws.
	/// </summary>
	enum DiskAvailableStatus
    {
      Available,
      NotAvailable,
      DontKnow,
    }

    private DiskAvailableStatus CheckDeviceAvailabilityOnSCSIBus(HyperVisorVisibleVDiskCloneInfo disk)
    {
      LogUtility.WriteVerbose("Checking if device exists on the SCSI bus.");
      DiskAvailableStatus rc = DiskAvailableStatus.DontKnow;
      try
      {
        var scsiAddr = new MVD_SCSI_ADDRESS();
        disk.GetSCSIAddress(ref scsiAddr);
        string deviceName;
        // A device name resolving for the disk's SCSI address means the device is still present.
        rc = ManagedDiskServices.ManagedDiskServices.GetDeviceName(scsiAddr, out deviceName) ? DiskAvailableStatus.Available : DiskAvailableStatus.NotAvailable;
      }
      catch (Exception ex)
      {
        rc = DiskAvailableStatus.DontKnow;
        LogUtility.WriteError("Error occurred while checking device availability. {0}", ex);
      }
      LogUtility.WriteVerbose("Device availability status : {0}", rc);
      return rc;
    }

    /// <summary>
    /// Null when no monitoring thread is running; read and written only under lock(this).
    /// </summary>
    private Thread m_ExpirationThread;
    private ManualResetEvent m_MonitoringExitEvent;
    /// <summary>
    /// Keys are matched with CloneDiskComparer, so which clone info objects count as the same disk
    /// is decided by that comparer rather than by the type's default equality.
    /// </summary>
    private Dictionary<HyperVisorVisibleVDiskCloneInfo, DateTime> m_DeviceExpirationMap = new Dictionary<HyperVisorVisibleVDiskCloneInfo, DateTime>(new CloneDiskComparer());
  }
}
