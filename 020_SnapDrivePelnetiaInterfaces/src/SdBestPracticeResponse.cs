/*
 * Returns the results of best practice checks as an SDMessage plus a list of BestPracticeResult
 * entries, each a set of text fields for one rule. KnownType names BestPracticeResult to the data
 * contract serializer for this response.
 */
namespace SnapDrive.Pelnetia.Interfaces
{
    #region Using Directives.

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    #endregion

    #region Serialization Contracts
    [DataContract]
    [Serializable]
    [KnownType(typeof(BestPracticeResult))]
    public class SdBestPracticeResponse
    {
        [DataMember]
        public SDMessage Result { get; set; }

        [DataMember]
        public List<BestPracticeResult> BestPracticeResultList { get; set; }

        /// <summary>
        /// Starts with SDError 0 and an empty list, so a response that gets no findings reports
        /// success with no entries.
        /// </summary>
        public SdBestPracticeResponse()
        {
            this.Result = new SDMessage();
            this.Result.SDError = 0;
            this.BestPracticeResultList = new List<BestPracticeResult>();
        }

    }

    /// <summary>
    /// Marked only as a data contract, without Serializable, unlike the response that holds it.
    /// </summary>
    [DataContract]
    public class BestPracticeResult
    {
        [DataMember]
        public String Rule { get; set; }

        [DataMember]
        public String Description { get; set; }

        /// <summary>
        /// Plain text here, not the Category enum.
        /// </summary>
        [DataMember]
        public String Category { get; set; }

        [DataMember]
        public String Source { get; set; }

        [DataMember]
        public String Severity { get; set; }

        [DataMember]
        public String Problem { get; set; }

        [DataMember]
        public String Impact { get; set; }

        [DataMember]
        public String Resolution { get; set; }

        [DataMember]
        public string Message { get; set; }
    }

    #endregion
}
