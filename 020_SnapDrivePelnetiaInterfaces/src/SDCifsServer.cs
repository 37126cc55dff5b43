namespace SnapDrive.Pelnetia.Interfaces
{
    /// <summary>
    /// Refers to Cifs Server in SDK.
    /// </summary>
    public class SDCifsServer
    {
        /// <summary>
        /// Gets or sets Id.
        /// </summary>
        public SDCifsServerId Id { get; set; }

        /// <summary>
        /// Gets or sets Domain.
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// Gets or sets OrganizationalUnit.
        /// </summary>
        public string OrganizationalUnit { get; set; }

        /// <summary>
        /// Gets or sets DefaultSite.
        /// </summary>
        public string DefaultSite { get; set; }

        /// <summary>
        /// Gets or sets DomainWorkGroup.
        /// </summary>
        public string DomainWorkGroup { get; set; }

        /// <summary>
        /// Gets or sets AuthStyle.
        /// </summary>
        public string AuthStyle { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SDCifsServer"/> class.
        /// </summary>
        /// <param name="id">SDCifsServerId with default values.</param>
        public SDCifsServer(SDCifsServerId id)
        {
            // The id is stored as given, not copied, so later changes to the caller's id object
            // show up here too; a null id is kept as null.
            this.Id = id;
        }
    }
}
