// Accessor of the program's hidden string table. The table's data is not in the tree, so every id
// answers null; no decoder is written.
namespace Activation
{
    internal static class StringTable
    {
        internal static string GetString(int id)
        {
            return null;
        }
    }
}
