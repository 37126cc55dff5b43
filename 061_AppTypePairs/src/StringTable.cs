namespace App.TypePairs
{
    // Accessor for the assembly's hidden string table. Its data is not in the source tree, so
    // GetString answers null for every id; no text, map or decoder is kept here.
    internal static class StringTable
    {
        public static string GetString(int id)
        {
            return null;
        }
    }
}
