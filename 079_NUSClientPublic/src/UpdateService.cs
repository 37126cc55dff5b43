using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Channels;
using System.Security.Cryptography;
using System.Text;

namespace NUSClientPublic
{
    public class UpdateService : IUpdateService
    {
        /// <summary>
        /// Remoting proxy for the server object. It is set once in the constructor and used by
        /// every forwarding method and by DownloadInternal.
        /// </summary>
        private readonly NUSPublic.UpdateService _o;

        public UpdateService(IPAddress ip, int port)
        {
            // Activator.GetObject only builds a transparent proxy for the URL; it does not contact
            // the server, so a wrong address or a server that is down shows up on the first real
            // remote call.
            _o = (NUSPublic.UpdateService)Activator.GetObject(typeof(NUSPublic.UpdateService), GetConnectionString(ip, port));

            if (_o == null)
            {
                throw new ArgumentNullException("Could not get object of type " + typeof(NUSPublic.UpdateService));
            }

            try
            {
                // The proxy's channel sink properties are changed so long remote calls, such as
                // large block reads, are not cut off early. Any failure here is only logged, and
                // construction still succeeds with the channel's existing timeout.
                var props = ChannelServices.GetChannelSinkProperties(_o);
                Logger.Instance.Log("Current Timeout:" + props["timeout"]);
                props["timeout"] = 300000; // 5 minutes in milliseconds
                Logger.Instance.Log("Set Timeout:" + props["timeout"]);
            }
            catch (Exception ex) {
                Logger.Instance.Log("Set Timeout failed:" + ex.StackTrace);
            
            }
        }


        /// <summary>
        /// A simple round trip to the server. It is the cheapest way to find out whether the proxy
        /// can actually reach it.
        /// </summary>
        public void Hello()
        {
            if (_o == null)
            {
                throw new ArgumentNullException("Could not get object of type " + typeof(NUSPublic.UpdateService));
            }

            _o.Hello();
        }

        public void Submit(string uuid, string url, string filename, string name, string sizeNeededInBytes, string kbs,
                           string version, string architecture, string language, bool recache)
        {
            if (_o == null)
            {
                throw new ArgumentNullException("Could not get object of type " + typeof(NUSPublic.UpdateService));
            }

            // All arguments, including the size and rate values, are passed on as strings without
            // any parsing or checking on this side.
            _o.Submit(uuid, url, filename, name, sizeNeededInBytes, kbs, version, architecture, language, recache);
        }

        public List<string> ListAllUpdates()
        {
            if (_o == null)
            {
                throw new ArgumentNullException("Could not get object of type " + typeof(NUSPublic.UpdateService));
            }

            return _o.ListAllUpdates();
        }

        public Dictionary<string, string> DownloadInfo(string uuid)
        {
            if (_o == null)
            {
                throw new ArgumentNullException("Could not get object of type " + typeof(NUSPublic.UpdateService));
            }

            return _o.DownloadInfo(uuid);
        }

