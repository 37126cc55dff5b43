using AssetClasses = EvteTo.AssetClasses;

namespace EvteTo
{
    /// <summary>
    /// Host Logical Drive
    /// </summary>
    /// <remarks>
    /// Deriving the hueristic definition of the logical drive from underlying hardware is
    /// 'tricky' at best.
    /// In may be the case, that due to the way the hardware to
    /// evteto conversion are done that this object is of relatively
    /// little value.
    /// 
    /// Additional clarity shows itself as one studies this interface's 
    /// various companions sub-interfaces.
    /// </remarks>
    /// <seealso cref="EvteTo.IDiskDrive" />
    public interface ILogicalDrive : IMediaAccessDevice
    {
        /// <summary>
        /// The leaf node of all media access devices are 'logical' representations of actual physical devices stacked on the underlying
        /// host. This should be considered as the 'capacity' of the entire logical header is the sum of those smaller units.
        /// </summary>
        /// <remarks> This definition is fuzzy; for example this value when summed 'can be' 1TB on the esx device AND ALSO the 'esx' device
        /// may be a disk that actually has 1TB of storage.  The societal implications of double counting in this circumstance is unknown.
        /// </remarks>
        long Capacity { get; }
    }
}
