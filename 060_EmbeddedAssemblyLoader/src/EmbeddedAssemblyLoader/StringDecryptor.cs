// Accessor of the part's hidden string table. The table's data is not in the tree, so every id
// answers null; no decoder is written.
namespace EmbeddedAssemblyLoader
{
    internal static class StringDecryptor
    {
        internal static string DecryptString(int id)
        {
            return null;
        }
    }
}
