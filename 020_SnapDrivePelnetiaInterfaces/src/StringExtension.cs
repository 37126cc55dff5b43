/*
 * Null- and range-tolerant string helpers that return false or an empty string instead of
 * throwing.
 */
using System;

namespace SnapDrive.Pelnetia.Interfaces
{
    public static class StringExtension
    {
        public static bool CaseInsensitiveContains(this string source, string compare)
        {
            if (source == null || compare == null)
            {
                return false;
            }

            // An empty compare string matches any non-null source, since IndexOf returns 0 for it.
            return source.IndexOf(compare, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static string SafeSubstring(this string source, int startIndex)
        {
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            // For "abc", start 0 to 2 returns a suffix; -1 or 3 returns an empty string.
            if (startIndex < 0 || startIndex > source.Length - 1)
            {
                return string.Empty;
            }

            return source.Substring(startIndex);
        }
    }
}
