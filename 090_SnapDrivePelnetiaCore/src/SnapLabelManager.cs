/*
 * Sets a label on every snapshot in a request and folds the per-snapshot outcomes into one
 * response. Snapshots are grouped by storage system name, ignoring case. Each group is labelled on
 * its own parallel branch, and the results are collected in a thread-safe bag per system. The bags
 * are then merged. Any failed result turns the overall error into a set-attributes failure and
 * adds its text to the response message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Configuration;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;
using System.Collections.Concurrent;

namespace SnapDrive.Pelnetia.Core
{
  public class SnapLabelManager
  {
    /// <summary>
    /// Starts from a success response and downgrades it only when a labelling result reports an
    /// invalid message; validation errors and any other exception are turned into an error response
    /// by the catch block.
    /// </summary>
    public static SDSnapshotSetAttributesResponse SDSnapshotSetAttributes(SDSnapshotSetAttributesRequest request)
    {
      SDSnapshotSetAttributesResponse response = null;
      try
      {
        PelnetiaLogger.LogBeginFunction();
        response = new SDSnapshotSetAttributesResponse();
        response.Message = new SDMessage();
        response.Message.SDError = SDError.SD_API_LOCAL_SUCCESS;

        //List ProvidersResults
        var LabelManagerResults = new List<SDSnapshotSetAttributesResult>();

        PelnetiaLogger.LogTrace("Validating request");
        SnapLabelHelper.ValidateRequest(request);
        // Every bag is created before the parallel loop starts, so the workers only read existing
        // keys and add to their own bag; no worker inserts a key concurrently.
        var snapLabelResults = new ConcurrentDictionary<string, ConcurrentBag<SDSnapshotSetAttributesResult>>();

        var storageSystemNames = request.Snapshots.Select(snap => snap.StorageSystemName.ToLower()).Distinct();

        foreach (string storageSystemName in storageSystemNames)
        {
          snapLabelResults[storageSystemName.ToLower()] = new ConcurrentBag<SDSnapshotSetAttributesResult>();
        }

        // Each distinct storage system runs on its own branch, possibly at the same time as the
        // others. Snapshots that belong to one system are labelled one after another inside that
        // branch.
        Parallel.ForEach(
          storageSystemNames,
          (storageSystem) => {
            var methodParams =
              from snap in request.Snapshots
              select snap;

            //get StorageSystem Specific snapshots
            var methodGetStorageParams = from snap in methodParams
                                         where snap.StorageSystemName.ToLower() == storageSystem.ToLower()
                                         select snap;

            SDSnapshotSetAttributesResult rollbackResult;
            foreach (var snapshot in methodGetStorageParams)
            {
              rollbackResult = StorageServiceProviderFactory.SnapshotMgmtServiceProvider.
                                          SetSnapshotLabel(snapshot, request.Label);
              // The key is lowercased exactly as when the bags were created, so "FilerA" and
              // "filera" land in the same bag.
              snapLabelResults[snapshot.StorageSystemName.ToLower()].Add(rollbackResult);
            }
          }
        );

        // Neither dictionary nor bag order is fixed, so the merged result array has no guaranteed
        // order.
        foreach (ConcurrentBag<SDSnapshotSetAttributesResult> StorageResultList in snapLabelResults.Values)
        {
          if (StorageResultList != null && StorageResultList.Count() > 0)
          {
            LabelManagerResults.AddRange(StorageResultList);
          }

          //Error Management
          IEnumerable<SDSnapshotSetAttributesResult> labelingFailedResults =
                     from result in StorageResultList
                     where result.Message != null &&
                     !result.Message.IsSDResultValid()
                     select result;

          // The count check also keeps Aggregate from being called on an empty sequence, which
          // would throw.
          if (labelingFailedResults != null && labelingFailedResults.Count() > 0)
          {
            response.Message.SDError = SDError.SD_API_FAILED_TO_SET_SNAPSHOT_ATTRIBUTES;
            // Failures within one system are joined by newlines: two failures "a" and "b" add "a"
            // + NewLine + "b" to the existing message.
            response.Message.Message += labelingFailedResults.Select(result => result.Message.Message).
                         Aggregate((message, messageAppend) => message + System.Environment.NewLine + messageAppend);
          }
        }
        response.setSnapshotAttributesResults = LabelManagerResults.ToArray();
      }
      catch (Exception ex)
      {
        response = SnapLabelHelper.GenerateErrorResponse(request, ex);
      }
      finally
      {
        PelnetiaLogger.LogEndFunction();
      }
      return response;
    }
  }
}
