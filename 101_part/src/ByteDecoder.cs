// The decoder of the part's hidden string table (StringResolver). Neither the table nor its
// decoder is in the tree, and none is written: StringResolver returns null before it would
// call this.
internal static class ByteDecoder
{
    public static byte[] et(byte[] key, byte[] data)
    {
        throw new System.NotSupportedException("the string table's decoder is not in the tree");
    }
}
