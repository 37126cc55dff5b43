namespace CustomSensors.Network
{
    /// <summary>
    /// The members of the part's hidden string table that are not in the tree. The table's data is
    /// not here either, so no id is decoded: DecryptString answers null.
    /// </summary>
    internal static partial class ResourceStrings
    {
        [System.Flags]
        private enum CallerFlags
        {
            Trusted = 1,
            Reflected = 2,
            Unknown = 4,
        }

        private static string DecryptString(int id, bool cacheResult)
        {
            return null;
        }
    }
}
