/*
 * Joins the resource string for idStr, the resource string IDS_ERR_SZ and hrmessage, in that
 * order, with no separator added between them.
 */
namespace SnapDriveSnapIn
{
    using SDManagedResources;

    internal class MessageConstructor
    {
        public static string ConstructErrorString(string idStr, string hrmessage)
        {
            string str = SDManagedResources.SDResourceAccessor.GetString(idStr);
            string str2 = SDManagedResources.SDResourceAccessor.GetString(MessageConstants.IDS_ERR_SZ);
            str = str + str2;
            return (str + hrmessage);
        }
    }
}
