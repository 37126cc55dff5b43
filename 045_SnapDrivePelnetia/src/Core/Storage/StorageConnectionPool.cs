using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.PowerShell;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using SnapDrive.Pelnetia.Common.Configuration;


namespace SnapDrive.Pelnetia.Core.Storage
{
   /// <summary>
   /// StorageConnectionPool internally maintains the pool of objects in the form Dictionary<SDStorageSystemId, List<StorageConnection>>.
   /// With this implementaton multiple StorageConnection handles can be maintained at any given point of time.
   /// </summary>
   public class StorageConnectionPool : ResourcePool<SDStorageSystemId, StorageConnection>
   {
      #region C'tor/D'tor
      /// <summary>
      /// Subscribes to static publishers, so every pool instance stays reachable from those events
      /// until the finalizer below unsubscribes. Both listeners take the lock on the pool, so
      /// notifications from different threads are handled one at a time.
      /// </summary>
      public StorageConnectionPool(PoolConfigurationSettings<SDStorageSystemId, StorageConnection> configSettings)
         : base(configSettings)
      {
         StorageSystemManager.NotifyStorageConnectionPoolOfSettingChange += SettingStorageConnectionChangeListener;
         StorageConnectionFaultPublisher.StorageConnectionFaultEvt += StorageConnectionFaultListener;
      }

      /// <summary>
      /// Detaches the two static event handlers. This runs only when the instance is finalized, so
      /// a pool created and dropped keeps receiving setting-change and fault callbacks until the GC
      /// collects it.
      /// </summary>
      ~StorageConnectionPool()
      {
         StorageSystemManager.NotifyStorageConnectionPoolOfSettingChange -= SettingStorageConnectionChangeListener;
         StorageConnectionFaultPublisher.StorageConnectionFaultEvt -= StorageConnectionFaultListener;
      }

      #endregion C'tor/D'tor

      #region Change notification event listener

      /// <summary>
      /// Updates cache with modified setting. 
      /// <para>If pool has a connection with specified changed id, removes its non-busy-existing handles and adds new entry.</para> 
      /// </summary>
      /// <param name="changeId">StorageSystemId corresponding to the setting that is changing, could be null</param>
      /// <param name="setting">Modified setting</param>
      /// <param name="change">Modified status of the setting</param>
      private bool SettingStorageConnectionChangeListener(SDStorageSystemId changeId, SettingStorageConnection setting, ConfigSettingChange change)
      {
         PelnetiaLogger.LogBeginFunction();
         var bSuccess = true;

         try
         {
            // One lock covers the id lookup, the removal and the re-creation, so a concurrent
            // GetResource cannot see the gap between them.
            lock (pool)
            {
               // A null changeId means the caller knows only the storage system name, so the id is
               // resolved from the name first.
               if (null == changeId)
               {
                  changeId = StorageSystemManager.GetStorageSystemId(setting.StorageSystemName);
               }

               // No id is registered for this name yet, so one is generated from the setting. A
               // missing or invalid network resource id is first replaced by one built from the
               // system name.
               if (null == changeId)
               {
                  if (!setting.NetworkResourceId.IsValidId())
                  {
                     setting.NetworkResourceId = new SDNetworkResourceId(setting.StorageSystemName);
                  }

                  changeId = StorageSystemManager.GenerateStorageSystem(setting);
               }

               // Update cache for the newly added or removed setting
               switch (change)
               {
                  // Remove cache for removed setting
                  case ConfigSettingChange.SettingRemoved:
                     PelnetiaLogger.LogTrace(string.Format("UpdateCache, removing item {0} from the StorageConnnection Pool", setting.StorageSystemName));

                     if (null != changeId)
                     {
                        // Only non-busy handles are dropped here. A handle in use stays valid for
                        // its holder.
                        base.RemoveResources(changeId);
                     }

                     break;

                  // Add cache for newly added setting
                  case ConfigSettingChange.SettingAdded:
                     PelnetiaLogger.LogTrace(string.Format("UpdateCache, Adding item {0} to the StorageConnnection Pool", setting.StorageSystemName));

                     if (null != changeId)
                     {
                        // Old handles are dropped before a fresh one is built, so the new handle
                        // picks up the current setting. Disposing the fetched handle at once
                        // returns it to the pool, leaving one warm connection.
                        base.RemoveResources(changeId);
                        using (var resource = base.GetResource(changeId)
                           )
                        {
                           PelnetiaLogger.LogTrace(
                              string.Format("Adding new setting of '{0}' to the storageConnection pool", changeId.Name));
                        }
                     }

                     break;

                  // Update cache for modified setting
                  case ConfigSettingChange.SettingModified:
                     PelnetiaLogger.LogTrace(string.Format("UpdateCache, StorageConnnection Pool is being modified for item: '{0}'", setting.StorageSystemName));

                     if (null != changeId)
                     {
                        // Uses the same remove-then-get sequence as SettingAdded, so the modified
                        // credentials or address are used by the next caller.
                        base.RemoveResources(changeId);
                        using (var resource = base.GetResource(changeId)
                          )
                        {
                           PelnetiaLogger.LogTrace(string.Format("Modification of storage connection '{0}' in the storageConnection pool", changeId.Name));
                        }
                     }
                     break;
               }
            }
         }
         catch (PelnetiaException nfe)
         {
            PelnetiaLogger.LogCriticalError(
               string.Format("Failed to update storage connection pool with configuration setting '{0}' change '{1}'", setting.StorageSystemName, change), nfe);

            // Failures are logged and reported through the return value instead of being thrown,
            // so one bad setting does not stop the publisher from notifying other listeners.
            bSuccess = false;
         }
         catch (Exception e)
         {
            PelnetiaLogger.LogCriticalError(
               string.Format("Failed to update storage connection pool with configuration setting '{0}' change '{1}'", setting.StorageSystemName, change), e);

            bSuccess = false;
         }

         PelnetiaLogger.LogEndFunction();
         return bSuccess;
      }

