namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a single read-only register holding a float packet feeder cahnnel gain.
	/// </summary>
	public class PeripheryReadonlyChannelGain : PeripheryRegister, IPeripheryReadonlySingle {
		/// <summary>
		/// Gets the maximum gain of a channel.
		/// </summary>
		public const float MAX_GAIN = 5.7f;

		/// <summary>
		/// Gets the minimum gain of a channel.
		/// </summary>
		public const float MIN_GAIN = 1;

		/// <summary>
		/// Gets the width of the gain fraction in bits.
		/// </summary>
		public byte Width { get; }

		/// <summary>
		/// Reads the one-to-one value of the packet feeder cahnnel gain.
		/// </summary>
		public float MaxRegisterValue => (1U << Width) - 1;

		/// <summary>
		/// Reads the one-to-one value of the packet feeder cahnnel gain.
		/// </summary>
		public new uint ReadValue() {
			// The raw register value is returned without Offset or Scale applied.
			return base.ReadValue().ToUint32();
		}

		/// <summary>
		/// Reads the scaled value of the packet feeder cahnnel gain.
		/// </summary>
		public float ReadScaledValue() {
			// The uint is promoted to float before the division, so the fraction is kept.
			return ReadValue() / Scale - Offset;
		}
	}
}
