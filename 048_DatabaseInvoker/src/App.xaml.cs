using System.Windows;

namespace DatabaseInvoker
{
    /// <summary>
    ///     The program's entry: the generated Main starts the application, which opens MainWindow.
    /// </summary>
    public partial class App
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new MainWindow().Show();
        }
    }
}