      /// <summary>
      /// Runs when a storage command faults. It drops every handle for the system, reconnects, and
      /// reruns the command on the new connection. It returns null if the name is empty, the system
      /// is unknown, no command was given, or reconnecting fails with a non-PowerShell error.
      /// </summary>
      [ExcludeFromCodeCoverage]
      private Collection<PSObject> StorageConnectionFaultListener(string storageSystemName, Command command)
      {
         PelnetiaLogger.LogBeginFunction();
         Collection<PSObject> response = null;

         try
         {
            lock (pool)
            {
               if (string.IsNullOrEmpty(storageSystemName))
               {
                  PelnetiaLogger.LogTrace("storageSystemName is null");
                  return response; //null
               }

               var storageSystemId = StorageSystemManager.GetStorageSystemId(storageSystemName);
               if (null == storageSystemId)
               {
                  PelnetiaLogger.LogTrace($"storageSystemId for {storageSystemName} is null");
                  return response; //null
               }

               PelnetiaLogger.LogTrace(storageSystemName + " is being removed from StorageConnnection Pool");
               // Assumption: As storage connection failed we remove connection objects 
               //             in the pool for the same the connection/storage system
               base.RemoveResources(storageSystemId);

               PelnetiaLogger.LogTrace("Connection handles to " + storageSystemName + " are being cleared");
               // Assumption: All connection objects corresponding to same storage system id 
               //             should be removed as the connection is lost for them
               base.MarkStaleResources(storageSystemId);

               // Following steps would cause a new Connection oject to be instantiated
               // and against the same failed connection name.
               // Note: In case device/service at the connection is down the attempts to
               // reconnect would fail.
               using (var resource = base.GetResource(storageSystemId)
              )
               {
                  PelnetiaLogger.LogTrace(storageSystemName + " is added to StorageConnnection Pool");
                  if (null != command)
                  {
                     // Any Controller parameter still on the command refers to the failed
                     // connection. It is removed and replaced so that the rerun goes through the
                     // new handle.
                     var index = (from CommandParameter p in command.Parameters where p.Name.Equals("Controller") select p).ToList();
                     if (index.Count > 0)
                        command.Parameters.Remove(index.First());

                     command.Parameters.Add("Controller", resource.Instance.StorageSystem);

                     PelnetiaLogger.LogTrace(storageSystemName + " is reconnected. Re-run the command");
                     response = resource.Instance.PSInvoker.RunCommand(command);

                  }//if (null != command)
               }//end using
            }//end lock
         }
         catch (PSHelperException pshe)
         {
            var msg = string.Format(SDResources.PSHELPER_FAILEDTORU_216, command);
            PelnetiaLogger.LogCriticalError(msg, pshe);
            // PowerShell failures from the rerun are rethrown to the caller with the command in
            // the message. Other failures are only logged.
            throw new PSHelperException(msg, pshe);
         }
         catch (PelnetiaException nfe)
         {
            PelnetiaLogger.LogCriticalError($"Failed to update storage connection pool for '{storageSystemName}'", nfe);
         }
         catch (Exception e)
         {
            PelnetiaLogger.LogCriticalError($"Failed to update storage connection pool for '{storageSystemName}'", e);
         }
         finally
         {
            PelnetiaLogger.LogEndFunction();
         }
         return response;
      }


