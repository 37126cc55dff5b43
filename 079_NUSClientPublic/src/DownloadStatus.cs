/*
 * Result codes for one download. The last three names are aliases with the same values: Downloaded
 * equals Complete, Unknown equals Failed and ChecksumError equals FailedCheckSum.
 */
namespace NUSClientPublic
{
    public enum DownloadStatus
    {
      Complete = 0,
      DestinationNotAvailable = 1,
      CannotDeleteExistingFile = 2,
      CachingRelocationInProgress = 3,
      NeededFileIsUpdating = 4,
      InvalidCacheLocation = 5,
      ProbeCacheLocationNotPresent = 6,
      Failed = 7,
      FailedCheckSum = 8,
      // Names the admin window (041) uses for the same values
      Downloaded = Complete,
      Unknown = Failed,
      ChecksumError = FailedCheckSum
    };
}
