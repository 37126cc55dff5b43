using System;

namespace App.TypePairs
{
    // Message formatting for the guard exceptions; a missing format (absent string table) yields
    // null, so the exception keeps its default message.
    internal static class Formatter
    {
        public static string Format(string format, IFormatProvider provider, object arg)
        {
            return format == null ? null : string.Format(provider, format, arg);
        }
    }
}
