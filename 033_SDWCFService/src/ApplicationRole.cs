using System;
using System.Security.Principal;
using System.ServiceModel;
using SDManagedInterfaces;

namespace SDWCFService
{
    /// <summary>
    /// The authorization check every service operation makes first (called, held by no file). A call
    /// that comes in over a channel must carry an authenticated Windows identity in the host's Administrators
    /// group, unless the service's DisableAccessCheck parameter is 1. A call from inside the host process (no
    /// operation context) is the service's own.
    /// </summary>
    public static class ApplicationRole
    {
        public static void CheckUserValidity()
        {
            if (OperationContext.Current == null)
                return;
            if (Convert.ToInt32(SnapDriveRegistryManager.objReadParametersValue(RegistryConstants.REG_VALUE_DISABLE_ACCESS_CHECK, 0)) == 1)
                return;
            ServiceSecurityContext context = ServiceSecurityContext.Current;
            if (context == null || context.IsAnonymous || context.WindowsIdentity == null || context.WindowsIdentity.IsAnonymous)
            {
                LogUtility.WriteLog("ApplicationRole.CheckUserValidity: anonymous caller refused");
                throw new UnauthorizedAccessException("Access is denied: the caller is not authenticated.");
            }
            if (!new WindowsPrincipal(context.WindowsIdentity).IsInRole(WindowsBuiltInRole.Administrator))
            {
                LogUtility.WriteLog("ApplicationRole.CheckUserValidity: " + context.WindowsIdentity.Name + " refused");
                throw new UnauthorizedAccessException("Access is denied: " + context.WindowsIdentity.Name + " is not an administrator of this host.");
            }
        }

        /// <summary>The caller's name: the channel's identity, or for an in-process call the host's user.</summary>
        public static string GetCurrentUserName()
        {
            ServiceSecurityContext context = ServiceSecurityContext.Current;
            if (OperationContext.Current != null && context != null && !context.IsAnonymous)
                return context.PrimaryIdentity.Name;
            return WindowsIdentity.GetCurrent().Name;
        }
    }
}
