// Accessor of the part's hidden string table. The table's data is not in the tree, so every id
// answers null; no decoder is written.
namespace App.Startup
{
    internal static class StringDecoder
    {
        internal static string GetString(int id)
        {
            return null;
        }
    }
}
