/*
 * Resolves a provisioning template name to an XML file and reads from it the first settings entry
 * of a requested type. GetTemplateSettings calls GetTemplatePath. An empty template name or a
 * missing file therefore surfaces as a PelnetiaException from that call, while a template with no
 * matching settings yields null instead.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Core.Storage;
using SnapDrive.Resources;
using System.Reflection;
using System.IO;
using System.Linq;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Provisioning helper class
    /// </summary>
    public class ProvisioningHelper
    {
        /// <summary>
        /// Returns the first settings of the given type from the template
        /// </summary>
        public static T GetTemplateSettings<T>(string template) where T : class
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                // Exceptions thrown by GetTemplatePath are not caught here; the finally block only
                // logs the function end before they propagate.
                string path = GetTemplatePath(template);
                ProvisioningTemplate templateSettings = Serializer.DeSerialize<ProvisioningTemplate>(path);
                if (templateSettings == null || templateSettings.Settings == null || templateSettings.Settings.Count <= 0)
                {
                    PelnetiaLogger.LogError("Provisioning template settings is null/empty");
                    return null;
                }

                // The as-cast turns entries of other types into null and the Where drops them. For
                // example, Settings holding an entry of another type followed by a
                // VolumeProvisioningSettings entry gives, for T = VolumeProvisioningSettings, a
                // one-item sequence holding the second entry.
                IEnumerable<T> result = templateSettings.Settings.Select(settings => settings as T).Where(settings => settings != null);

                if (result == null || result.Count() <= 0 || result.ElementAt(0) == null)
                {
                    PelnetiaLogger.LogError("Provisioning template settings is null/empty");
                    return null;
                }

                return result.ElementAt(0);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

        }

        /// <summary>
        /// Returns the template path
        /// </summary>
        public static string GetTemplatePath(string template)
        {
            try
            {
                PelnetiaLogger.LogBeginFunction();

                if (string.IsNullOrEmpty(template))
                {
                    PelnetiaException pelnetiaEx = new PelnetiaException(
                        string.Format(SDResources.PROVISIO_TEMPLATENA_384));
                    PelnetiaLogger.LogError(pelnetiaEx);
                    throw pelnetiaEx;
                }

                // A name that already points to an existing file, absolute or relative to the
                // current directory, is returned unchanged.
                if (File.Exists(template))/*fully qualified path*/
                {
                    PelnetiaLogger.LogTrace(string.Format("Template: {0}", template));
                    return template;
                }
                else
                {
                    // Otherwise the file is looked up in a templates folder beside the executing
                    // assembly, e.g. "vol.xml" becomes <assembly folder>\templates\vol.xml.
                    // CodeBase is a file URI, so its directory keeps a "file:\" prefix that
                    // Replace strips to leave a local path.
                    string file = Path.Combine(
                        Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase),
                        "templates",
                        template).Replace(@"file:\", string.Empty);
                    if (!File.Exists(file))
                    {
                        PelnetiaException pelnetiaEx = new PelnetiaException(
                            string.Format(SDResources.PROVISIO_ERRORTEMPL_385, file));
                        PelnetiaLogger.LogError(pelnetiaEx);
                        throw pelnetiaEx;
                    }

                    PelnetiaLogger.LogTrace(string.Format("Template path: {0}", file));

                    return file;
                }
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }
    }
}
