#region using...
using System.Windows;
#endregion

namespace EvvaVik {

  public partial class App : Application {
  }
}
