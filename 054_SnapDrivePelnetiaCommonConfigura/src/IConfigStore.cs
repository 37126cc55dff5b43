namespace SnapDrive.Pelnetia.Common.Configuration
{
    /// <summary>
    /// IConfigStore
    /// </summary>
    public interface IConfigStore
    {
        /// <summary>
        /// Allocate
        /// </summary>
        /// <returns>Object storage store</returns>
        object Allocate();

        /// <summary>
        /// Release
        /// </summary>
        /// <param name="store">store</param>
        void Release(object store);
    }
}
