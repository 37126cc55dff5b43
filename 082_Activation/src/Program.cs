[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("082_Activation.Tests")]

namespace Activation
{
    internal static class Program
    {
        [System.STAThread()]
        private static void Main()
        {
            StartupController.Run();
        }
    }
}
