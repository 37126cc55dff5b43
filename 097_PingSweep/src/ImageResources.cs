using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PingSweep
{
    [HideModuleName()]
    [DebuggerNonUserCode()]
    [StandardModule()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal sealed class ImageResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        internal static ResourceManager GetResourceManager()
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                ResourceManager temp = new ResourceManager("VELVIVEL.My.Resources.Resources", typeof(ImageResources).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }

        internal static CultureInfo GetResourceCulture()
        {
            return resourceCulture;
        }

        internal static void SetResourceCulture(CultureInfo value)
        {
            resourceCulture = value;
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap GetPrimaryBitmap()
        {
            object obj = RuntimeHelpers.GetObjectValue(GetResourceManager().GetObject("globe", resourceCulture));
            return ((Bitmap)(obj));
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap GetSecondaryBitmap()
        {
            object obj = RuntimeHelpers.GetObjectValue(GetResourceManager().GetObject("TaldaRix_Logo__1_", resourceCulture));
            return ((Bitmap)(obj));
        }
    }
}
