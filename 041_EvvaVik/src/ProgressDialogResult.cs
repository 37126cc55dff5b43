#region using...
using System;
using System.ComponentModel;  // BackgroundWorker...
#endregion

namespace EvvaVik {

  /// <summary>
  /// Holds exactly one outcome of a BackgroundWorker run: Cancelled, Error or Result. The other two
  /// keep their defaults.
  /// </summary>
  internal class ProgressDialogResult {

    // Constructors...
    #region Constructors...
    public ProgressDialogResult(RunWorkerCompletedEventArgs e) {
      // Cancelled and Error are checked before e.Result is read, because reading Result throws
      // when the run was cancelled or failed.
      if (e.Cancelled) {
        this.Cancelled = true;
      } else if (e.Error != null) {
        this.Error = e.Error;
      } else {
        this.Result = e.Result;
      }
    }
    #endregion

    // Properties ...
    #region Properties...
    /// <summary>
    /// Returns the result argument passed to the worker via it's DoWorkEventArgs or null 
    /// if the operation was cancelled or aborted due to an error.
    /// </summary>
    public object Result {
      get;
      private set;
    }

    /// <summary>
    /// Returns true of the operation was cancelled by the user.
    /// </summary>
    public bool Cancelled {
      get;
      private set;
    }

    /// <summary>
    /// Returns the error that may have occurred during the operation. If this is not null, 
    /// the operation did not finish. OperationFailed will also return true.
    /// </summary>
    public Exception Error {
      get;
      private set;
    }

    /// <summary>
    /// Returns true of the operation was stopped prior to completion because of an error.
    /// </summary>
    public bool OperationFailed {
      get {
        return !(this.Error == null);
      }
    } 
    #endregion
  }

}
