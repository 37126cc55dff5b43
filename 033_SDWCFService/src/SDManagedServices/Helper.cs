/*
 * Holds a shared static string, the fallback key for protocol adaptors.
 */
namespace SDManagedServices
{
    public class Helper
    {
        public static string UniqueInstanceName = "_";
    }
}
