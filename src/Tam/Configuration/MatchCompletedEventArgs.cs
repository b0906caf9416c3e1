using System.ComponentModel;

namespace Melbenex.Configuration {
  /// <summary>
  /// TAM cnfiguration loader "CompletedEvent" event args type class.
  /// </summary>
  public sealed partial class MatchCompletedEventArgs : RunWorkerCompletedEventArgs {

    /// <summary>
    /// Gets the result of the asynchronous operation.
    /// </summary>
    public MatchResult Result {
      get {
        // The match result travels in UserState.
        return (MatchResult)UserState;
      }
    }

    /// <summary>
    /// Gets the exception that was thrown while applying the application
    /// or <c>null</c> if the application was done without errors.
    /// </summary>
    public new ConfigurationException Error {
      get {
        // Any non-null error must be a ConfigurationException or the cast throws.
        return (ConfigurationException)base.Error;
      }
    }
  }
}
