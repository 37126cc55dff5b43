/*
 * Builds discovery responses for file system paths, and finds local drives that are missing from a
 * set of storage object graphs. GenerateResponse takes a resource-to-graph map and the requested
 * paths and makes one SDFileSystem entry per path, marking any path that has no storage footprint.
 * GenerateErrorResponse turns an exception into a failed response of the same type.
 * GetUnmanagedDisks asks WMI for the local machine's logical disks and wraps each drive not
 * already known as a host file system in its own single-footprint graph. All three methods log
 * their begin and end, with the end logged in a finally block.
 */
namespace SnapDrive.Pelnetia.Core
{
    // Include namespaces
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    using Microsoft.Win32;
    using SnapDrive.Pelnetia.Common.Configuration;
    using SnapDrive.Pelnetia.Common.Infrastructure;
    using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Resources;
    using SnapDrive.Pelnetia.Interfaces;


    public static class DiscoveryHelper
    {

        /// <summary>
        /// Generates response
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="paths"></param>
        /// <returns></returns>
        public static SDDiscoveryFileSystemListInfoResponse GenerateResponse(Dictionary<SDStorageResource, SDStorageObjectGraph> graph, string[] paths)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
              
                
                // The response starts as a success. One path without a footprint switches it to
                // SD_ERROR, and the other paths still get their own entries.
                SDDiscoveryFileSystemListInfoResponse response = new SDDiscoveryFileSystemListInfoResponse();
                response.Message = new SDMessage();
                response.Message.SDError = SDError.SD_NO_ERROR;
                List<SDFileSystem> filesystems = new List<SDFileSystem>();

                // One entry is made per input path, in input order, so FileSystems has exactly
                // paths.Length elements and duplicate paths give duplicate entries. A null paths
                // array throws when the foreach starts.
                foreach (string path in paths)
                {
                    
                    PelnetiaLogger.LogError(string.Format("Path: {0} ", path), null);
                    SDFileSystem fileSystem = new SDFileSystem();
                    // The list holds a reference to the entry, so the fields set after this point
                    // still appear in the final array.
                    filesystems.Add(fileSystem);
                    fileSystem.Name = path;
                    fileSystem.Message = new SDMessage();
                    fileSystem.Message.SDError = SDError.SD_NO_ERROR;
                    // A new ResourceGraphInfo is built over the same graph for every path. Only
                    // the first directory it returns for this path is used.
                    ResourceGraphInfo resourceGraphInfo = new ResourceGraphInfo(graph);
                    // Three cases count as having no footprint: a null sequence, an empty one, or
                    // one whose first element is null.
                    IEnumerable < SDStorageSystemDirectory > storageSystemDirectories= resourceGraphInfo.GetStorageSystemDirectories(path);
                    
                    //Mark an error if there is no storage footprint
                    if (storageSystemDirectories==null  || storageSystemDirectories.Count()<=0 || storageSystemDirectories.ElementAt(0) == null)
                    {
                        PelnetiaLogger.LogError("Storage footprint does not exist", null);
                        fileSystem.Message.SDError = SDError.SD_ERROR;
                        response.Message.SDError = SDError.SD_ERROR;
                    }
                    else
                    {
                        PelnetiaLogger.LogTrace("Exists in GaldaLor storage", null);
                       // The first directory's LogicalPath becomes the identifier, and any further
                       // directories for the same path are ignored.
                       fileSystem.FileSystemIdentifier = storageSystemDirectories.ElementAt(0).LogicalPath;
                       
                       // The share is looked up again from the path string, not taken from graph.
                       // When it is found, its ResourceName is rebuilt from its server and share
                       // name.
                       SDCIFSShare smbShare = CifsShareUtils.GetCifsShare(path);
                      
                        if(smbShare!=null)
                        smbShare.ResourceName = CifsShareUtils.GetCifsSharePath(smbShare.CifsServer, smbShare.ShareName);
                        else
                        {
                             PelnetiaLogger.LogError("CIFS share returned from CIFS share utils is null", null);
                        }
                      
                        // parents always holds exactly one element, whatever GetCifsShare returned
                        // for this path.
                        List<SDStorageResource> storageResources = new List<SDStorageResource>();
                         storageResources.Add(smbShare);
                        fileSystem.parents = storageResources.ToArray();
                    }
                   
                }
                // The array is built after the loop, so it holds every per-path entry and error
                // flag set above.
                response.FileSystems = filesystems.ToArray();
                return response;

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Generates error response
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static SDDiscoveryFileSystemListInfoResponse GenerateErrorResponse(Exception ex)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();
                SDDiscoveryFileSystemListInfoResponse response = new SDDiscoveryFileSystemListInfoResponse();
                // An PelnetiaException already carries its own code and text, so it is used as the
                // message directly; any other exception becomes a generic SD_ERROR.
                PelnetiaException pelnetiaException = ex as PelnetiaException;
                if (pelnetiaException != null)
                {
                    response.Message = pelnetiaException;
                }
                else
                {
                    response.Message = new SDMessage();
                    response.Message.SDError = SDError.SD_ERROR;
                    // For example, for an InvalidOperationException the text is the
                    // DISCOVER_FAILEDTODE_371 resource, then a newline, then the description
                    // GetErrorDescription returns when its second argument is false.
                    response.Message.Message = string.Format("{0}{1}{2}", SDResources.DISCOVER_FAILEDTODE_371, Environment.NewLine, PelnetiaException.GetErrorDescription(ex, false));
                }

