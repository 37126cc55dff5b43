namespace SnapDrive.Pelnetia.Core.Storage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management.Automation.Runspaces;
    using DataONTAP.C.Types.Cifs;
    using SnapDrive.Pelnetia.Common.Infrastructure;
    using SnapDrive.Pelnetia.Common.Logging;
    using SnapDrive.Pelnetia.Interfaces;
    using SnapDrive.Resources;

    /// <summary>
    /// The share ACL operations of SDCIFSServerManagement, in the pattern of the share operations:
    /// a connection from the pool, one toolkit cmdlet per share (entry), failures as SDError 102.
    /// </summary>
    public partial class CIFSServerManagementServiceProvider
    {
        /// <summary>Reads the ACL of each share named in the request.</summary>
        public GetSdCifsShareACLResponse GetCifsShareAcl(GetSdCifsShareACLRequest request)
        {
            GetSdCifsShareACLResponse response = new GetSdCifsShareACLResponse(new SDMessage()) { ShareAclInfo = new List<CifsShareAclInfo>() };
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (request == null || string.IsNullOrEmpty(request.StorageSystem) || request.Shares == null || request.Shares.Count == 0)
                {
                    throw new PelnetiaException(SDResources.CIFSSERV_INVALIDINP_231, SDResources.CIFSSERV_PLEASEVERI_232);
                }
                using (PelnetiaObjectHandle<StorageConnection> handle = GetConnection(request.StorageSystem))
                {
                    foreach (string share in request.Shares)
                    {
                        response.ShareAclInfo.Add(new CifsShareAclInfo { ShareName = share, UserAclInfo = ReadAcl(handle.Instance, share).ToList() });
                    }
                }
            }
            catch (Exception ex)
            {
                response.Result = ex as PelnetiaException ?? PelnetiaException.ProcessPstException(ex, SDResources.CIFSSERV_FAILEDTOGE_220);
                response.Result.SDError = 102;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        /// <summary>
        /// Gives each user or group of the request its access rights on the share: an entry the
        /// share has is changed, a new one is added. Each share gets its own result.
        /// </summary>
        public SetSdCifsShareACLResponse SetCifsShareAcl(SetSdCifsShareACLRequest request)
        {
            SetSdCifsShareACLResponse response = new SetSdCifsShareACLResponse(new SDMessage()) { ShareAclInfo = new List<SetSdCifsShareACLResult>() };
            try
            {
                PelnetiaLogger.LogBeginFunction();
                if (request == null || string.IsNullOrEmpty(request.StorageSystem) || request.ShareAclInfo == null || request.ShareAclInfo.Count == 0)
                {
                    throw new PelnetiaException(SDResources.CIFSSERV_INVALIDINP_231, SDResources.CIFSSERV_PLEASEVERI_232);
                }
                using (PelnetiaObjectHandle<StorageConnection> handle = GetConnection(request.StorageSystem))
                {
                    StorageConnection connection = handle.Instance;
                    foreach (CifsShareAclInfo shareAcl in request.ShareAclInfo)
                    {
                        SetSdCifsShareACLResult result = new SetSdCifsShareACLResult { ShareAcl = shareAcl, SDError = 0 };
                        try
                        {
                            List<AclInfo> current = ReadAcl(connection, shareAcl.ShareName).ToList();
                            foreach (AclInfo acl in shareAcl.UserAclInfo ?? new List<AclInfo>())
                            {
                                string userOrGroup = acl.UserName ?? acl.UnixGroupName;
                                bool exists = current.Any(c => string.Equals(c.UserName ?? c.UnixGroupName, userOrGroup, StringComparison.OrdinalIgnoreCase));
                                Command command = new Command(exists ? "Set-NcCifsShareAcl" : "Add-NcCifsShareAcl");
                                command.Parameters.Add("Controller", connection.StorageSystem);
                                command.Parameters.Add("Share", shareAcl.ShareName);
                                command.Parameters.Add("UserOrGroup", userOrGroup);
                                command.Parameters.Add("Permission", acl.AccessRights);
                                if (acl.UserName == null)
                                {
                                    command.Parameters.Add("UserGroupType", "unix_group");
                                }
                                connection.PSInvoker.RunCommand(command, request.StorageSystem);
                            }
                        }
                        catch (Exception ex)
                        {
                            PelnetiaException error = PelnetiaException.ProcessPstException(ex, SDResources.CIFSSERV_FAILEDTOPR_236);
                            PelnetiaLogger.LogError(error);
                            result.SDError = 102;
                            result.Message = error.Message;
                            response.Result.SDError = 102;
                        }
                        response.ShareAclInfo.Add(result);
                    }
                }
            }
            catch (Exception ex)
            {
                response.Result = ex as PelnetiaException ?? PelnetiaException.ProcessPstException(ex, SDResources.CIFSSERV_FAILEDTOPR_236);
                response.Result.SDError = 102;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
            return response;
        }

        private static PelnetiaObjectHandle<StorageConnection> GetConnection(string storageSystem)
        {
            SDStorageSystemId storageSystemId = StorageSystemManager.GetStorageSystemId(storageSystem);
            if (null == storageSystemId || !storageSystemId.IsValid)
            {
                throw new PelnetiaException(string.Format(SDResources.CIFSSERV_ERRORTHECR_227, storageSystem));
            }
            return PoolFactory.StorageConnectionPool.GetResource(storageSystemId)
                ?? throw new PelnetiaException(string.Format(SDResources.CIFSSERV_FAILEDTOGE_219, storageSystem));
        }

        private static IEnumerable<AclInfo> ReadAcl(StorageConnection connection, string share)
        {
            Command command = new Command("Get-NcCifsShareAcl");
            command.Parameters.Add("Controller", connection.StorageSystem);
            command.Parameters.Add("Share", share);
            return connection.PSInvoker.RunCommand<CifsShareAcl>(command, connection.StorageSystemId.Identity).Select(acl => new AclInfo
            {
                AccessRights = acl.Permission,
                UserName = acl.UserGroupType == "unix_group" ? null : acl.UserOrGroup,
                UnixGroupName = acl.UserGroupType == "unix_group" ? acl.UserOrGroup : null,
            });
        }
    }
}
