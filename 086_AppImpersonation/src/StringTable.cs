// Accessor of the part's hidden string table. The table's data is not in the tree, so every id
// answers null; no decoder is written.
namespace App.Impersonation
{
    public static class StringTable
    {
        public static string GetString(int id)
        {
            return null;
        }
    }
}
