using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    public static class SDNetworkResourceIdExtensions
    {
        /// <summary>True when the id is set and valid (has a name, an address or an alias); a null id is not valid.</summary>
        public static bool IsValidId(this SDNetworkResourceId networkResourceId)
        {
            return null != networkResourceId && networkResourceId.IsValid;
        }
    }
}
