/*
 * Keeps a process-wide set of SDNetworkResourceId entries so repeated requests for the same host
 * or address are answered from memory instead of DNS. Both Resolve overloads build a search id
 * from their input and return the matching stored entry if there is one. Otherwise they call the
 * matching ResolveWithDns overload, which fills the id with aliases, short names and addresses
 * from forward and reverse lookups, and store the result through AddToCache. The
 * ConcurrentDictionary serves as a set with null values. cacheLock guards each check-then-read and
 * check-then-write pair on it, while DNS work runs outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    public static class NetworkResourceIdCache
    {
        public static int Count
        {
            get
            {
                // The count comes from enumerating the dictionary without cacheLock, so it can lag
                // behind adds or removes happening on other threads.
                return (from cacheItem in cache select cacheItem).Count();
            }
        }

        /// <summary>
        /// Both null and empty names are rejected with ArgumentNullException.
        /// </summary>
        public static SDNetworkResourceId Resolve(String hostName)
        {
            PelnetiaLogger.LogBeginFunction();

            SDNetworkResourceId networkResourceId = null;

            try
            {
                if (String.IsNullOrEmpty(hostName))
                {
                    throw new ArgumentNullException(SDResources.NETWORKR_HOSTNAMEIS_200);
                }

                SDNetworkResourceId searchId = new SDNetworkResourceId(hostName);

                lock(cacheLock)
                {
                    if (cache.ContainsKey(searchId))
                    {
                        // The stored key is returned rather than searchId because it carries the
                        // aliases and addresses collected from DNS. The query matches with ==,
                        // while ContainsKey relies on SDNetworkResourceId's Equals and
                        // GetHashCode.
                        SDNetworkResourceId foundNr = (from id in cache.Keys
                                                            where id == searchId
                                                            select id).First();
                        return foundNr;
                    }
                }
                // The lookup runs outside the lock, so two threads missing on the same name can
                // both resolve it. AddToCache keeps the first entry, and the later caller returns
                // its own unstored instance. An unresolvable name still yields a bare id, which is
                // cached so later calls skip DNS.
                networkResourceId = ResolveWithDns(hostName);

                if (networkResourceId == null)
                {
                    throw new PelnetiaException(String.Format(SDResources.NETWORKR_UNABLETORE_201, hostName));
                }

                AddToCache(networkResourceId);

                return networkResourceId;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        public static SDNetworkResourceId Resolve(IPAddress ipAddress)
        {
            PelnetiaLogger.LogBeginFunction();
            SDNetworkResourceId networkResourceId = null;

            try
            {
                if (null == ipAddress)
                {
                    throw new ArgumentNullException(SDResources.NETWORKR_IPADDRESSI_202);
                }

                SDNetworkResourceId searchId = new SDNetworkResourceId(ipAddress);

                lock(cacheLock)
                {
                    if (cache.ContainsKey(searchId))
                    {
                        SDNetworkResourceId foundNr = (from id in cache.Keys
                                                            where id == searchId
                                                            select id).First();
                        return foundNr;
                    }
                }
                // The reverse lookup's failure path still yields an id holding just the address,
                // so unresolvable addresses are cached too.
                networkResourceId = ResolveWithDns(ipAddress);

                if (null == networkResourceId)
                {
                    throw new PelnetiaException(String.Format(SDResources.NETWORKR_UNABLETORE_203, ipAddress.ToString()));
                }

                AddToCache(networkResourceId);

                return networkResourceId;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// This method will remove an entry from the Network resource id cache.
        /// </summary>
        /// <param name="hostName"></param>
        /// <returns></returns>
        public static SDNetworkResourceId Remove(String hostName)
        {
            PelnetiaLogger.LogBeginFunction();
           
            SDNetworkResourceId returned = null;

            try
            {
                // Only null is rejected here; an empty name is accepted, unlike in Resolve.
                if (null == hostName)
                {
                    throw new ArgumentNullException(SDResources.NETWORKR_HOSTNAMEIS_204);
                }
               
                SDNetworkResourceId searchId = new SDNetworkResourceId(hostName);

                lock(cacheLock)
                {
                    if (cache.ContainsKey(searchId))
                    {
                        // Keys returns a snapshot, so removing entries inside the foreach does not
                        // disturb the enumeration. Every key equal to searchId under == is removed
                        // and the last one is returned. A null result means nothing was removed.
                        IEnumerable<SDNetworkResourceId> foundNr = from id in cache.Keys
                                                                    where id == searchId
                                                                    select id;

                        foreach (SDNetworkResourceId nr in foundNr)
                        {
                            SDNetworkResourceId removed;
                            if (cache.TryRemove(nr, out removed))
                            {
                                returned = nr;
                            }
                        }
                    }
                }
             }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return returned;
        }

        #region Private Methods

        private static void AddToCache(SDNetworkResourceId networkResourceId)
        {
            if (null == networkResourceId)
            {
                throw new ArgumentNullException(SDResources.NETWORKR_NETWORKRES_205);
            }

            lock(cacheLock)
            {
                // An id already present is not replaced, so the first stored instance stays the
                // one Resolve hands out.
                if (false == cache.ContainsKey(networkResourceId))
                {
                    // Values are never read; the null only marks membership.
                    cache[networkResourceId] = null;
                    PelnetiaLogger.LogTrace(String.Format("Added network resource id to cache : {0}", networkResourceId.ToString()));
                }
            }
        }

        private static SDNetworkResourceId ResolveWithDns(IPAddress ipAddress)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                if (ipAddress == null)
                {
                    return null;
                }
                PelnetiaLogger.LogTrace(String.Format("Resolving Network Resource : {0}", ipAddress.ToString()));

                SDNetworkResourceId networkResourceId = null;

                ////////////////////////
                //HostEntry
                IPHostEntry hostEntry = null;
                try
                {
                    // This is a reverse lookup. If it throws, the warning is logged and hostEntry
                    // stays null, so the branch below returns an id holding only the address.
                    hostEntry = System.Net.Dns.GetHostEntry(ipAddress);
                    if (null == hostEntry)
                    {
                        return new SDNetworkResourceId(ipAddress);
                    }

                    networkResourceId = new SDNetworkResourceId(ipAddress, hostEntry);
                }
                catch (Exception e)
                {
                    PelnetiaLogger.LogWarning(String.Format("Failed to resolve {0}", ipAddress.ToString()), e);
                }

                if(null == hostEntry)
                {
                    networkResourceId = new SDNetworkResourceId(ipAddress);
                    return networkResourceId;
                }
                else
                {
                    ////////////////////////
                    //iterate aliases, try to resolve each to find more

                    foreach (String alias in hostEntry.Aliases)
                    {
                        try
                        {
                            // Each alias is looked up forward to add its full name, its first
                            // label and every address it maps to. A failing alias is logged and
                            // skipped without stopping the loop.
                            IPHostEntry newEntry = System.Net.Dns.GetHostEntry(alias);
                            if (null != newEntry)
                            {
                                networkResourceId.AddAlias(newEntry.HostName);
                                networkResourceId.AddAlias(GetHostNameFromFQDN(newEntry.HostName));
                                foreach (IPAddress ip in newEntry.AddressList)
                                {
                                    networkResourceId.AddIPAdress(ip);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            PelnetiaLogger.LogWarning(String.Format("Failed to resolve {0}", alias.ToString()), e);
                        }
                    }
                }

                return networkResourceId;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        private static SDNetworkResourceId ResolveWithDns(String hostName)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                PelnetiaLogger.LogTrace(String.Format("Resolving Network Resource : {0}", hostName));

                 SDNetworkResourceId networkResourceId = null;

                //////////////////////
                //check if name, should never pass string ipaddress
                if (string.IsNullOrEmpty(hostName))
                {
                    return null;
                }

                //////////////////////
                //hostname resolution stage
                //HostEntry
                IPHostEntry hostEntry = null;
                try
                {
                    // If this lookup or the SDNetworkResourceId constructor throws, only a warning
                    // is logged. The fallback below runs only when no entry was obtained, so a
                    // constructor failure with a non-null entry ends in the bare-id branch.
                    hostEntry = System.Net.Dns.GetHostEntry(hostName);
                    if (null == hostEntry)
                    {
                        throw new Exception(SDResources.NETWORKR_FAILEDTOGE_206);
                    }

                    networkResourceId = new SDNetworkResourceId(hostName, hostEntry);
                }
                catch (Exception e)
                {
                    PelnetiaLogger.LogWarning(String.Format("Failed to resolve {0} byHostEntry", hostName), e);
                }

                // Hostname by name returnes first A record
                if (null == hostEntry )
                {
                    try
                    {
                        // This fallback uses the older Dns.GetHostByName API and is tried only
                        // when GetHostEntry produced no entry.
                        hostEntry = System.Net.Dns.GetHostByName(hostName);
                        if (null == hostEntry)
                        {
                            throw new Exception(SDResources.NETWORKR_FAILEDTOGE_207);
                        }

                        networkResourceId = new SDNetworkResourceId(hostName, hostEntry);
                    }
                    catch (Exception e)
                    {
                        PelnetiaLogger.LogWarning(String.Format("Failed to resolve {0} by HostByName", hostName), e);
                    }                   
                }

                if (null == networkResourceId)
                {
                    // With no DNS data, the id is built from the name alone plus its first label:
                    // "host1.lab.local" also adds "host1".
                    networkResourceId = new SDNetworkResourceId(hostName);
                    networkResourceId.AddAlias(GetHostNameFromFQDN(hostName));
                    return networkResourceId;
                }
                else
                {
                    ////////////////////////
                    //iterate aliases, try to resolve each to find more
                    networkResourceId.AddAlias(GetHostNameFromFQDN(hostName));

                    // The short form of the queried name has just been added. Each alias of the
                    // entry is now resolved forward to gain more names and addresses, and failures
                    // are logged per alias.
                    foreach (String alias in hostEntry.Aliases)
                    {
                        try
                        {
                            IPHostEntry newEntry = System.Net.Dns.GetHostEntry(alias);
                            if (null != newEntry)
                            {
                                networkResourceId.AddAlias(newEntry.HostName);
                                networkResourceId.AddAlias(GetHostNameFromFQDN(newEntry.HostName));
                                foreach(IPAddress ip in newEntry.AddressList)
                                {
                                    networkResourceId.AddIPAdress(ip);
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            PelnetiaLogger.LogWarning(String.Format("Failed to resolve {0}", alias.ToString()), e);
                        }
                    }

                    ////////////////////////
                    //iterate all IP, try to resolve each to find more
                    foreach (IPAddress ip in hostEntry.AddressList)
                    {
                        try
                        {
                            // Reverse-resolving each address of the first entry adds the names and
                            // aliases DNS reports for it. Addresses gained from aliases above are
                            // not looked up here, because only hostEntry.AddressList is iterated.
                            IPHostEntry newEntry = System.Net.Dns.GetHostEntry(ip.ToString());
                            if (null != newEntry)
                            {
                                networkResourceId.AddAlias(newEntry.HostName);
                                networkResourceId.AddAlias(GetHostNameFromFQDN(newEntry.HostName));

                                foreach( String alias in newEntry.Aliases)
                                {
                                    networkResourceId.AddAlias(alias);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            PelnetiaLogger.LogWarning(String.Format("Failed to resolve {0}", ip.ToString()), e);
                        }
                    }
                }
                return networkResourceId;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        private static string GetHostNameFromFQDN(string hostFqdn)
        {
            
            IPAddress dummy = null;
            if (IPAddress.TryParse(hostFqdn, out dummy))
            {
                return String.Empty;
            }

            if (!string.IsNullOrEmpty(hostFqdn))
            {
                // Everything before the first dot is the short name: "host1.lab.local" gives
                // "host1". A name with no dot is returned whole, and null or empty input gives
                // empty.
                int indexPoint = hostFqdn.IndexOf(".");
                if (-1 != indexPoint)
                {
                    string hostName = hostFqdn.Substring(0, indexPoint);
                    return hostName;
                }
                else
                {
                    return hostFqdn;
                }
            }

            return String.Empty;
        }

        #endregion

        /// <summary>
        /// The keys form the cache, and SDNetworkResourceId's Equals and GetHashCode decide which
        /// inputs share an entry.
        /// </summary>
        private static ConcurrentDictionary<SDNetworkResourceId, SDNetworkResourceId> cache = new ConcurrentDictionary<SDNetworkResourceId, SDNetworkResourceId>();
        /// <summary>
        /// Held around each ContainsKey-then-search or ContainsKey-then-add pair so no other cache
        /// method changes the dictionary between the two steps.
        /// </summary>
        private static Object cacheLock = new Object();
    }
}
