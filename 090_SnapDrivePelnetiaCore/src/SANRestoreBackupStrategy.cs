namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// This class implements backup/restore logic for SAN
    /// Handling the Backup and Restore operation for SAN type
    /// </summary>
    public class SANRestoreBackupStrategy : IRestoreBackupStrategy
    {
        #region Public Properties
        /// <summary>
        /// Determines whether the data processing is required before restore .
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [Data processing needed in backup side]; otherwise, <c>false</c>.
        /// </value>
        public bool PreRestoreBackupProcessingNeeded
        {
            get
            {
                // Always true, so processing before a restore always runs for block storage.
                return true;
            }
        }

        /// <summary>
        /// Determines whether the data processing is required after restore .
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [Data processing needed in client host side]; otherwise, <c>false</c>.
        /// </value>
        public bool PostRestoreBackupProcessingNeeded
        {
            get
            {
                // Always true, so processing on the client host after a restore always runs for
                // block storage.
                return true;
            }
        }
        #endregion
    }
}
