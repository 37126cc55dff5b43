using System.ComponentModel;

namespace VELVIVEL
{
    /// <summary>The program's My.Forms collection; LogScanner has no forms.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class MyForms
    {
    }
}