        /// <summary>
        /// destination comes in as an existing directory. Once the path checks pass, it is
        /// rewritten to the full file path, so the caller learns where the file went. It stays the
        /// plain directory if the folder is missing or if the name escapes it.
        /// </summary>
        public DownloadStatus Download(string uuid, string location, string filename, long fileSize, string checksum,
                                       ref string destination)
        {
            // note the destination here is a directory and not a file name so we need to append the file name to download it properly

            if (!Directory.Exists(destination))
            {
                Logger.Instance.Log("DownloadFileInBlocks destination doesn't exist:" + destination);
                return DownloadStatus.DestinationNotAvailable;
            }
            
            // A plain backslash join: destination C:\dl and filename a.bin give C:\dl\a.bin.
            var targetPath = destination + "\\" + filename;
            // Rejects names that leave the folder after normalisation. For example, ..\x.bin under
            // C:\dl resolves to C:\x.bin, which does not start with C:\dl\, so the call fails
            // before any file is created or deleted.
            if (!IsInsideFolder(destination, targetPath))
            {
                Logger.Instance.Log("DownloadFileInBlocks file name resolves outside destination:" + filename);
                return DownloadStatus.Failed;
            }

             destination = targetPath;
           
            // 262144 bytes (256 KiB) is the most that is requested from the server in one remote
            // call.
            var downloadStatus = DownloadFileInBlocks(uuid, location, destination, 262144, fileSize);

            Logger.Instance.Log("DownloadFileInBlocks Status:" + downloadStatus + " File location [" + location +"] destination ["+destination + "]");

            // A status other than Complete is passed back unchanged. By this point
            // DownloadFileInBlocks has already tried to remove the partial file.
            if (downloadStatus != DownloadStatus.Complete)
            {
                return downloadStatus;
            }

            // Checked before hashing because both hash helpers swallow open errors instead of
            // throwing.
            if (!File.Exists(destination))
            {
                Logger.Instance.Log("File download failed. Cannot do checksum. File location:[" + location + "] destination [" + destination + "]");
                return DownloadStatus.Failed;
            }
            var downloadedFileChecksum = GetSHA1HashFromFile(destination);

            // Ordinal, case-sensitive comparison against the lowercase hex string from the hash
            // helpers, so an expected checksum in uppercase hex never matches.
            if (string.CompareOrdinal(checksum, downloadedFileChecksum) != 0)
            {
                Logger.Instance.Log("DownloadFileInBlocks SHA1 Checksum does not match:(downloadedFileChecksum,checksum)" +
                               downloadedFileChecksum + "," + checksum);

                // 2013-02-05 old updates use MD5 so check the md5 checksum
                Logger.Instance.Log("Compare MD5 checksum.");

                // Only reached when SHA1 differs. If the MD5 hex matches, control falls through to
                // the success path below.
                var downloadedFileMD5 = GetMD5HashFromFile(destination);
                if (string.CompareOrdinal(checksum, downloadedFileMD5) != 0)
                {
                    // failed both SHA1 and MD5 checksum
                    Logger.Instance.Log("DownloadFileInBlocks MD5 Checksum does not match:(downloadedFileChecksum,checksum)" +
                               downloadedFileMD5 + "," + checksum);

                    // failed checksum, and file cannot be used, delete it.
                    try
                    {
                        Logger.Instance.Log("Failed both MD5 and SHA1 Checksum so deleting file." + destination);
                        // Removing the file that failed verification means a corrupt copy is not
                        // left at the returned destination path.
                        File.Delete(destination);
                    }
                    catch (Exception ex)
                    {
                        // failed to delete, not critical, but still log it.
                        Logger.Instance.Log("Failed to delete file. Exception. " + ex);
                    }

                    return DownloadStatus.FailedCheckSum;
                }
                else
                {
                    // did match MD5 checksum so log it and exit without error
                    Logger.Instance.Log("DownloadFileInBlocks MD5 Checksum match:(downloadedFileChecksum,checksum)" +
                                       downloadedFileMD5 + "," + checksum);
                
                }
                


            }
            
            Logger.Instance.Log("Download completed successfully. ");
            return DownloadStatus.Complete;
        }

