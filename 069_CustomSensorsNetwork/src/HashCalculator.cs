/*
 * Computes a 32-bit FNV-1a hash of a string's UTF-16 code units; a null string returns the
 * unchanged offset basis.
 */
namespace CustomSensors.Network
{
    internal sealed class HashCalculator
    {
        internal static uint Fnv1aHash(string s)
        {
            uint num = 2166136261;
            if (s != null)
            {
                for (int i = 0; i < s.Length; i = i + 1)
                {
                    num = ((uint)s[i] ^ num) * 16777619u;
                }
            }
            return num;
        }
    }
}
