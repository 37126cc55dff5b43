/*
 * Classifies path strings by pattern: one check recognises volume GUID paths, the other a bare
 * drive root such as C:\. Each returns false on null or empty input and logs rather than rethrows
 * any exception.
 */
using System;
using System.Text.RegularExpressions;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Pelnetia.Common.Infrastructure.Utils
{
    public static class SANMountUtils
    {
        public static bool IsItAVolumeName(string path)
        {
            PelnetiaLogger.LogBeginFunction();

            bool retVal = false;

            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    return retVal;
                }

                // The input is upper-cased first; the pattern needs \\?\VOLUME, optional braces
                // and hex groups of 8-4-4-4-12 digits, and has no end anchor, so text after the
                // GUID, such as a trailing backslash, still matches.
                retVal = Regex.IsMatch(path.ToUpper(), @"^\\\\(\?)\\VOLUME(\{){0,1}[0-9A-F]{8}\-[0-9a-fA-F]{4}\-[0-9A-F]{4}\-[0-9A-F]{4}\-[0-9A-F]{12}(\}){0,1}");
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("IsItAVolumeName: exception caught for path '{0}'", path), ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return retVal;
        }

        public static bool IsItADriveLetter(string path)
        {
            PelnetiaLogger.LogBeginFunction();

            bool retVal = false;

            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    return retVal;
                }

                // Only three-character strings are tested, so "C:\" is true while "C:" or "C:\dir"
                // are false.
                if (path.Length == 3)
                {
                    retVal = Regex.IsMatch(path, @"^[A-Za-z]:\\");
                }

                PelnetiaLogger.LogTrace(string.Format("IsItADriveLetter '{0}'? {1}", path, retVal));
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("GetSANLocationFromPath: exception caught for path '{0}'", path), ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return retVal;
        }
    }
}
