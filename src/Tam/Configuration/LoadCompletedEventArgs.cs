using System.ComponentModel;

namespace Melbenex.Configuration {
  /// <summary>
  /// TAM cnfiguration loader "CompletedEvent" event args type class.
  /// </summary>
  public sealed partial class LoadCompletedEventArgs : RunWorkerCompletedEventArgs {

    /// <summary>
    /// Gets the result of the asynchronous operation.
    /// </summary>
    public LoadResult Result {
      get {
        // The result travels in UserState, not in the base Result.
        return (LoadResult)UserState;
      }
    }
  }
}
