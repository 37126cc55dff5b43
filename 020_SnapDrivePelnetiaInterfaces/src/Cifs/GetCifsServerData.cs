using SnapDrive.Pelnetia.Interfaces;
using System.Xml.Serialization;

namespace SnapDrive.Pelnetia.Interfaces.Cifs
{
    /// <summary>
    /// Extension methods that check a GetCifsServer request before it is used.
    /// </summary>
    public static class GetCifsServerExtensions
    {
        /// <summary>
        /// A request is valid only when it, its storage system id and that id's Name are all
        /// present; an empty Name counts as missing.
        /// </summary>
        public static bool IsValid(this SDGetCifsServerRequest request)
        {
            if (request == null || null == request.StorageSystemId || string.IsNullOrEmpty(request.StorageSystemId.Name))
            {
                return false;
            }

            return true;
        }
    }
    /// <summary>
    /// SDAPI GetCifsServer request data contract
    /// </summary>
    public class SDGetCifsServerRequest
    {
        /// <summary>
        /// Storage system id
        /// </summary>
        public SDStorageSystemId StorageSystemId { get; set; }

        /// <summary>
        /// ctor defined for SDGetCifsServerRequest class 
        /// to simplify handling of request data
        ///<param name="id">Storage system id to be queried</param>
        ///</summary> 
        public SDGetCifsServerRequest(SDStorageSystemId id)
        {
            StorageSystemId = id;
        }
    }

    /// <summary>
    /// SDAPI GetCifsServer response object
    /// </summary>
    public class SDGetCifsServerResponse
    {
        /// <summary>
        /// Result of GetCifs server operation
        /// </summary>
        public SDMessage Result { get; set; }

        /// <summary>
        /// CIFS server
        /// </summary>
        public SDCifsServer CifsServer { get; set; }

        /// <summary>
        /// Template method implemented for generating the CPP Code.
        /// </summary>
        /// <param name="templateParameter">Template parameter.</param>
        private long TemplateMethod(string templateParameter)
        {
            return 0;
        }
    }
}
