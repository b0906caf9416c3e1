/*
 * Extends the simple acquisition so that each stage is opened as a prolonging acquisition on the
 * clock's port. The time limit is read from the port share manager of the first variable and
 * passed along with the acquisition itself.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Topology;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {
  /// <summary>
  /// Implements an <see cref="IProlongingTamAcquisition"/> by delegating the function to <see cref="Melbenex.TriaLink.Sessions.ISession"/>.
  /// </summary>
  internal sealed partial class ProlongingTamAcquisition : SimpleTamAcquisition, IProlongingTamAcquisition {
    /// <summary>
    /// Overrides the base stage factory. The acquisition passes itself as the last argument to
    /// OpenProlongingAcquisition.
    /// </summary>
    internal override AcquisitionStage CreateAcquisitionStage(TimeSpan duration, Clock clock) {
      return new AcquisitionStage(clock.Port.OpenProlongingAcquisition(duration, clock.Backplane, TimeLimit, this));
    }

    [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "It is a bug to not have time limit set.")]
    public TimeSpan TimeLimit {
      get {
        try {
          // Only the first variable's manager is asked. If it is not a
          // ProlongingTamModulePortShareManager, the failed cast becomes a NotSupportedException;
          // on an empty list the indexer throws before the cast.
          return ((ProlongingTamModulePortShareManager)this[0].GetManager()).TimeLimit;
        } catch (InvalidCastException) {
          throw new NotSupportedException(Strings.OperationNotSupportedByTamModulePortManager);
        }
      }
    }

  }
}
