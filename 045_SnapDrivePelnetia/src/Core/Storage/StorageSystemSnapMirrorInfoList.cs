/*
 * Holds SnapMirror relationships grouped by storage system and answers queries over them, either
 * by building a new, filtered instance of this class or by returning flat lists. Both
 * vserver-based queries turn the given storage system name into a vserver name through the vserver
 * management service provider, then compare that name, ignoring case, against each relationship's
 * source or destination vserver. The relationship-type filter uses the static IsVault and IsMirror
 * checks on each relationship's type string. The collection to query must be placed in
 * StorageSystemSnapMirrorList first; each query reads it and none of them change it.
 */
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using System.Collections.Generic;
using System.Linq;

namespace SnapDrive.Pelnetia.Core.Storage
{
    /// <summary>
    /// A group of per-storage-system relationship lists; the parameterless constructor starts with
    /// an empty list.
    /// </summary>
    public class StorageSystemSnapMirrorInfoList
    {
        /// <summary>
        /// The data every query reads; entries or their inner lists may be null, and the queries
        /// skip such entries rather than fail.
        /// </summary>
        public List<StorageSystemSnapMirrorInfo> StorageSystemSnapMirrorList { get; set; }
        /// <summary>
        /// Relationship type strings matched without regard to case; the two mirror values are both
        /// treated as mirrors by IsMirror.
        /// </summary>
        public static readonly string VAULT_RELATIONSHIP = "vault";
        public static readonly string MIRROR_RELATIONSHIP = "data_protection";
        public static readonly string VERSION_FLEXIBLE_MIRROR_RELATIONSHIP = "extended_data_protection";

        public StorageSystemSnapMirrorInfoList()
        {
            StorageSystemSnapMirrorList = new List<StorageSystemSnapMirrorInfo>();
        }

