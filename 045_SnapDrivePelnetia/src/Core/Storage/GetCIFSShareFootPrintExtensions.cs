/*
 * Turns CIFS share records from a storage cmdlet into SDCIFSShare objects and fills a
 * storage-footprint response from them. GenerateGetCIFStorageFootPrintResult converts the cmdlet
 * output first. If the request names no shares, it returns every share. Otherwise it looks up each
 * requested name case-insensitively through GetShare and adds one result per name, with an error
 * code for names that are not found. GetCIFSShares builds the same objects by parsing an XML
 * result held in a PSObject, and GetSdCifsShare converts a single share. Each converted share gets
 * a ResourceName built from its CIFS server and share name.
 */
using DataONTAP.C.Types.Cifs;
using SnapDrive.Pelnetia.Common.Infrastructure.Utils;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Xml;
using System.Linq;

namespace SnapDrive.Pelnetia.Core.Storage
{
    public static class GetCIFSShareFootPrintExtensions
    {
        /// <summary>
        /// Only the request itself and StorageSystemId are checked, so a request with a null or
        /// empty CIFSShares list still passes and later means "all shares".
        /// </summary>
        public static bool IsValid(this GetCIFSShareStorageFootPrintRequest request)
        {
            if(request == null || string.IsNullOrEmpty(request.StorageSystemId))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expects request, response.Result and response.StorageFootPrintResults to be non-null,
        /// since all three are dereferenced without checks. Outcomes are reported through SDError
        /// codes rather than exceptions: 0 for success, -1 when named shares are requested but none
        /// exist, and 104 when only some names are missing.
        /// </summary>
        public static void GenerateGetCIFStorageFootPrintResult(this GetCIFSShareStorageFootPrintResponse response, IEnumerable<CifsShare> output,
        GetCIFSShareStorageFootPrintRequest request) 
        {
            try 
            {
                PelnetiaLogger.LogBeginFunction();

                List<SDCIFSShare> listShares = GetCIFSSharesFromCmdlet(output);
                // In the all-shares mode SDError is set to 0 before checking whether any shares
                // exist, so an empty system is a success with a message, unlike the named-share
                // case below.
                if (request.CIFSShares == null || request.CIFSShares.Count <= 0)
                { 
                    PelnetiaLogger.LogTrace("The request is to get all the CIFS share info");
                    response.Result.SDError = 0;

                    if(listShares == null || listShares.Count <= 0)
                    {
                        PelnetiaLogger.LogTrace("No CIFS shares exist");
                        response.Result.Message = SDResources.GETCIFSS_NOCIFSSHAR_251; 
                        return;
                    }

                    foreach(SDCIFSShare  cifsShare in listShares)
                    {
                        GetCIFSShareStorageFootPrintResult sfpResult = new GetCIFSShareStorageFootPrintResult(cifsShare);
                        sfpResult.SDError = 0; 
                        response.StorageFootPrintResults.Add(sfpResult);
                    }
                    return;
                }
                
                // Named shares were requested but the system has none: the whole response fails
                // with -1 and no per-share results are added at all.
                if(listShares == null || listShares.Count <= 0)
                {
                    PelnetiaLogger.LogTrace("The specified CIFS Shares do not exist");
                    response.Result.SDError = -1; 
                    response.Result.Message = SDResources.GETCIFSS_ERRORTHESP_252;
                    PelnetiaLogger.LogError(response.Result.Message);
                    return;
                }

                // Each requested name yields exactly one result, in request order, so a name
                // listed twice produces two results.
                foreach(string share in request.CIFSShares)
                {
                    PelnetiaLogger.LogTrace(string.Format("The specified share: {0}", share));
                    var sfpResult = new GetCIFSShareStorageFootPrintResult();
                    SDCIFSShare foundShare = GetShare(listShares, share);
                    if(foundShare == null)
                    {
                        // The placeholder share carries the requested name and StorageSystemId as
                        // its VServer so the caller can tell which entry failed. The
                        // response-level code becomes 104 and is never reset by later matches, so
                        // one missing name marks the whole response as a partial error.
                        sfpResult.CIFSShare = new SDCIFSShare();
                        sfpResult.CIFSShare.ShareName = share;
                        sfpResult.CIFSShare.VServer = request.StorageSystemId; 
                        response.Result.SDError = 104;
                        response.Result.Message = SDResources.GETCIFSS_ERRORSOMEO_253;
                        sfpResult.SDError = 104;
                        sfpResult.Message = string.Format(SDResources.GETCIFSS_ERRORSHARE_254, share);
                        PelnetiaLogger.LogError(sfpResult.Message);
                    }
                    else 
                    {
                        sfpResult.SDError = 0; 
                        sfpResult.CIFSShare = new SDCIFSShare(foundShare);
                    }
                    response.StorageFootPrintResults.Add(sfpResult);
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Single throws when no share matches and also when two or more entries match ignoring
        /// case. The catch turns both cases into null, so duplicate names are reported as not
        /// found, not as ambiguous.
        /// </summary>
        private static SDCIFSShare GetShare(List<SDCIFSShare> listShares, string share)
        {
            SDCIFSShare foundShare = null;
            try
            {
                // The third argument to string.Compare makes the match case-insensitive, so a
                // requested "data" matches a share named "DATA".
                foundShare = listShares.Single(cifsShare => 0 == string.Compare(cifsShare.ShareName, share, true));
            }
            catch(Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("Error: Share: {0} does not exist", share), ex);
            }
            return foundShare;
        }

        /// <summary>
        /// Only the first PSObject is read. Its "results" property must hold an XmlElement
        /// containing exactly one attributes-list element, and each child of that list becomes one
        /// share. Null or empty input returns null, not an empty list.
        /// </summary>
        private static List<SDCIFSShare> GetCIFSShares(IEnumerable<PSObject> result)
        {
            if(result == null || result.Count() <= 0)
            {
                PelnetiaLogger.LogError("Error: No CIFS share information available in the cmdlet execution result.");
                return null;
            }

            List<SDCIFSShare> listShares = new List<SDCIFSShare>();

            PSObject entry = result.ElementAt(0);
            XmlElement xmlCmdOut = entry.Properties["results"].Value as XmlElement;
            if(!string.IsNullOrEmpty(xmlCmdOut.OuterXml))
            {
                PelnetiaLogger.LogTrace("Xml Output for cifs-share-get-iter : "+xmlCmdOut.OuterXml);
            }

            var xmlListShareNodes = xmlCmdOut.GetElementsByTagName("attributes-list");

            // Zero lists or more than one list are both treated as malformed output, and the whole
            // XML is put into the exception message.
            if(xmlListShareNodes == null || xmlListShareNodes.Count != 1)
            {
                var ex = new PelnetiaException(String.Format(SDResources.GETCIFSS_ERRORINVAL_255, xmlCmdOut.OuterXml));
                PelnetiaLogger.LogError(ex.ToString());
                throw ex;
            }

            XmlNode xmlListShareNode = xmlListShareNodes[0];
            foreach(XmlNode xmlShareNode in xmlListShareNode.ChildNodes)
            {
                SDCIFSShare cifsShare = new SDCIFSShare();
                // Child elements are matched by name ignoring case. Unrecognised elements are
                // skipped, and a missing element leaves that property at its default.
                foreach(XmlNode dataNode in xmlShareNode.ChildNodes)
                {
                    if(string.Compare(dataNode.Name, "share-name", true) == 0)
                    {
                        cifsShare.ShareName = dataNode.InnerText;
                    }
                    if(string.Compare(dataNode.Name, "volume", true) == 0)
                    {
                        cifsShare.Volume = dataNode.InnerText;
                    }
                    if(string.Compare(dataNode.Name, "path", true) == 0)
                    {
                        cifsShare.Path = dataNode.InnerText;
                    }
                    if(string.Compare(dataNode.Name, "cifs-server", true) == 0)
                    {
                        cifsShare.CifsServer = dataNode.InnerText;
                    }
                }
                // This runs after every child element has been read, so ResourceName uses the
                // final server and share name whatever order the elements came in.
                cifsShare.ResourceName = CifsShareUtils.GetCifsSharePath(cifsShare.CifsServer, cifsShare.ShareName);
                listShares.Add(cifsShare);
            }
            return listShares;
        }

        /// <summary>
        /// Returns null, not an empty list, for null or empty input, which is why
        /// GenerateGetCIFStorageFootPrintResult tests for both null and a zero count.
        /// </summary>
        private static List<SDCIFSShare> GetCIFSSharesFromCmdlet(IEnumerable<CifsShare> result)
        {
            if(result == null || result.Count() <= 0)
            {
                PelnetiaLogger.LogError("Error: No CIFS share information available in the cmdlet execution result.");
                return null;
            }

            List<SDCIFSShare> listShares = new List<SDCIFSShare>();

            foreach(CifsShare share in result)
            {
                SDCIFSShare cifsShare = new SDCIFSShare();
                cifsShare.CifsServer = share.CifsServer as string;
                cifsShare.Path = share.Path as string;
                cifsShare.Volume = share.Volume as string;
                cifsShare.ShareName = share.ShareName as string;
                cifsShare.Comment = share.Comment as string;
                cifsShare.VServer = share.Vserver as string;
                cifsShare.Acl = share.Acl;
                // It is nullable type
                if( share.AttributeCacheTtl != null)
                {
                    // When the source value is null the assignment is skipped, so the target keeps
                    // whatever value SDCIFSShare starts with.
                    cifsShare.AttributeCacheTtl = share.AttributeCacheTtl as long?;
                }
                // it is nullable type 
                if( share.DirUmask != null)
                {
                    cifsShare.DirUmask = share.DirUmask as int?;
                }
                // it is nullable type
                if( share.FileUmask != null)
                {
                    cifsShare.FileUmask = share.FileUmask as int?;
                }
                cifsShare.ShareProperties = share.ShareProperties;
                cifsShare.SymlinkProperties = share.SymlinkProperties;
                // ResourceName is computed last so it sees the CifsServer and ShareName set just
                // above.
                cifsShare.ResourceName = CifsShareUtils.GetCifsSharePath(cifsShare.CifsServer, cifsShare.ShareName);
                listShares.Add(cifsShare);
            }
            PelnetiaLogger.LogTrace(string.Format("listShares.Count = {0}", listShares.Count())); 
            return listShares;
        }

        /// <summary>
        /// Applies the same field mapping as the loop in GetCIFSSharesFromCmdlet, but to one share.
        /// Any change to how fields are copied must be made in both places, or the two paths will
        /// produce different SDCIFSShare objects.
        /// </summary>
        public static SDCIFSShare GetSdCifsShare(this CifsShare cifsShareObj)
        {
            SDCIFSShare cifsShare = new SDCIFSShare();
            cifsShare.CifsServer = cifsShareObj.CifsServer as string;
            cifsShare.Path = cifsShareObj.Path as string;
            cifsShare.Volume = cifsShareObj.Volume as string;
            cifsShare.ShareName = cifsShareObj.ShareName as string;
            cifsShare.Comment = cifsShareObj.Comment as string;
            cifsShare.VServer = cifsShareObj.Vserver as string;
            cifsShare.Acl = cifsShareObj.Acl;
            // It is nullable type
            if( cifsShareObj.AttributeCacheTtl != null)
            {
                cifsShare.AttributeCacheTtl = cifsShareObj.AttributeCacheTtl as long?;
            }
            // it is nullable type 
            if( cifsShareObj.DirUmask != null)
            {
                cifsShare.DirUmask = cifsShareObj.DirUmask as int?;
            }
            // it is nullable type
            if(cifsShareObj.FileUmask != null)
            {
                cifsShare.FileUmask = cifsShareObj.FileUmask as int?;
            }
            cifsShare.ShareProperties = cifsShareObj.ShareProperties;
            cifsShare.SymlinkProperties = cifsShareObj.SymlinkProperties;
            cifsShare.ResourceName = CifsShareUtils.GetCifsSharePath(cifsShare.CifsServer, cifsShare.ShareName);
            return cifsShare;
        }
    }
}
