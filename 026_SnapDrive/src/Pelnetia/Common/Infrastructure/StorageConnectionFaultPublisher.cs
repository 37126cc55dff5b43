/*
 * Lets test or fault-injection code subscribe handlers that run when a storage connection fails,
 * and passes their result back to the caller. Subscriptions go through the public event, which
 * takes a lock and then updates the static handler chain with a compare-and-swap loop in the
 * private event. OnConnectionFault reads that chain and invokes it with the storage system name
 * and the PowerShell Command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

using System.Management.Automation;
using System.Management.Automation.Runspaces;

using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    /// <summary>
    /// Infrastructure code used for fault injection and tests
    /// </summary>
    public class StorageConnectionFaultPublisher
    {
        /// <summary>
        /// With several subscribers, OnConnectionFault receives only the last handler's returned
        /// collection.
        /// </summary>
        public delegate Collection<PSObject> StorageConnectionFaultEvent(string storageSystemName, Command command);

        private static volatile object lockobj = new Object();
        private static StorageConnectionFaultEvent faultHandlers = null;

        /// <summary>
        /// Each accessor builds a new chain from a snapshot and swaps it in only if faultHandlers
        /// still holds that snapshot, retrying otherwise, so no concurrent change is lost. Removing
        /// a handler that was never added leaves the chain as it is; removing the last one sets it
        /// to null.
        /// </summary>
        private static event StorageConnectionFaultEvent storageConnectionFaultEvt
        {
            add
            {
                StorageConnectionFaultEvent thread = faultHandlers;
                StorageConnectionFaultEvent comparand;
                do
                {
                    comparand = thread;
                    StorageConnectionFaultEvent commandInvoke = (StorageConnectionFaultEvent)System.Delegate.Combine(comparand, value);
                    thread = System.Threading.Interlocked.CompareExchange(ref faultHandlers, commandInvoke, comparand);
                } while (thread != (object)comparand);
            }
            remove
            {
                StorageConnectionFaultEvent thread = faultHandlers;
                StorageConnectionFaultEvent comparand;
                do
                {
                    comparand = thread;
                    StorageConnectionFaultEvent commandInvoke = (StorageConnectionFaultEvent)System.Delegate.Remove(comparand, value);
                    thread = System.Threading.Interlocked.CompareExchange(ref faultHandlers, commandInvoke, comparand);
                } while (thread != (object)comparand);
            }
        }
        public static event StorageConnectionFaultEvent StorageConnectionFaultEvt
        {
            add
            {
                lock (lockobj)
                {
                    storageConnectionFaultEvt += value;
                }
            }
            remove
            {
                lock (lockobj)
                {
                    storageConnectionFaultEvt -= value;
                }
            }

        }
        [ExcludeFromCodeCoverage]
        public static Collection<PSObject> OnConnectionFault(string storageSystemName, Command command)
        {
            PelnetiaLogger.LogBeginFunction();
            Collection<PSObject> result = null;
            try
            {
                // A null or empty name returns null without calling any handler, and so does a
                // call with no subscribers.
                if (string.IsNullOrEmpty(storageSystemName))
                {
                    return result;
                }
                if (faultHandlers != null)
                {
                    PelnetiaLogger.LogTrace(string.Format("UpdateCache, notifying of connection failure on '{0}'", storageSystemName.ToString()), null, null);

                    // Handlers run in subscription order. An exception from one skips the rest and
                    // is logged below, and the method then returns null.
                    result = faultHandlers(storageSystemName, command);
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogCriticalError(string.Format("Failed to notify of connection failure on '{0}'. Error: {1}", storageSystemName, exception.Message), null, null);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return result;
        }
    }
}