        /// <summary>
        /// Both paths are normalised with GetFullPath, and the folder gets exactly one trailing
        /// separator, so C:\dl does not accept a sibling such as C:\dl2\x. The prefix test ignores
        /// case. Any exception from a malformed path returns false, which Download treats as
        /// outside the folder.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            try
            {
                var baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var full = Path.GetFullPath(path);
                return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private string GetConnectionString(IPAddress ip, int port)
        {
            return "tcp://" + ip + ":" + port.ToString(CultureInfo.InvariantCulture) + "/UpdateService";
        }
        /// <summary>
        /// Fetches fileSize bytes as consecutive ranges from the remote Download call and writes
        /// them in order to a newly created file. It returns Complete only when the loop reaches
        /// fileSize; otherwise the first failing block decides the status.
        /// </summary>
        private DownloadStatus DownloadFileInBlocks(string uuid, string location, string destination, int blockSize,
                                                    long fileSize)
        {
            // delete the file if it exists
            if (File.Exists(destination))
            {
                try
                {
                    // Any file already at the path is removed first. If it cannot be deleted, the
                    // method stops before making any remote call.
                    File.Delete(destination);
                }
                catch (Exception)
                {
                    return DownloadStatus.CannotDeleteExistingFile;
                }
            }

            // get a fresh file info handle as we may need to delete the file if things go wrong
            FileInfo file;
            try
            {
                file = new FileInfo(destination);
            }
            catch (Exception ex)
            {
                Logger.Instance.Log(string.Format("Could not initialize 'FileInfo' for file '{0}'. {1}", destination, ex.ToString()));
                return DownloadStatus.Failed;
            }

            var status = DownloadStatus.Complete;
            using (var fileStream = new FileStream(file.FullName, FileMode.Create))
            {
                long offset = 0;
                // With fileSize 600000, blocks are requested at offsets 0, 262144 and 524288 with
                // sizes 262144, 262144 and 75712. With fileSize 0 the loop never runs, leaving an
                // empty file and status Complete.
                while (offset < fileSize)
                {
                    // determine the actual block size: might be less than the blockSize at the end
                    var size = (int)Math.Min(blockSize, fileSize - offset);

                    // download the block
                    byte[] buffer;
                    try
                    {
                        // Each call asks for exactly size bytes at offset. The four server
                        // exceptions below map to their own statuses, and any other error maps to
                        // Failed, which is also logged with the sizes. Every one of them ends the
                        // loop at that block.
                        buffer = DownloadInternal(uuid, location, offset, size);
                    }
                    catch (NUSPublic.CachingRelocationException)
                    {
                        status = DownloadStatus.CachingRelocationInProgress;
                        break;
                    }
                    catch (NUSPublic.NeededFileIsUpdatingException)
                    {
                        status = DownloadStatus.NeededFileIsUpdating;
                        break;
                    }
                                        catch (NUSPublic.InvalidLocationException)
                    {
                        status = DownloadStatus.InvalidCacheLocation;
                        break;
                    }
                    catch (NUSPublic.CachingLocationNotPresentException)
                    {
                        status = DownloadStatus.ProbeCacheLocationNotPresent;
                        break;
                    }
                    catch (Exception ex)
                    {
                        status = DownloadStatus.Failed;
                        Logger.Instance.Log(string.Format("NUSClientPublic:UpdateService.DownloadFileInBlocks ({0}/{1}/{2}): {3}",
                                                     fileSize, offset, size, ex.ToString()));
                        break;
                    }
                    
                    // write the block to the file
                    fileStream.Write(buffer, 0, buffer.Length);
                    // The offset moves on by the requested size, so the next request starts right
                    // after this range.
                    offset += size;
                }

                // Flushed only on success; any other status goes to the cleanup branch so no
                // truncated file is kept.
                if (status == DownloadStatus.Complete)
                {
                    fileStream.Flush();
                }
                else
                {
                    // clean up truncated downloads
                    try
                    {
                        // The stream is closed before deleting because the still-open handle would
                        // make File.Delete fail. A delete failure is only logged, and the error
                        // status is still returned.
                        fileStream.Close();
                        File.Delete(destination);
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Log(string.Format("Could not delete downloaded temp file '{0}'. {1}", destination, ex.ToString()));
                    }
                }
            }

            return status;
        }

        /// <summary>
        /// The single remote range read used for each block. It throws the same null-proxy
        /// exception as the public methods.
        /// </summary>
        private byte[] DownloadInternal(string uuid, string location, long offset, int size)
        {
            if (_o == null)
            {
                throw new ArgumentNullException("Could not get object of type " + typeof (NUSPublic.UpdateService));
            }

            return _o.Download(uuid, location, offset, size);
        }

        /// <summary>
        /// Hashes the whole file and writes each byte as two lowercase hex digits, giving 32
        /// characters for MD5. Any open or read error is logged and an empty string is returned
        /// instead of throwing.
        /// </summary>
        private string GetMD5HashFromFile(string filename)
        {
            try
            {
                var file = new FileStream(filename, FileMode.Open);
                var md5 = new MD5CryptoServiceProvider();
                var retVal = md5.ComputeHash(file);
                file.Close();

                var sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Logger.Instance.Log("GetMD5HashFromFile => Error: " + ex.Message);
            }

            return "";
        }

        /// <summary>
        /// Same scheme as the MD5 helper, but SHA1 yields 20 bytes, so the result is 40 lowercase
        /// hex characters. Errors are logged and an empty string is returned.
        /// </summary>
        private string GetSHA1HashFromFile(string filename)
        {
            try
            {
                var file = new FileStream(filename, FileMode.Open);
                var sha1 = new SHA1CryptoServiceProvider();
                var retVal = sha1.ComputeHash(file);
                file.Close();

                var sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Logger.Instance.Log("GetSHA1HashFromFile => Error: " + ex.Message);
            }

            return "";
        }

    }

}
