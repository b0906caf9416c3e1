using System.Collections.Generic;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Registers.Tags;

namespace Melbenex.Tam.Bode
{
	using Melbenex.Bode;

	partial class TestSignalRegisterEmitter
	{
		/// <summary>
		/// Binds the emitter to the test signal generator registers of the axis.
		/// </summary>
		/// <param name="axis">Axis whose test signal generator is driven.</param>
		/// <exception cref="BodeException">The axis has no test signal generator registers.</exception>
		internal TestSignalRegisterEmitter(BodeAxis axis)
		{
			this.axis = axis;
			var components = new List<IRegisterComponent>();
			axis.Axis.Register.FindTaggedComponents(AxisCommandTags.TestSignalGenerator, components);
			if (components.Count == 0 || !(components[0] is RegisterComposite generator))
				throw new BodeException("The axis provides no test signal generator.");

			command = generator["Command"] as ITamRegister<TestSignalCommand>;
			// Frequency, amplitude and the wait time in seconds (the generator's ramp time), in the
			// order SendRequest fills them.
			var written = new[] {
				(ITamRegister)generator["Frequency"],
				(ITamRegister)generator["Amplitude"],
				(ITamRegister)generator["RampTime"],
			};
			parameters = RegisterComponent.CreateRegisterListFrom(written);
			writeBuffer = parameters.CreateWriteBuffer();
			writeIndices = new int[written.Length];
			for (var i = 0; i < written.Length; i++)
				writeIndices[i] = parameters.GetWriteIndex(written[i]);
		}
	}
}
