/*
 * Tracks one outgoing service request to a destination and, once a reply arrives, keeps the reply
 * packet and routes it to the client that claimed the session. The single stored ServicePacket is
 * exposed through many typed response views, one per request kind. Matching handler views cast the
 * claimant to that kind's handler interface. ReportResponse stores the packet before passing
 * control to the base session, and HandleResponse dispatches on the packet's response command to
 * the claimant's matching callback. A rule selector derived from the reply summarizes selected
 * command bits for drive, axis and move replies.
 */
namespace Melbenex.TriaLink.Sessions {

  using System;
  using System.Diagnostics;
  using Melbenex.TriaLink.Groups;
  using Melbenex.TriaLink.Packets;

  using static SessionManager;
  using ServicePacket = Melbenex.TriaLink.Packets.ServicePacket;

  /// <summary>
  /// Represents a session of sending a service packet 
  /// and if applicable waiting and handling a service packet as response.
  /// </summary>
  [DebuggerDisplay("{Destination}, Client: {Claimant}, Context: {ClientData}")]
  internal sealed partial class ServiceSession : SessionManager.Session,
    IUriReadSession, IServiceSession, IUriWriteSession, IRegisterSession, 
    IRegisterRangeSession, IFirmwareStatusSession, IStartupControlSession,
    IFirmwareRangeSession, ISubscribeSession, IPublishSession,
    IEnableSubscriptionSession, IResetSubscriptionsSession, IIdentificationSession,
    IDriveControlSession, ITimedSession, IAxisControlSession, ITamaControlSession,
    IMoveSession, ITestSignalSession, IAddressControlSession, IControlStatisticsSession {

    /// <summary>
    /// Holds the reply packet and stays null until ReportResponse runs, so every response property
    /// below returns null before then.
    /// </summary>
    ServicePacket _response;
    /// <summary>
    /// The explicit implementations let the URI read and write views share the name Response while
    /// both returning the same packet.
    /// </summary>
    IUriReadResponse IUriReadSession.Response => _response;
    IUriWriteResponse IUriWriteSession.Response => _response;

    /// <summary>
    /// The claimant is typed only as the general service handler; the handler interface for a
    /// specific request kind is found per reply by casting.
    /// </summary>
    internal ServiceSession(SessionManager sessionManager, IAddressee destination, IServiceResponseHandler claimant, Object clientData)
      : base(sessionManager, destination, claimant, clientData) { }

    /// <summary>
    /// Stores the packet first so that whatever the base ReportResponse triggers already sees it
    /// through the response properties.
    /// </summary>
    internal void ReportResponse(Melbenex.TriaLink.Packets.ServicePacket responsePacket) {
      // One reply is expected per session; a second report is caught in debug builds only, while
      // release builds overwrite the earlier packet.
      Debug.Assert(_response == null);
      _response = responsePacket;
      ReportResponse();
    }

    /// <summary>
    /// Each handler property uses an as-cast, so it yields null rather than throwing when the
    /// claimant does not implement that handler interface.
    /// </summary>
    public IServiceResponseHandler ServiceResponseHandler => Claimant as IServiceResponseHandler;
    /// <summary>
    /// Each response property returns the same stored packet seen through a different interface;
    /// choosing a view does not check that the reply's command matches it.
    /// </summary>
    public IServiceResponse ServiceResponse => _response;

    public IRegisterResponseHandler RegisterResponseHandler => Claimant as IRegisterResponseHandler;
    public IRegisterResponse RegisterResponse => _response;

    public IRegisterRangeResponseHandler RegisterRangeResponseHandler => Claimant as IRegisterRangeResponseHandler;
    public IRegisterRangeResponse RegisterRangeResponse => _response;

    public IFirmwareStatusResponseHandler FirmwareStatusResponseHandler => Claimant as IFirmwareStatusResponseHandler;
    public IFirmwareStatusResponse FirmwareStatusResponse => _response;

    public IFirmwareRangeResponseHandler FirmwareRangeResponseHandler => Claimant as IFirmwareRangeResponseHandler;
    public IFirmwareRangeResponse FirmwareRangeResponse => _response;

    public IStartupControlResponseHandler StartupControlResponseHandler => Claimant as IStartupControlResponseHandler;
    public IStartupControlResponse StartupControlResponse => _response;

    public ISubscribeResponseHandler SubscribeResponseHandler => Claimant as ISubscribeResponseHandler;
    public ISubscribeResponse SubscribeResponse => _response;

    public IPublishResponseHandler PublishResponseHandler => Claimant as IPublishResponseHandler;
    public IPublishResponse PublishResponse => _response;

    public IEnableSubscriptionResponseHandler EnableSubscriptionResponseHandler => Claimant as IEnableSubscriptionResponseHandler;
    public IEnableSubscriptionResponse EnableSubscriptionResponse => _response;

    public IResetSubscriptionsResponseHandler ResetSubscriptionsResponseHandler => Claimant as IResetSubscriptionsResponseHandler;
    public IResetSubscriptionsResponse ResetSubscriptionsResponse => _response;

    public IIdentificationResponseHandler IdentificationResponseHandler => Claimant as IIdentificationResponseHandler;
    public IIdentificationResponse IdentificationResponse => _response;

    public ITimedResponse TimedResponse => _response;

    /// <summary>
    /// Reduces a reply to a value describing which commands it carried. It is null before any
    /// reply, and null for commands other than drive, axis and move. For a drive reply whose flags
    /// include SwitchBridgePower, the result pairs the flags with the bridge power switch state;
    /// without that flag, only the flags are returned. For move replies the path planner command is
    /// masked to its UpdateSetTarget bit, discarding any other bits, so the value is either
    /// UpdateSetTarget or zero.
    /// </summary>
    public Object RuleSelector => 
      (_response is null) ? null :
      _response.ResponseCommand switch {
        ServiceResponseCommand.DriveControl => (DriveControlResponse.DriveControlCommands & DriveControlCommands.SwitchBridgePower) == DriveControlCommands.SwitchBridgePower ?
          (Object)new DriveRuleSelector(DriveControlResponse.DriveControlCommands, DriveControlResponse.BridgePowerSwitch)
          : DriveControlResponse.DriveControlCommands,
        ServiceResponseCommand.AxisControl => AxisControlResponse.AxisControlCommands,
        ServiceResponseCommand.MoveDouble or ServiceResponseCommand.MoveFloat => MoveCommandResponse.PathPlannerCommand & PathPlannerCommand.UpdateSetTarget,
        _ => (Object)null
      };

    public IDriveControlResponseHandler DriveControlResponseHandler => Claimant as IDriveControlResponseHandler;
    public IDriveControlResponse DriveControlResponse => _response;

    public IAxisControlResponseHandler AxisControlResponseHandler => Claimant as IAxisControlResponseHandler;
    public IAxisControlResponse AxisControlResponse => _response;

    public ITamaControlResponseHandler TamaControlResponseHandler => Claimant as ITamaControlResponseHandler;
    public ITamaControlResponse TamaControlResponse => _response;

    public IMoveCommandResponseHandler MoveCommandResponseHandler => Claimant as IMoveCommandResponseHandler;
    public IMoveResponse MoveCommandResponse => _response;

    public ITestSignalResponseHandler TestSignalResponseHandler => Claimant as ITestSignalResponseHandler;
    public ITestSignalResponse TestSignalResponse => _response;

    public IAddressControlResponseHandler AddressControlResponseHandler => Claimant as IAddressControlResponseHandler;
    public IAddressControlResponse AddressControlResponse => _response;

    public IControlStatisticsResponse ControlStatisticsResponse => _response;

    /// <summary>
    /// Dispatches the stored reply to the claimant callback matching its response command. It reads
    /// _response without a null check, so it must run only after a reply has been stored.
    /// </summary>
    protected override void HandleResponse() {
      var response = _response;
      switch (response.ResponseCommand) {
        // Read and write replies of the same kind share one callback, which receives the whole
        // packet.
        case ServiceResponseCommand.ReadRegister:
        case ServiceResponseCommand.WriteRegister:
          // If the claimant lacks the handler interface for this reply kind, the reply is dropped
          // without error; the same holds for every case below.
          if (Claimant is IRegisterResponseHandler registerClaimant)
            registerClaimant.OnRegisterResponse(response);
          break;
        case ServiceResponseCommand.ReadRegisterRange:
        case ServiceResponseCommand.WriteRegisterRange:
          if (Claimant is IRegisterRangeResponseHandler registerRangeClaimant)
            registerRangeClaimant.OnRegisterRangeResponse(response);
          break;
        case ServiceResponseCommand.FirmwareStatus:
          if (Claimant is IFirmwareStatusResponseHandler firmwareStatusClaimant)
            firmwareStatusClaimant.OnFirmwareStatusResponse(response);
          break;
        case ServiceResponseCommand.WriteFirmwareRange:
          if (Claimant is IFirmwareRangeResponseHandler firmwareRangeClaimant)
            firmwareRangeClaimant.OnFirmwareRangeResponse(response);
          break;
        case ServiceResponseCommand.Publish:
          if (Claimant is IPublishResponseHandler publishClaimant)
            publishClaimant.OnPublishResponse(response);
          break;
        case ServiceResponseCommand.Subscribe:
          if (Claimant is ISubscribeResponseHandler subscribeClaimant)
            subscribeClaimant.OnSubscribeResponse(response);
          break;
        case ServiceResponseCommand.EnableSubscription:
          if (Claimant is IEnableSubscriptionResponseHandler enableSubscriptionClaimant)
            enableSubscriptionClaimant.OnEnableSubscriptionResponse(response);
          break;
        case ServiceResponseCommand.ResetSubscriptions:
          if (Claimant is IResetSubscriptionsResponseHandler resetSubscriptionsClaimant)
            resetSubscriptionsClaimant.OnResetSubscriptionsResponse(response);
          break;
        // Drive replies go to the drive handler, whose callback is named OnControlDriveResponse
        // rather than following the property's naming.
        case ServiceResponseCommand.DriveControl:
          if (Claimant is IDriveControlResponseHandler controlDriveClaimant)
            controlDriveClaimant.OnControlDriveResponse(response);
          break;
        case ServiceResponseCommand.AxisControl:
          if (Claimant is IAxisControlResponseHandler controlAxisClaimant)
            controlAxisClaimant.OnControlAxisResponse(response);
          break;
        case ServiceResponseCommand.TamaControl:
          if (Claimant is ITamaControlResponseHandler controlTamaClaimant)
            controlTamaClaimant.OnControlTamaResponse(response);
          break;
        // Double and float move replies are both delivered to the one move callback.
        case ServiceResponseCommand.MoveDouble:
        case ServiceResponseCommand.MoveFloat:
          if (Claimant is IMoveCommandResponseHandler controlMoveClaimant)
            controlMoveClaimant.OnMoveCommandResponse(response);
          break;
        case ServiceResponseCommand.TestSignal:
          if (Claimant is ITestSignalResponseHandler controlTestSignalClaimant)
            controlTestSignalClaimant.OnTestSignalResponse(response);
          break;
        case ServiceResponseCommand.ControlStartup:
          if (Claimant is IStartupControlResponseHandler startupControlClaimant)
            startupControlClaimant.OnStartupControlResponse(response);
          break;
        case ServiceResponseCommand.ReadIdentification:
          if (Claimant is IIdentificationResponseHandler identificationClaimant)
            identificationClaimant.OnIdentificationResponse(response);
          break;
        case ServiceResponseCommand.AddressControl:
          if (Claimant is IAddressControlResponseHandler addressControlClaimant)
            addressControlClaimant.OnAddressControlResponse(response);
          break;
        // Any other response command is not delivered to a callback here.
        default:
          break;
      }
    }
  }
}
