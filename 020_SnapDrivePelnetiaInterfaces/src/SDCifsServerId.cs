using System;
using System.Net;
namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Identification of CifsServer.
    /// </summary>
    public class SDCifsServerId : SDNetworkResourceId, IEquatable<SDCifsServerId>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SDCifsServerId"/> class.
        /// </summary>
        public SDCifsServerId()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SDCifsServerId"/> class.
        /// </summary>
        /// <param name="networkResourceId">The NetworkResourceId to be used for
        /// identifying the Cifs Server.</param>
        public SDCifsServerId(SDNetworkResourceId networkResourceId)
            : base(networkResourceId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SDCifsServerId"/> class.
        /// </summary>
        /// <param name="hostName">IHostname at which operation is performed.</param>
        public SDCifsServerId(string hostName)
            : base(hostName)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SDCifsServerId"/> class.
        /// </summary>
        /// <param name="ipAddress">IPAddress at which operation is performed.</param>
        public SDCifsServerId(IPAddress ipAddress)
            : base(ipAddress)
        {
        }

        /// <summary>
        /// Compares one SDCifsServerId with another SDCifsServerId object.
        /// </summary>
        /// <param name="other">SDCifsServerId to compare as a reference.</param>
        /// <returns>Returns true if the objects are same else returns false.</returns>
        public bool Equals(SDCifsServerId other)
        {
            // Delegates to the base matching, so a server id can equal any SDNetworkResourceId
            // that shares a name, alias or address, not only another server id.
            return base.Equals(other);
        }
    }
}
