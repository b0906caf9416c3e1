/*
 * Starts and stops the generator through registers. TestSignalEmitter.Create picks it when the
 * axis has no AddToInputRegister. SendRequest puts the frequency, amplitude and wait time in
 * seconds into the buffer slots named by writeIndices. It then writes the whole buffer to the
 * parameter list before writing the command code.
 */
using System;
using Melbenex.TriaLink;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Bode
{
	using Melbenex.Bode;

	/// <summary>
	/// Provides a mechanism to trigger the output axis's test request generator.
	/// </summary>
	sealed partial class TestSignalRegisterEmitter : TestSignalEmitter
    {
		readonly BodeAxis axis;
		readonly ITamRegister<TestSignalCommand> command;
		readonly ITamRegisterList parameters;
		readonly TamValue32[] writeBuffer;
        readonly Int32[] writeIndices;

		protected override void SendRequest(TestSignalParameters testData, CurrentControllerTestSignalCommand command)
		{
			// prepare load array
			writeBuffer[writeIndices[0]] = (float)testData.Frequency;
			writeBuffer[writeIndices[1]] = (float)testData.Amplitude;
			writeBuffer[writeIndices[2]] = (float)testData.WaitTime.TotalSeconds;

			// set parameters
			parameters.Write(writeBuffer);

			// start generator
			var commandCode = command != CurrentControllerTestSignalCommand.SignalActive ? TestSignalCommand.Stop
				: (axis.AddToInput
				? TestSignalCommand.StartCurrentSine
				: TestSignalCommand.StartVoltageSine);
			// Any command other than SignalActive writes Stop; otherwise AddToInput picks the
			// current sine or the voltage sine.
			this.command.Write(commandCode);
		}
	}
}
