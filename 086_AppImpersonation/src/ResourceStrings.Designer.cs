namespace App.Impersonation
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [HideModuleName, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal sealed class ResourceStrings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager GetResourceManager()
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                ResourceManager resourceManager1 = new ResourceManager(StringTable.GetString(1900410241), typeof(ResourceStrings).Assembly);
                resourceMan = resourceManager1;
            }
            return resourceMan;
        }
        internal static CultureInfo GetResourceCulture()
        {
            return resourceCulture;
        }
        internal static void SetResourceCulture(CultureInfo a)
        {
            resourceCulture = a;
        }
    }
}
