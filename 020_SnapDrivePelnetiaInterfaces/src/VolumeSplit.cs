/*
 * Request and response types for estimating, starting, checking and stopping a volume split. Each
 * operation has a request that derives from VolumeSplitRequest, which holds the storage system and
 * volume names and checks them. Each also has a response that derives from VolumeSplitResponse,
 * which always begins with a Result message whose ID is 0. Both base constructors are protected,
 * so only the subclasses can be created.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    public class VolSplitEstimateInfo
    {
        public string Volume { get; set; }
        /// <summary>
        /// Nullable, so an estimate stays null rather than 0 until a value is assigned.
        /// </summary>
        public long? EstimateBlocks { get; set; }
        public long? EstimateBytes { get; set; }
    }

    public class VolumeSplitRequest
    {
        protected VolumeSplitRequest()
        {   
        }

        public string StorageSystem { get; set; }
        public string Volume { get; set; }

        /// <summary>
        /// True only when both names are non-empty. For example, StorageSystem "s1" with Volume ""
        /// or null gives false.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(StorageSystem) && !string.IsNullOrEmpty(Volume);
        }
    }

    public class VolumeSplitEstimateRequest : VolumeSplitRequest
    {   
    }

    public class VolumeSplitResponse
    {
        protected VolumeSplitResponse()
        {
            Result = new SDMessage { ID = 0 };
        }

        public SDMessage Result { get; set; }
        public string StorageSystem { set; get; }
        public string VolumeName { get; set; }
    }

    public class VolumeSplitEstimateResponse : VolumeSplitResponse
    {
        #region Fields

        /// <summary>
        /// Null until assigned. The setter stores the caller's array itself, so both sides share
        /// it.
        /// </summary>
        private VolSplitEstimateInfo[] volSplitEstimateField;

        #endregion

        /// <remarks/>
        public VolSplitEstimateInfo[] VolSplitEstimate
        {
            get
            {
                return this.volSplitEstimateField;
            }
            set
            {
                this.volSplitEstimateField = value;
            }
        }
    }

    public class VolumeSplitStartRequest :VolumeSplitRequest
    {   
    }

    public class VolumeSplitStartResponse : VolumeSplitResponse
    {
        /// <remarks/>
        public string JobId { get; set; }
    }

    public  class VolumeSplitStatusRequest :VolumeSplitRequest
    {   
    }

    public class VolumeSplitStatusResponse: VolumeSplitResponse
    {
        /// <remarks/>
        public long? BlocksScanned { get; set; }

        /// <remarks/>
        public long? BlocksUpdated { get; set; }

        /// <remarks/>
        public long? BytesScanned { get; set; }

        /// <remarks/>
        public long? BytesUpdated { get; set; }

        /// <summary>
        /// Like the other progress counters, these are nullable and stay null unless set.
        /// </summary>
        public long? InodePercentageComplete { get; set; }
        public long? InodesProcessed { get; set; }
        public long? InodesTotal { get; set; }
    }

    public class VolumeSplitStopRequest :VolumeSplitRequest
    {   
    }

    public class VolumeSplitStopResponse : VolumeSplitResponse
    {   
    }

   
}