        /// <summary>
        /// True only when the type equals "vault" ignoring case; a null type gives false.
        /// </summary>
        public static bool IsVault(string relationshipType)
        {
            return string.Equals(relationshipType, VAULT_RELATIONSHIP, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True when the type equals either mirror value ignoring case, so "Data_Protection" and
        /// "extended_data_protection" both count, while null or any other type gives false.
        /// </summary>
        public static bool IsMirror(string relationshipType)
        {
            if (string.Equals(relationshipType, MIRROR_RELATIONSHIP, System.StringComparison.OrdinalIgnoreCase) ||
                string.Equals(relationshipType, VERSION_FLEXIBLE_MIRROR_RELATIONSHIP, System.StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a new instance holding, for each storage system, only the relationships whose
        /// source vserver (bSourceVolume true) or destination vserver (false) matches the resolved
        /// vserver. It also optionally narrows those relationships by volume name and by
        /// relationship scope. Storage systems left with no matching relationships are dropped from
        /// the result.
        /// </summary>
        public StorageSystemSnapMirrorInfoList GetSnapMirrorInfo(string storageSystem = "", string volume = "", bool bSourceVolume = true, GetMirrorRelationShipScope getMirrorRelation = GetMirrorRelationShipScope.all)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                var storageSystemSnapMirrorInfoList = new StorageSystemSnapMirrorInfoList();

                // A null or empty list throws even when no filter is given. Callers must catch
                // PelnetiaException rather than expect an empty result.
                if (StorageSystemSnapMirrorList == null || StorageSystemSnapMirrorList.Count() <= 0)
                {
                    PelnetiaLogger.LogError("No snapmirror relationships found");
                    throw new PelnetiaException(SDResources.NO_SNAPMIRROR_RELATIONSHIPS_FOUND);
                }

                // With neither filter given, the method returns this same instance, not a copy, so
                // changes to the result also change the original.
                if (string.IsNullOrEmpty(storageSystem) && string.IsNullOrEmpty(volume))
                {
                    PelnetiaLogger.LogTrace("No storagesystem and volume info has been provided");
                    return this;
                }

                // The vserver lookup must succeed here; any missing or failed piece of the
                // response throws instead of falling back.
                GetVserverInfoRequest request = new GetVserverInfoRequest(storageSystem);
                GetVserverInfoResponse vserverInfoResponse = StorageServiceProviderFactory.VserverManagementServiceProvider.GetVserverInfo(request);

                if (vserverInfoResponse == null
                    || vserverInfoResponse.Result == null || vserverInfoResponse.Result.SDError != 0
                    || vserverInfoResponse.VserverInfo == null || vserverInfoResponse.VserverInfo.Count <= 0
                    || vserverInfoResponse.VserverInfo[0] == null
                    || string.IsNullOrEmpty(vserverInfoResponse.VserverInfo[0].VserverName))
                {
                    throw new PelnetiaException(SDResources.COULD_NOT_DETERMINE_VSERVER_INFO);
                }

                PelnetiaLogger.LogTrace(string.Format("Vserver name : {0}", vserverInfoResponse.VserverInfo[0].VserverName));
                // Only the first vserver in the response is used.
                string vServer = vserverInfoResponse.VserverInfo[0].VserverName;

                foreach (var storageSystemSnapMirrorInfo in StorageSystemSnapMirrorList)
                {
                    if (storageSystemSnapMirrorInfo != null)
                    {
                        List<SnapMirrorInfo> snapMirrorInfoList = new List<SnapMirrorInfo>();
                        foreach (var snapMirrorInfo in storageSystemSnapMirrorInfo.SnapMirrorList)
                        {
                            if (snapMirrorInfo != null)
                            {
                                PelnetiaLogger.LogInfo(string.Format("getMirrorRelation is {0}", getMirrorRelation.ToString()));
                                // The scope filter drops only the opposite kind. Under mirror
                                // scope a "vault" type is skipped, and under vault scope
                                // "data_protection" or "extended_data_protection" is skipped. A
                                // type that is neither, including null, is kept under both scopes.
                                if (GetMirrorRelationShipScope.all != getMirrorRelation)
                                {
                                    if (getMirrorRelation == GetMirrorRelationShipScope.mirror && IsVault(snapMirrorInfo.RelationshipType))
                                    {
                                        PelnetiaLogger.LogInfo(string.Format("skipping vault relation {0} : {1}", snapMirrorInfo.DestinationVserver, snapMirrorInfo.DestinationVolume));
                                        continue;
                                    }
                                    else if (getMirrorRelation == GetMirrorRelationShipScope.vault && IsMirror(snapMirrorInfo.RelationshipType))
                                    {
                                        PelnetiaLogger.LogInfo(string.Format("skipping mirror relation {0} : {1}", snapMirrorInfo.DestinationVserver, snapMirrorInfo.DestinationVolume));
                                        continue;
                                    }
                                }
                                // Vserver names are compared by lower-casing both sides, so "SVM1"
                                // matches "svm1".
                                if (bSourceVolume == true)
                                {
                                    if (snapMirrorInfo.SourceVserver.ToLower() == vServer.ToLower())
                                    {
                                        // An empty volume keeps every relationship on the matched
                                        // vserver; otherwise the volume name must match exactly,
                                        // with case counting.
                                        if (string.IsNullOrEmpty(volume) || snapMirrorInfo.SourceVolume == volume)
                                        {
                                            snapMirrorInfoList.Add(snapMirrorInfo);
                                            PelnetiaLogger.LogInfo(string.Format("SOURCE volume mirror relation ADDING {0} : {1}", snapMirrorInfo.SourceVserver, snapMirrorInfo.SourceVolume));
                                        }
                                    }
                                }
                                else
                                {
                                    if (snapMirrorInfo.DestinationVserver.ToLower() == vServer.ToLower())
                                    {
                                        if (string.IsNullOrEmpty(volume) || snapMirrorInfo.DestinationVolume == volume)
                                        {
                                            snapMirrorInfoList.Add(snapMirrorInfo);
                                            PelnetiaLogger.LogInfo(string.Format("DEST volume mirror relation ADDING {0} : {1}", snapMirrorInfo.DestinationVserver, snapMirrorInfo.DestinationVolume));
                                        }
                                    }
                                }
                            }
                        }
                        // A new group is built with the same StorageSystemId and only the kept
                        // relationships, so the caller's groups are not altered.
                        if (snapMirrorInfoList.Count() > 0)
                        {
                            StorageSystemSnapMirrorInfo storageSystemSnapMirrorInfo1 = new StorageSystemSnapMirrorInfo(storageSystemSnapMirrorInfo.StorageSystemId, snapMirrorInfoList);
                            storageSystemSnapMirrorInfoList.StorageSystemSnapMirrorList.Add(storageSystemSnapMirrorInfo1);
                        }
                        else
                        {
                            PelnetiaLogger.LogTrace("All the mirror relations are skipped.");
                        }
                    }
                }

                return storageSystemSnapMirrorInfoList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Splits all relationships, across every storage system, into those whose source vserver
        /// matches the resolved vserver and those whose destination vserver matches. The scope
        /// argument narrows only the destination side; source relationships are taken for every
        /// type. Both out values are set whenever the method returns normally, even when both lists
        /// end up empty.
        /// </summary>
        public void GetSnapMirrorsForVserver(string storageSystem, out StorageSystemSnapMirrorInfo sourceSnapMirrorInfo, out StorageSystemSnapMirrorInfo destinationSnapMirrorInfo, GetMirrorRelationShipScope getMirrorRelation = GetMirrorRelationShipScope.all)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                StorageSystemSnapMirrorInfo sourceSnapMirrorInfo1 = new StorageSystemSnapMirrorInfo();
                StorageSystemSnapMirrorInfo destinationSnapMirrorInfo1 = new StorageSystemSnapMirrorInfo();

                GetVserverInfoRequest request = new GetVserverInfoRequest(storageSystem);
                GetVserverInfoResponse vserverInfoResponse = StorageServiceProviderFactory.VserverManagementServiceProvider.GetVserverInfo(request);

                string vServer = string.Empty;

                // Unlike the filtering query, a failed vserver lookup does not throw here. The
                // storage system name itself is then compared against the vserver fields.
                if (vserverInfoResponse == null 
                    || vserverInfoResponse.Result == null || vserverInfoResponse.Result.SDError != 0
                    || vserverInfoResponse.VserverInfo == null || vserverInfoResponse.VserverInfo.Count <= 0 
                    || vserverInfoResponse.VserverInfo[0] == null 
                    || string.IsNullOrEmpty(vserverInfoResponse.VserverInfo[0].VserverName))
                {
                    PelnetiaLogger.LogTrace("Error: Could not determine the vserver information");
                    vServer = storageSystem;
                }
                else
                {
                    vServer = vserverInfoResponse.VserverInfo[0].VserverName;
                }

                PelnetiaLogger.LogTrace(string.Format("Vserver name : {0}", vServer));

                // If no valid id is found, the error is only logged and both outputs keep the
                // StorageSystemId their parameterless constructor gave them.
                SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(storageSystem);
                if (null == storageSystemId || (!storageSystemId.IsValid))
                {
                    PelnetiaLogger.LogError("Error: The credentials for Storagesystem is not configured");
                }
                else
                {
                    PelnetiaLogger.LogTrace(string.Format("Storage system id: {0}", storageSystemId.Identity));
                    sourceSnapMirrorInfo1.StorageSystemId=storageSystemId;
                    destinationSnapMirrorInfo1.StorageSystemId=storageSystemId;
                }

                List<SnapMirrorInfo> sourceSnapMirrorList = new List<SnapMirrorInfo>();
                List<SnapMirrorInfo> destinationSnapMirrorList = new List<SnapMirrorInfo>();

                foreach (var storageSystemSnapMirrorInfo in StorageSystemSnapMirrorList)
                {
                    if (storageSystemSnapMirrorInfo != null && storageSystemSnapMirrorInfo.SnapMirrorList!=null)
                    {
                        // A relationship whose source and destination vservers both match goes
                        // into both lists.
                        var snapMirrorInfoList = storageSystemSnapMirrorInfo.SnapMirrorList.Select(mirror => { return mirror; }).Where(mirror => mirror.SourceVserver.ToLower() == vServer.ToLower());
                        if (snapMirrorInfoList != null)
                        {
                            sourceSnapMirrorList.AddRange(snapMirrorInfoList);
                        }
                        // The all scope keeps every destination match. The mirror scope keeps only
                        // those for which IsMirror holds, and any other scope value keeps only
                        // those for which IsVault holds. So under a mirror or vault scope, a
                        // destination match with an unknown type is left out, which differs from
                        // the filtering query.
                        if (GetMirrorRelationShipScope.all == getMirrorRelation)
                        {
                            var snapMirrorInfoList1 = storageSystemSnapMirrorInfo.SnapMirrorList.Select(mirror => { return mirror; }).Where(mirror => mirror.DestinationVserver.ToLower() == vServer.ToLower());
                            destinationSnapMirrorList.AddRange(snapMirrorInfoList1);
                        }
                        else if (getMirrorRelation == GetMirrorRelationShipScope.mirror)
                        {
                            var snapMirrorInfoList2 = storageSystemSnapMirrorInfo.SnapMirrorList.Select(mirror => { return mirror; }).Where(mirror => mirror.DestinationVserver.ToLower() == vServer.ToLower() && IsMirror(mirror.RelationshipType));
                            destinationSnapMirrorList.AddRange(snapMirrorInfoList2);
                        }
                        else
                        {
                            var snapMirrorInfoList3 = storageSystemSnapMirrorInfo.SnapMirrorList.Select(mirror => { return mirror; }).Where(mirror => mirror.DestinationVserver.ToLower() == vServer.ToLower() && IsVault(mirror.RelationshipType));
                            destinationSnapMirrorList.AddRange(snapMirrorInfoList3);
                        }
                    }
                }
                // The lists gathered across all storage systems are attached to the two outputs
                // only after the loop.
                sourceSnapMirrorInfo1.SnapMirrorList=sourceSnapMirrorList;
                destinationSnapMirrorInfo1.SnapMirrorList=destinationSnapMirrorList;

                sourceSnapMirrorInfo = sourceSnapMirrorInfo1;
                destinationSnapMirrorInfo = destinationSnapMirrorInfo1;

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Flattens every group's relationships into one list, keeping the order of the groups and
        /// of the relationships within each group.
        /// </summary>
        public List<SnapMirrorInfo> GetSnapMirrorInfo()
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                List<SnapMirrorInfo> snapMirrorInfoList = new List<SnapMirrorInfo>();

                // A null collection gives an empty list rather than an exception, and null groups
                // or null inner lists are skipped.
                if (StorageSystemSnapMirrorList == null)
                {
                    return snapMirrorInfoList;
                }

                foreach (var storageSystemSnapMirrorInfo in StorageSystemSnapMirrorList)
                {
                    if (storageSystemSnapMirrorInfo != null && storageSystemSnapMirrorInfo.SnapMirrorList != null)
                    {
                        snapMirrorInfoList.AddRange(storageSystemSnapMirrorInfo.SnapMirrorList);
                    }
                }

                return snapMirrorInfoList;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

    }
}
