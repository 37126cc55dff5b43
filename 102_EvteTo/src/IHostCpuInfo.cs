using AssetClasses = EvteTo.AssetClasses;


namespace EvteTo
{
    /// <summary>
    /// Host CPU information (each Physical processor is a individual IHostCpuInfo implementation)
    /// </summary>
    public interface IHostCpuInfo 
    {
        /// <summary>
        /// Name of the physical processor
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Description of the processor
        /// </summary>
        string Description { get; }
        /// <summary>
        /// Speed of the individual core
        /// </summary>
        long CpuSpeed { get; }
        /// <summary>
        /// Vendor of the processor (ie intel ect.)
        /// </summary>
        string Vendor { get; }
        /// <summary>
        /// zero based index of the processor in the group of procs
        /// </summary>
        int CpuIndex { get; }
        /// <summary>
        /// numer of physical cores that have been assigned to the processor (hyper threads counted once)
        /// </summary>
        int NumCpuCores { get; }
        /// <summary>
        /// Device identifier of the specific logical processor.
        /// </summary>
        string DeviceID { get; }
        /// <summary>
        /// The datawidth of the processor. (Historical - ie long ago when processors assigned to work items were of different sizes)
        /// </summary>
        string DataWidth { get; }
        /// <summary>
        /// The 'rolee' or intended operation for that particular processor when more than one are present and can do different things ie
        /// central unit, or legacy
        /// </summary>
        string Role { get; }
        /// <summary>
        /// The family of the logical processor, generally determines underlying work and consumption model (PentiumIII, pentium IV etc)
        /// </summary>
        string Family { get; }
        /// <summary>
        /// A further refinement on the model of the processor in terms of stepping (A step being an increment revision of the model). typically used to 
        /// represent points of performance tuning or underlying optimization optimizations.
        /// </summary>
        string Stepping { get; }
        /// <summary>
        /// Get the 'nice' representation (ie the full string and numeric equivalent) of the underlying disablement status
        /// </summary>
        /// <returns></returns>
        IEnumValues GetEnabledState();
        /// <summary>
        /// Get the 'nice' represenation of underlying health status (ie full string and numeric equivalent)
        /// </summary>
        /// <returns></returns>
        IEnumValues GetHealthState();
    }
}
