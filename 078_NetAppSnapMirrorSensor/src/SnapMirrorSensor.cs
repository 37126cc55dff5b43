/*
 * Reads one SnapMirror relationship from a NetApp ONTAP server and prints it as a sensor result.
 * Main loads the configuration, builds the logger, fetches the relationship as a string dictionary
 * and turns that dictionary into a Telbeto result. The result's channels carry numeric lookup
 * codes. Any exception in these steps becomes an error result, so a result is printed either way.
 * The steps run in a fixed order because the server object is given the logger field by reference.
 */
using NetAppUtils;
using Lordalix.Config;
using Lordalix.Logging;
using Lordalix.Xml;
using System;
using System.Collections.Generic;
using System.IO;

namespace NetAppSnapMirrorSensor
{
    class SnapMirrorSensor
    {
        /// <summary>
        /// Stays null until Main creates it, so an exception thrown while loading the configuration
        /// reaches HandleException with a null logger.
        /// </summary>
        static Logger _log;

        static void LoadConfig(string[] args)
        {
            // Registered before Utils.LoadConfig(args) runs, so the id item already exists when
            // the arguments are parsed.
            Config.Instance.Items.Add(new ConfigItem("id", "id", "Relationship ID of the SnapMirror", true));
            Utils.LoadConfig(args);
        }

        static Dictionary<string, string> QuerySnapMirror()
        {
            NetAppOntapAPI.NetAppServer api = new NetAppOntapAPI.NetAppServer(ref _log);
            return api.GetSnapMirrorInfo((string)Config.Instance["id"]);
        }

        /// <summary>
        /// Reads every key through the dictionary indexer, so a missing key throws and Main reports
        /// it as an error result.
        /// </summary>
        static Telbeto ParseAPIResult(Dictionary<string, string> snapmirror)
        {
            // Health
            int healthy = snapmirror["is-healthy"] == "true" ? 1 : 2;

            // Lag Time
            float lagTime = Utils.Convert<float>(snapmirror["lag-time"]) / 60 / 60;

            // Last Transfer info
            int lastTransferDuration = Utils.Convert<int>(snapmirror["last-transfer-duration"]);
            long lastTransferSize = Utils.Convert<long>(snapmirror["last-transfer-size"]);
            string lastTransferType = snapmirror["last-transfer-type"];
            int lastTransferEndTimestamp = Utils.Convert<int>(snapmirror["last-transfer-end-timestamp"]);
            string lastTransferError = snapmirror["last-transfer-error"];

            // Status
            string status = snapmirror["relationship-status"];

            // Failures
            int resyncFailedCount = Utils.Convert<int>(snapmirror["resync-failed-count"]);
            int updateFailedCount = Utils.Convert<int>(snapmirror["update-failed-count"]);

            // SnapMirror Policy
            int policyType = PolicyTypeToLookup(snapmirror["policy-type"]);
            int mirrorState = MirrorStateToLookup(snapmirror["mirror-state"]);

            string message = "OK";
            // A transfer error takes precedence over the unhealthy reason: an error "Timeout" with
            // type "update" gives "Timeout (update)". The unhealthy reason is used only when there
            // is no error and healthy is 2; otherwise the message stays "OK".
            if (lastTransferError != "")
                message = lastTransferError + " (" + lastTransferType + ")";
            else if (healthy == 2)
                message = snapmirror["unhealthy-reason"];
            Telbeto ret = new Telbeto(message);

            // healthy is 1 only when is-healthy is exactly "true"; any other text gives 2.
            ret.Results.Add(new Result("Healthy", healthy) { Unit = UnitType.Custom, ValueLookup = "telbeto.standardlookups.yesno.stateyesok" });
            ret.Results.Add(new Result("Relationship Type", policyType) { Unit = UnitType.Custom, ValueLookup = "telbeto.standardlookups.netapp.relationshipstate" });
            ret.Results.Add(new Result("Mirror State", mirrorState) { Unit = UnitType.Custom, ValueLookup = "telbeto.standardlookups.netapp.mirrorstate" });
            ret.Results.Add(new Result("Transfer Status", StatusToLookup(status)) { Unit = UnitType.Custom, ValueLookup = "telbeto.standardlookups.netapp.relationshipstatus" });
            // lag-time arrives in seconds and was divided by 3600, so 7200 gives a Lag of 2.0
            // hours; negative values add no channel.
            if (lagTime >= 0)
                ret.Results.Add(new Result("Lag", (double)lagTime) { Unit = UnitType.TimeHours });
            // Duration and size are added together or not at all; a negative value in either drops
            // both.
            if (lastTransferDuration >= 0 && lastTransferSize >= 0)
            {
                ret.Results.Add(new Result("Last Transfer Duration", lastTransferDuration) { Unit = UnitType.TimeSeconds });
                ret.Results.Add(new Result("Last Transfer Size", lastTransferSize) { Unit = UnitType.BytesDisk });

            }
            if (lastTransferEndTimestamp >= 0)
                ret.Results.Add(new Result("Last Transfer Timestamp", lastTransferEndTimestamp) { Unit = UnitType.TimeHours, DecimalMode = DecimalModeType.Auto });

            if (resyncFailedCount >= 0)
                ret.Results.Add(new Result("Resync Fails", resyncFailedCount) { Mode = ModeType.Difference });
            if (updateFailedCount >= 0)
                ret.Results.Add(new Result("Update Fails", updateFailedCount) { Mode = ModeType.Difference });

            return ret;
        }

        static void Main(string[] args)
        {
            Telbeto result;
            try
            {
                LoadConfig(args);
                _log = Utils.CreateLogger(Config.Instance);
                result = ParseAPIResult(QuerySnapMirror());
            }
            catch (Exception e)
            {            
                // The error result is built from the text HandleException returns, with the second
                // argument set to true.
                result = new Telbeto(Utils.HandleException(e, _log), true);
            }
            // Runs after both the success path and the error path, so exactly one result is
            // printed.
            result.Print((Stream)null);
        }

        /// <summary>
        /// Maps mirror-state text to lookup codes 1 to 3; any other text, including an empty
        /// string, gives 0.
        /// </summary>
        private static int MirrorStateToLookup(string state)
        {
            switch (state)
            {
                case "snapmirrored":
                    return 1;
                case "uninitialized":
                    return 2;
                case "broken-off":
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Both async_mirror and sync_mirror give 1, so the channel does not tell them apart;
        /// unknown types give 0.
        /// </summary>
        private static int PolicyTypeToLookup(string status)
        {
            switch (status)
            {
                case "async_mirror":
                case "sync_mirror":
                    return 1;
                case "vault":
                    return 2;
                case "mirror_vault":
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Maps ten relationship-status strings to codes 1 to 10 in the order listed; anything else
        /// gives 0.
        /// </summary>
        private static int StatusToLookup(string status)
        {
            switch (status)
            {
                case "idle":
                    return 1;
                case "transferring":
                    return 2;
                case "checking":
                    return 3;
                case "quiescing":
                    return 4;
                case "quiesced":
                    return 5;
                case "queued":
                    return 6;
                case "preparing":
                    return 7;
                case "finalizing":
                    return 8;
                case "aborting":
                    return 9;
                case "breaking":
                    return 10;
                default:
                    return 0;
            }
        }
    }
}
