/*
 * Validates arguments: null values raise ArgumentNullException, and empty strings or types that
 * TypeRules rejects raise ArgumentException with a message formatted in the invariant culture.
 */
using System;
using System.Globalization;

namespace App.TypePairs
{
    // Exception helpers
    internal static class ArgumentGuard
    {
        /// <summary>
        /// An empty string raises ArgumentException rather than ArgumentNullException, and a string
        /// of only whitespace passes.
        /// </summary>
        public static void RequireNonEmpty(string value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
            if (value.Length == 0)
            {
                throw new ArgumentException(Formatter.Format(StringTable.GetString(-676552294), CultureInfo.InvariantCulture, parameterName), parameterName);
            }
        }

        public static void RequireSupportedType(Type value, string parameterName)
        {
            // The null check runs first, so TypeRules.IsSupported is never called with null.
            RequireNotNull(value, StringTable.GetString(-676570093));
            if (!TypeRules.IsSupported(value))
            {
                throw new ArgumentException(Formatter.Format(StringTable.GetString(-676552321), CultureInfo.InvariantCulture, value), parameterName);
            }
        }

        public static void RequireNotNull(object value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
    }
}