      #endregion Change notification event listener

      /// <summary>
      /// The sorted list in parameter 'listObjects' is sorted based 'CompareByModificationTime' function
      /// which compares DateTime property StorageSystemId.ModifyTime of 'StorageConnection' Object.
      /// Removes the extra elements and keeps only the elements with most recent StorageSystemId.ModifyTime property (more than license limit)
      /// </summary>
      /// <param name="listObjects"> sorted list of connection objects</param>
      protected override void TrimExtraElements(List<StorageConnection> listObjects)
      {
         // An empty or null list has nothing to trim, and indexing the last element would throw.
         if ((listObjects == null) || (listObjects.Count <= 0))
         {
            return;
         }

         // Sorting the list based on their modified time before removing elemets from the list
         listObjects.Sort(CompareByModificationTime);
         // Determine the time of the most recent Connection, i.e. the last element of the sorted list
         var maxModifiedTime = listObjects[listObjects.Count - 1].StorageSystemId.ModifyTime;

         // Iterating through the list from the beginning to remove the elements which has lower modificationtime 
         // than the time of the most recent connection i.e., last element of the sorted list
         for (int index = 0; index < listObjects.Count; index++)
         {
            // Everything older than the newest time is removed. All entries that share that newest
            // time survive. For example, times 1, 3, 3 leave the two entries at 3. Resetting index
            // to -1 restarts the scan after each removal, so no element is skipped when the list
            // shifts.
            if (listObjects[index].StorageSystemId.ModifyTime < maxModifiedTime)
            {
               listObjects.RemoveAt(index);
               // If an element is removed we will start from the beginning to remove all the elements with lower modified time 
               index = -1;
            }
         }

         // The base class then applies its own limit to the entries that survive.
         base.TrimExtraElements(listObjects);
      }

      /// <summary>
      /// Compare function to compare two connection objects
      /// If modified time of first connection object is greater than second then function returns 1
      /// if they are equal the returns 0
      /// if modifed time of first connection object is less than second then function returns -1
      /// </summary>
      /// <param name="lhsConnection"> 1st comparer connection object</param>
      /// <param name="rhsConnection"> 2nd comparer connection object</param>
      /// <returns></returns>
      private static int CompareByModificationTime(StorageConnection lhsConnection, StorageConnection rhsConnection)
      {
         // Null entries sort first. Two nulls compare equal, so Sort gets a consistent ordering.
         if (lhsConnection == null || rhsConnection == null)
         {
            if (lhsConnection == null && rhsConnection == null)
            {
               return 0;
            }
            if (lhsConnection == null && rhsConnection != null)
            {
               return -1;
            }
            if (lhsConnection != null && rhsConnection == null)
            {
               return 1;
            }
         }
         return lhsConnection.StorageSystemId.ModifyTime.CompareTo(rhsConnection.StorageSystemId.ModifyTime);
      }
   }
}
