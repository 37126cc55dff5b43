// Strongly typed access to the images of CustomSensors; the logo is a blank placeholder
// (VELVIVEL_logo_white_reflection.png, embedded), the original artwork is not in the tree.
namespace CustomSensors.My.Resources
{
    using System.Drawing;

    internal static class Resources
    {
        internal static Bitmap VELVIVEL_logo_white_reflection
        {
            get { return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("CustomSensors.VELVIVEL_logo_white_reflection.png")); }
        }
    }
}
