/*
 * Enumerations whose numeric values identify output channels and encode channel values; the order
 * of Channels members fixes each channel's number, so inserting or reordering members renumbers
 * every later channel.
 */
namespace NetAppCDotSystemSensor
{
    enum Channels
    {
        UtilizationMax,
        DiskArrayCacheMemory,
        Health,
        Uptime,
        MeanSpareSizeUsable,
        GroupSpareStatus,
        NumberSpareDisks,
        EnvironmentOverTemperature,
        EnvironmentFailedFanCount,
        EnvironmentFailedPowerSupplyCount,
        NVRAMBatteryStatus,
        NodeStorageConfiguration
    }

    enum GroupSpareStatus
    {
        OK = 2,
        Warning = 3,
        Critical = 1
    }

    public enum NodeStorageConfiguration
    {
        /// <summary>
        /// SystemSensor matches reported text against these member names exactly, and each member's
        /// position is the number it reports, starting with unknown as 0.
        /// </summary>
        unknown,
        single_path,
        multi_path,
        mixed_path,
        single_path_ha,
        multi_path_ha,
        mixed_path_ha,
        quad_path,
        quad_path_ha
    }
}