                // Appended in both branches, so the text passed in an PelnetiaException is also
                // extended with the check-logs hint.
                response.Message.Message += Environment.NewLine + SDResources.CHECK_LOGS;
                PelnetiaLogger.LogError(response.Message.Message, null);

                return response;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Get unmanaged disks
        /// </summary>
        /// <param name="storageObjects"></param>
        /// <returns></returns>
        public static IEnumerable<SDStorageObjectGraph> GetUnmanagedDisks(IEnumerable<SDStorageObjectGraph> storageObjects)
        {
            PelnetiaLogger.LogBeginFunction();

            // The list is created outside the try so it can be returned after the finally block.
            // It stays empty when every drive is already known.
            List<SDStorageObjectGraph> storageObjectGraphUmanagedDisks = new List<SDStorageObjectGraph>();

            try
            {
                string scopeCimV2 = WmiHelper.ScopeCimV2(Environment.MachineName);
                PelnetiaLogger.LogTrace(string.Format("GetUnmanagedDisks: scopeCimV2 = '{0}'", scopeCimV2), null);

                string query = null;

                query = string.Format("SELECT Caption FROM Win32_LogicalDisk");

                PelnetiaLogger.LogTrace(string.Format("GetUnmanagedDisks: query = '{0}'", query), null);

                ManagementObjectSearcher searcher = WmiHelper.GetSearcher(scopeCimV2, query);

                // The error message quotes the scope and the query, so the log shows which WMI
                // search could not be set up.
                if (searcher == null)
                {
                    string errorMessage = SDResources.HYPERVVM_ERRORINGET_197 + scopeCimV2 + "', '" + query + "')";
                    PelnetiaLogger.LogError(string.Format(errorMessage), null);
                    
                    throw new PelnetiaException(errorMessage);
                }

                ManagementObjectCollection manageObjectCollection = searcher.Get();
             
              

                PelnetiaLogger.LogTrace(string.Format("GetUnmanagedDisks: manageObjectCollection.Count = '{0}'", manageObjectCollection.Count), null);

                int count = 0;
                List<string> driveList = new List<string>();


                foreach (ManagementObject obj in manageObjectCollection)
                {
                    // Only two-character captions are kept, and each gets a trailing backslash: a
                    // caption of C: becomes C:\. Captions of any other length are skipped but
                    // still logged and counted.
                    string letter = Convert.ToString(obj["Caption"]);

                    if (letter != null && letter.Length == 2)
                    {
                        driveList.Add(string.Format("{0}\\", letter));
                    }

                    PelnetiaLogger.LogTrace(string.Format("GetUnmanagedDisks: mpList#{0} Caption = '{1}'", count, letter), null);

                    count++;
                }

                // Find snapdrive disks
                IEnumerable<string> snapdriveDisks = storageObjects
                                                   .Where(storageObj => storageObj.HostResource.ResourceType == ResourceType.HOST_FILE_SYSTEM)
                                                   .Select(storageObj => storageObj.HostResource.ResourceName);

                // snapdriveDisks is a deferred query, so it is evaluated again against
                // storageObjects for each drive. The match ignores case, so C:\ and c:\ count as
                // the same drive. A null storageObjects makes Where throw, and the catch below
                // wraps that exception.
                foreach (string drive in driveList)
                {
                    if (!snapdriveDisks.Contains(drive, StringComparer.InvariantCultureIgnoreCase))
                    {
                        // Create storage layout
                        SDFilesystem hostResource = new SDFilesystem();
                        // Every unmatched drive is described as a non-GaldaLor file system with
                        // HasNTFS set to true.
                        hostResource.ResourceName = drive;
                        hostResource.GaldaLorDisk = false;
                        hostResource.HasNTFS = true;

                        // The footprint's second argument is null, and the graph gets only this
                        // one edge.
                        var footPrint = new SDStorageFootprint(hostResource, null);
                        SDStorageObjectGraph storageObjectGraphLocalDisk = new SDStorageObjectGraph(hostResource);
                        storageObjectGraphLocalDisk.AddEdge(footPrint);

                        storageObjectGraphUmanagedDisks.Add(storageObjectGraphLocalDisk);
                    }
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("GetUnmanagedDisks: exception caught"), ex);
                // The inner PelnetiaException thrown for a null searcher is wrapped a second time here.
                throw new PelnetiaException(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return storageObjectGraphUmanagedDisks;
        }
    }

   
}
