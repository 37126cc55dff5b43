/*
 * Provides Release extension methods that empty a dictionary or list and return null, so callers
 * can write x = x.Release(). Each overload nulls only its own copy of the parameter, so the
 * caller's variable keeps its reference unless the result is assigned back. Exceptions are logged
 * through PelnetiaLogger and swallowed, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Core
{
    public static class CoreExtension
    {
        /// <summary>
        /// Clears all entries, so anyone else holding this dictionary also sees it empty. Returns
        /// null on success, or the original reference if Clear throws.
        /// </summary>
        public static ConcurrentDictionary<T1, T2> Release<T1, T2>(this ConcurrentDictionary<T1, T2> objectToRelease)
        {
            try
            {
                if (null != objectToRelease)
                {
                    objectToRelease.Clear();
                    objectToRelease = null;
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(exception);
            }
            return objectToRelease;
        }

        /// <summary>
        /// Same flow as the concurrent overload: null in gives null out with nothing logged, and a
        /// failed Clear returns the unchanged reference.
        /// </summary>
        public static Dictionary<T1, T2> Release<T1, T2>(this Dictionary<T1, T2> objectToRelease)
        {
            try
            {
                if (null != objectToRelease)
                {
                    objectToRelease.Clear();
                    objectToRelease = null;
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(exception);
            }
            return objectToRelease;
        }

        /// <summary>
        /// IEnumerable has no Clear, so the sequence is left untouched and a non-null input simply
        /// comes back as null.
        /// </summary>
        public static IEnumerable<T> Release<T>(this IEnumerable<T> objectToRelease)
        {
            try
            {
                if (null != objectToRelease)
                {
                    objectToRelease = null;
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(exception);
            }
            return objectToRelease;
        }

        /// <summary>
        /// Empties the list in place before dropping the reference, so other holders of the list
        /// see it empty.
        /// </summary>
        public static List<T> Release<T>(this List<T> objectToRelease)
        {
            try
            {
                if (null != objectToRelease)
                {
                    objectToRelease.Clear();
                    objectToRelease = null;
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(exception);
            }
            return objectToRelease;
        }

        /// <summary>
        /// Applies to any reference type. The object itself is not disposed or changed, and the
        /// method returns null.
        /// </summary>
        public static T Release<T>(this T objectToRelease) where T : class
        {
            try
            {
                if (null != objectToRelease)
                {
                    objectToRelease = null;
                }
            }
            catch (Exception exception)
            {
                PelnetiaLogger.LogError(exception);
            }
            return objectToRelease;
        }
    }
}
