using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace CustomSensors.Network
{
    [HideModuleName]
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [StandardModule]
    internal sealed class ResourceText
    {
        private static System.Resources.ResourceManager resourceManager;

        private static CultureInfo culture;

        internal static System.Resources.ResourceManager ResourceManager()
        {
            if (ResourceText.resourceManager == null)
            {
                ResourceText.resourceManager = new System.Resources.ResourceManager(ResourceStrings.GetString(418206945), typeof(ResourceText).Assembly);
            }
            return ResourceText.resourceManager;
        }

        internal static CultureInfo Culture()
        {
            return ResourceText.culture;
        }

        internal static void SetCulture(CultureInfo value)
        {
            ResourceText.culture = value;
        }
    }
}
