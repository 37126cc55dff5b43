/*
 * Contract for an update service client: a connectivity check, submitting and listing updates,
 * per-uuid download info, and a download that returns a DownloadStatus and may rewrite its ref
 * destination.
 */
using System.Collections.Generic;

namespace NUSClientPublic
{
    public interface IUpdateService
    {
        void Hello();
        void Submit(string uuid, string url, string filename, string name, string sizeNeededInBytes, string kbs, string version, string architecture, string language, bool recache);
        List<string> ListAllUpdates();
        Dictionary<string, string> DownloadInfo(string uuid);
        DownloadStatus Download(string uuid, string location, string filename, long fileSize, string checksum, ref string destination);
    }
}
