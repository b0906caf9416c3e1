/*
 * Starts and stops the axis test signal generator through one drive command.
 * TestSignalEmitter.Create picks it when the axis has an AddToInputRegister. SendRequest converts
 * the wait time to a frame count, zeroes the SignalOffset register if it exists, and then passes
 * the frequency and amplitude to ControlTestSignalGenerator.
 */
using System;
using System.Linq;
using Melbenex.TriaLink;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Bode
{
	using Melbenex.Bode;

	partial class TestSignalEmitter
	{
		/// <summary>
		/// Provides a mechanism to trigger the output axis's test request generator.
		/// </summary>
		sealed class TestSignalCommandEmitter : TestSignalEmitter
		{
			readonly BodeAxis axis;
			readonly ITamRegister<float> signalOffsetRegister;

			internal TestSignalCommandEmitter(BodeAxis axis)
			{
				this.axis = axis;
				var axisNode = axis.AddToInputRegister.Parent;
				try {
					// If the lookup fails or the register has another type, this stays null, and
					// SendRequest skips the offset write.
					signalOffsetRegister = axisNode["SignalOffset"] as ITamRegister<float>;
				} catch (TamException) { }
			}

			protected override void SendRequest(TestSignalParameters testData, CurrentControllerTestSignalCommand command)
			{
				var waitTime = (uint)(testData.WaitTime.TotalSeconds / axis.FrameCountPeriod);
				// Counts that do not fit UInt16 are capped, so 100000 frames become 65535.
				var waitCount = (UInt16)Math.Min(waitTime, UInt16.MaxValue);

				// Set the offset if available.
				if (signalOffsetRegister != null)
					signalOffsetRegister.Write(0);

				// set parameters
				axis.Axis.ControlTestSignalGenerator(
					command,
					(float)testData.Frequency,
					(float)testData.Amplitude,
					1,
					waitCount);
			}
		}
	}
}
