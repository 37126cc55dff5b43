/*
 * Finds, through WMI queries, the system drive letter, the system volume's device ID and the
 * physical drive path of the disk that holds the system drive. Each result is cached in a field of
 * the instance. The constructor fills the volume and device names at once, and both of those first
 * look up the system drive through Win32_OperatingSystem. The public getters repeat a lookup only
 * while its field is still null, so a lookup that found nothing is tried again on the next call.
 * Defining TRACE keeps the Trace calls in the build.
 */
#define TRACE

using System;
using System.Diagnostics;
using System.Management;

using RestoreAgentUtils;

namespace ManagedDiskServices
{
 /// 
 /// System disk info
 /// 
 internal class SystemDiskInfo : RestoreAgentUtils.Singleton<SystemDiskInfo>
 {
  /// <summary>
  /// Drive letter with colon, such as "C:". It stays null until a lookup returns a row, and while
  /// it is null both other lookups return without querying.
  /// </summary>
  private String SystemDrive;
  /// <summary>
  /// Physical drive path built from a partition's DiskIndex, such as \\.\PhysicalDrive0.
  /// </summary>
  private String DeviceName;
  private String VolumeName;
  /// <summary>
  /// Both calls below go through EnsureSystemDriveUpdated, so the operating system query runs at
  /// most once here when it succeeds.
  /// </summary>
  private SystemDiskInfo()
  {
   UpdateVolumeName();
   UpdateDeviceName();
  }

  /// <summary>
  /// Reads SystemDrive from the first Win32_OperatingSystem row and leaves the field unchanged when
  /// there is no row.
  /// </summary>
  private void UpdateSystemFolder()
  {
   
   Trace.WriteLine("Start UpdateSystemFolder");
   ObjectQuery objQuery = new ObjectQuery("select SystemDrive from Win32_OperatingSystem");
   
   ManagementObjectSearcher objSerach = null;
   ManagementObjectCollection volObjects = null;
   ManagementObjectCollection.ManagementObjectEnumerator objEnum = null;
   ManagementObject drive = null;
   try
   {
    objSerach = new ManagementObjectSearcher(objQuery);
    if (objSerach != null)
    {
     volObjects = objSerach.Get();
    }
    else
    {
     Trace.TraceWarning("UpdateSystemFolder objSerach.Get() returns null");
     if (objSerach != null)
     {
      objSerach.Dispose();
     }
    }
 
    // An empty result returns early, but the finally block still disposes whatever was created.
    if (volObjects == null || volObjects.Count < 1)
    {
     Trace.TraceWarning("UpdateSystemFolder objSerach.Get() returns null");
     return;
    }

    objEnum = volObjects.GetEnumerator();
    // The result of MoveNext is ignored; the count check above ensures there is at least one row
    // for Current.
    objEnum.MoveNext();
    drive = (ManagementObject)objEnum.Current;
    this.SystemDrive = (String)drive["SystemDrive"];
    Trace.WriteLine("UpdateSystemFolder System Drive " + SystemDrive);
   }
   finally
   {
    // Disposes the searcher, enumerator and collection, each only if it was created before a
    // return or exception.
    if (objSerach != null)
    {
     objSerach.Dispose();
    }
    if (objEnum != null)
    {
     objEnum.Dispose();
    }
    if (volObjects != null)
    {
     volObjects.Dispose();
    }
   }
  }

  private void UpdateVolumeName()
  {
   Trace.WriteLine("Start UpdateVolumeName");

   this.EnsureSystemDriveUpdated();

   if (SystemDrive == null)
   {
    return;
   }

   // Matches Win32_Volume.DriveLetter against the cached letter, for example DriveLetter="C:".
   ObjectQuery objQuery = new ObjectQuery(string.Format("select DeviceID from Win32_Volume where DriveLetter=\"{0}\"", SystemDrive));
   Trace.WriteLine("UpdateVolumeName " + objQuery.QueryString);

   ManagementObjectSearcher objSerach = null;
   ManagementObjectCollection volObjects = null;
   ManagementObjectCollection.ManagementObjectEnumerator objEnum = null;
   ManagementObject vol = null;
   try
   {
    objSerach = new ManagementObjectSearcher(objQuery);
    if (objSerach != null)
    {
     volObjects = objSerach.Get();
    }
    else
    {
     Trace.TraceWarning("UpdateVolumeName objSerach.Get() returns null");
     if (objSerach != null)
     {
      objSerach.Dispose();
     }
    }
 
    if (volObjects == null || volObjects.Count < 1)
    {
     Trace.TraceWarning("UpdateVolumeName objSerach.Get() returns null");
     return;
    }

    objEnum = volObjects.GetEnumerator();
    objEnum.MoveNext();
    vol = (ManagementObject) objEnum.Current;
    // DeviceID of the first matching volume; if there is no match, VolumeName stays null.
    this.VolumeName = (string)vol["DeviceID"];
    Trace.WriteLine("UpdateVolumeName Volume Name" + VolumeName);
   }
   finally
   {
    if (objSerach != null)
    {
     objSerach.Dispose();
    }
    if (objEnum != null)
    {
     objEnum.Dispose();
    }
    if (volObjects != null)
    {
     volObjects.Dispose();
    }
   }
  }
  
