#pragma warning disable CS1591 // Missing XML comments. A lot of them and they go with com comments.

/// <summary>Service requests and responses.</summary>
namespace Melbenex.TriaLink
{
	public interface ITamaControlRequest : ITamaControlCommand, IServiceRequest
	{
		/// <summary>
		/// Builds the matching response, echoing which virtual machines were addressed and the
		/// command applied to each.
		/// </summary>
		ITamaControlResponse CreateResponse(byte sourceAddress, Port sourcePort, TamaControlCommands commands, TamaVMCommand isochronousVMCommand, TamaVMCommand asynchronousVMCommand, ushort codeRangeLength);
	}

	public interface ITestSignalCommand : IAxisCommand
	{
		/// <summary>Gets a value determinig whether to perform a frequency sweep, step response or disabling.</summary>
		CurrentControllerTestSignalCommand TestSignalCommand
		{ get; }

		/// <summary>Gets the maximal frequency of the frequency sweep in Hz.</summary>
		float Frequency
		{ get; }

		/// <summary>Gets the amplitude of the test signal.</summary>
		float Amplitude
		{ get; }

		/// <summary>Gets the number of samples between increasing the frequency by one step in the geometric frequency sweep.</summary>
		ushort FrameSize
		{ get; }

		/// <summary>Gets the number of samples waiting until test signal was disabled after the sweep has terminated.</summary>
		ushort WaitSize
		{ get; }

	}

	public interface ITestSignalRequest : ITestSignalCommand, IAxisCommand, IServiceRequest
	{
		/// <summary>
		/// Builds the matching response by echoing the test-signal parameters, so the requester can
		/// compare them with what it sent.
		/// </summary>
		ITestSignalResponse CreateResponse(byte sourceAddress, Port sourcePort, AxisNumbers axisNumbers, CurrentControllerTestSignalCommand testSignalCommand, float frequency, float amplitude, ushort frameSize, ushort waitSize);
	}
}
#pragma warning restore CS1591
