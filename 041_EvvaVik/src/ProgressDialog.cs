#region using...
using System;
using System.ComponentModel;  // BackgroundWorker...
using System.Windows;
using System.Windows.Controls;
#endregion

namespace EvvaVik {

  /// <summary>
  /// Options for ProgressDialog.Execute: whether the line under the bar shows the texts sent with
  /// ProgressDialog.Report.
  /// </summary>
  internal class ProgressDialogSettings {
    public static readonly ProgressDialogSettings WithoutSubLabel = new ProgressDialogSettings(false);
    public static readonly ProgressDialogSettings WithSubLabel = new ProgressDialogSettings(true);

    public ProgressDialogSettings(bool showSubLabel) {
      this.ShowSubLabel = showSubLabel;
    }

    public bool ShowSubLabel { get; private set; }
  }

  /// <summary>
  /// Modal window of the given height and width that runs an operation on a BackgroundWorker and
  /// closes itself when the operation ends; Execute returns how it ended.
  /// </summary>
  internal class ProgressDialog : Window {

    private readonly BackgroundWorker _worker;
    private ProgressDialogResult _result;

    private ProgressDialog(Window owner, int height, int width, string label, ProgressDialogSettings settings) {
      this.Owner = owner;
      this.Height = height;
      this.Width = width;
      this.Title = label;
      this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      this.ResizeMode = ResizeMode.NoResize;
      this.WindowStyle = WindowStyle.ToolWindow;

      var subLabel = new Label { Visibility = settings.ShowSubLabel ? Visibility.Visible : Visibility.Collapsed };
      var panel = new StackPanel { Margin = new Thickness(8) };
      panel.Children.Add(new ProgressBar { IsIndeterminate = true, Height = 16 });
      panel.Children.Add(subLabel);
      this.Content = panel;

      _worker = new BackgroundWorker { WorkerReportsProgress = true };
      _worker.ProgressChanged += (s, e) => subLabel.Content = e.UserState;
      _worker.RunWorkerCompleted += (s, e) => {
        _result = new ProgressDialogResult(e);
        this.Close();
      };
    }

    public static ProgressDialogResult Execute(Window owner, int height, int width, string label, Action<BackgroundWorker> operation, ProgressDialogSettings settings) {
      return Execute(owner, height, width, label, (bw, e) => operation(bw), settings);
    }

    public static ProgressDialogResult Execute(Window owner, int height, int width, string label, Action<BackgroundWorker, DoWorkEventArgs> operation) {
      return Execute(owner, height, width, label, operation, ProgressDialogSettings.WithoutSubLabel);
    }

    public static ProgressDialogResult Execute(Window owner, int height, int width, string label, Action<BackgroundWorker, DoWorkEventArgs> operation, ProgressDialogSettings settings) {
      var dialog = new ProgressDialog(owner, height, width, label, settings);
      dialog._worker.DoWork += (s, e) => operation((BackgroundWorker) s, e);
      dialog.Loaded += (s, e) => dialog._worker.RunWorkerAsync();
      dialog.ShowDialog();
      return dialog._result;
    }

    /// <summary>
    /// Shows the formatted text under the bar; callable from the worker thread.
    /// </summary>
    public static void Report(BackgroundWorker worker, string format, params object[] args) {
      worker.ReportProgress(0, string.Format(format, args));
    }
  }

}