  private void UpdateDeviceName()
  {
   Trace.WriteLine("Start UpdateDeviceName");
   this.EnsureSystemDriveUpdated();

   if (SystemDrive == null)
   {
    return;
   }

   // Win32_LogicalDisk.DeviceID uses the same letter form as SystemDrive, so "C:" selects the
   // system logical disk.
   ObjectQuery objQuery = new ObjectQuery(string.Format("select * from Win32_LogicalDisk where DeviceID=\"{0}\"", SystemDrive));
   Trace.WriteLine("UpdateDeviceName " + objQuery.QueryString);

   ManagementObjectSearcher objSerach = null;
   ManagementObjectCollection volObjects = null;
   ManagementObjectCollection.ManagementObjectEnumerator objEnum = null;
   ManagementObject drive = null;
   ManagementObjectCollection relatedObjects = null;
   
   try
   {
    objSerach = new ManagementObjectSearcher(objQuery);
    if (objSerach != null)
    {
     volObjects = objSerach.Get();
    }
    else
    {
     Trace.TraceWarning("UpdateDeviceName objSerach.Get() returns null");
     if (objSerach != null)
     {
      objSerach.Dispose();
     }
    }
 
    if (volObjects == null || volObjects.Count < 1)
    {
     Trace.TraceWarning("UpdateDeviceName objSerach.Get() returns null");
     return;
    }

    objEnum = volObjects.GetEnumerator();
    objEnum.MoveNext();
    drive = (ManagementObject) objEnum.Current;
    // Serial number is traced only and is not stored.
    Trace.WriteLine("UpdateDeviceName " + (String)drive["VolumeSerialNumber"]);

    // Convert logical drive to physical drive.
    relatedObjects = drive.GetRelated("Win32_DiskPartition");

    Trace.WriteLine("UpdateDeviceName " + relatedObjects.Count.ToString());
 
    // Uses only the first related partition: DiskIndex 0 gives \\.\PhysicalDrive0. With no
    // partitions, DeviceName stays null.
    foreach (ManagementObject vol in relatedObjects)
    {
     Trace.WriteLine("UpdateDeviceName " + vol["DiskIndex"].ToString());
     DeviceName = String.Format("\\\\.\\PhysicalDrive{0}", vol["DiskIndex"].ToString());
     Trace.WriteLine("UpdateDeviceName Device Name " + DeviceName);

     // We need only first disk
     break;
    }
   }
   finally
   {
    if (objSerach != null)
    {
     objSerach.Dispose();
    }
    if (objEnum != null)
    {
     objEnum.Dispose();
    }
    if (volObjects != null)
    {
     volObjects.Dispose();
    }
    // The related collection is disposed separately from the first query's collection.
    if (relatedObjects != null)
    {
     relatedObjects.Dispose();
    }
   }
  }

  /// <summary>
  /// Reruns the query only while the field is null, so a successful lookup is cached.
  /// </summary>
  private void EnsureSystemDriveUpdated()
  {
   if (SystemDrive == null)
   {
    UpdateSystemFolder();
   }
  }
  
  private void EnsureDeviceNameUpdated()
  {
   if (DeviceName == null)
   {
    UpdateDeviceName();
   }
  }

  private void EnsureVolumeNameUpdated()
  {
   if (VolumeName == null)
   {
    UpdateVolumeName();
   }
  }

  /// <summary>
  /// Can return null when WMI gave no rows.
  /// </summary>
  public String GetSystemDrive()
  {
   EnsureSystemDriveUpdated();
   return SystemDrive;
  }

  public String GetDeviceName()
  {
   EnsureDeviceNameUpdated();
   return DeviceName;
  }

  public String GetVolumeName()
  {
   EnsureVolumeNameUpdated();
   return VolumeName;
  }
 }
}
