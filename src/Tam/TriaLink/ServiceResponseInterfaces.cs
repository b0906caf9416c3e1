namespace Melbenex.TriaLink {

	/// <summary>
	/// A request writing individual registers: the register offsets and the values to write.
	/// </summary>
	public interface IWriteRegisterRequest : IRegisterValueCommand, IRegisterCommand, IRegisterRequest { }

	/// <summary>
	/// A request writing a range of registers: the range and the values to write.
	/// </summary>
	public interface IWriteRegisterRangeRequest : IRegisterRangeValuesCommand, IRegisterRangeCommand, IRegisterRangeRequest { }

	/// <summary>
	/// The response to a register read or write: the register offsets and their values.
	/// </summary>
	public interface IRegisterResponse : IRegisterValueCommand, IRegisterCommand, IServiceResponse { }

	/// <summary>
	/// The response to a register range read or write: the range and its values.
	/// </summary>
	public interface IRegisterRangeResponse : IRegisterRangeValuesCommand, IRegisterRangeCommand, IServiceResponse { }

	/// <summary>
	/// The response to a subscribe request: the subscription and the registers the subscriber writes.
	/// </summary>
	public interface ISubscribeResponse : ISubscribeCommand, ISubscriptionCommand, IServiceResponse { }

	/// <summary>
	/// The response to a reset subscriptions request: what was reset.
	/// </summary>
	public interface IResetSubscriptionsResponse : IResetSubscriptionsCommand, IServiceResponse { }

	/// <summary>
	/// The response to an enable subscription request: the enabling state and when it was accepted.
	/// </summary>
	public interface IEnableSubscriptionResponse : IEnableSubscriptionCommand, ISubscriptionCommand, ITimedResponse { }

	/// <summary>
	/// The response to a drive control request: the commands carried out and when they were accepted.
	/// </summary>
	public interface IDriveControlResponse : IDriveControlCommand, ITimedResponse { }

	/// <summary>
	/// The response to an axis control request: the axes reached, the commands and when they were accepted.
	/// </summary>
	public interface IAxisControlResponse : IAxisControlCommand, IAxisCommand, ITimedResponse { }

	/// <summary>
	/// The response to a Tama control request: the Tama virtual machine commands carried out.
	/// </summary>
	public interface ITamaControlResponse : ITamaControlCommand, IServiceResponse { }

	/// <summary>
	/// The response to a move request: the axes reached, the path planner command and when it was accepted.
	/// </summary>
	public interface IMoveResponse : IMoveCommand, IAxisCommand, ITimedResponse { }

	/// <summary>
	/// The response to a test signal request: the test signal settings carried out.
	/// </summary>
	public interface ITestSignalResponse : ITestSignalCommand, IAxisCommand, IServiceResponse { }

	/// <summary>
	/// The response to a URI write request: the indexes written; an index of 0 marks a rejected write.
	/// </summary>
	public interface IUriWriteResponse : IUriWriteCommand, IServiceResponse, ITriaLinkResponse { }
}
