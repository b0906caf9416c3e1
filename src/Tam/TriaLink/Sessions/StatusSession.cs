/*
 * Tracks one outgoing status request and, once a status packet comes back, stores it and passes it
 * to the claiming status handler.
 */
namespace Melbenex.TriaLink.Sessions {

  using System;
  using System.Diagnostics;
  using Melbenex.TriaLink.Groups;
  using Melbenex.TriaLink.Packets;
  using static SessionManager;

  /// <summary>
  /// Represents a session of sending a status packet 
  /// and if applicable waiting and handling a status packet as response.
  /// </summary>
  [DebuggerDisplay("{Destination}, Client: {Claimant}, Context: {ClientData}")]
  internal sealed partial class StatusSession : SessionManager.Session, IStatusSession {
    private StatusPacket _response;

    internal StatusSession(
      SessionManager sessionManager,
      IAddressee destination,
      IStatusResponseHandler claimant,
      Object clientData)
      : base(sessionManager, destination, claimant, clientData) { }

    public IStatusResponseHandler StatusResponseHandler => Claimant as IStatusResponseHandler;
    public IStatusResponse StatusResponse => _response;

    /// <summary>
    /// Stores the packet before the base ReportResponse runs; a second report trips the assertion
    /// in debug builds only.
    /// </summary>
    internal void ReportResponse(StatusPacket responsePacket) {
      Debug.Assert(_response == null);
      _response = responsePacket;
      ReportResponse();
    }

    /// <summary>
    /// Calls the handler without a type or null check, relying on the constructor accepting only a
    /// status handler as claimant. A reply must already be stored.
    /// </summary>
    protected override void HandleResponse() => 
      StatusResponseHandler.OnStatusResponse(_response);
  }
}
