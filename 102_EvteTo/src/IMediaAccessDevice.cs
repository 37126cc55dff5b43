using System;
using AssetClasses = EvteTo.AssetClasses;

namespace EvteTo
{
    /// <summary>
    /// MediaAccessDevice object. Encapulates a physical 'media' component on the host hardware
    /// </summary>
    public interface IMediaAccessDevice
    {
        /// <summary>
        /// UUID
        /// </summary>
        string Uuid { get; }
        /// <summary>
        /// DisplayName
        /// </summary>
        string DisplayName { get; }
        /// <summary>
        /// Type of device (IDE, Flash cards etc)
        /// </summary>
        string DeviceType { get; }
        /// <summary>
        /// SerialNumber
        /// </summary>
        string SerialNumber { get;}
        /// <summary>
        /// Vendor of the device
        /// </summary>
        string Vendor { get; }
        /// <summary>
        /// Model of deivce
        /// </summary>
        string Model { get; }
        /// <summary>
        /// Name of device (future)
        /// </summary>
        string Name { get; }
        /// <summary>
        /// OperationalState (indeterminant, render bios, other things - as a nicea numeric/enum 
        /// representation)
        /// </summary>
        /// <returns></returns>
        ScsiLunState GetOperationalState();
    }
}
