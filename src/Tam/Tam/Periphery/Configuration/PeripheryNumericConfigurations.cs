using System;
using System.Globalization;
using System.Xml.Serialization;
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Periphery.Configuration
{
	/// <summary>
	/// Float periphery configuration.
	/// </summary>
	public sealed class PeripheryFloatConfiguration : PeripheryConfiguration<float>
	{
		/// <summary>
		/// Applies this instance to the specified peripheral device register.
		/// </summary>
		/// <param name="pair">The peripheral device register.</param>
		protected override sealed void ApplyTo(PeripheryCache pair)
		{
			// The register is created with a null name and unit and is 32 bits wide, so ToString
			// shows the hex address.
			pair.Register = new PeripheryFloat(GetDevice(pair), null, Description, null, Access, Address, 32);
			pair.Value = Value;
		}
	}

	/// <summary>
	/// UInt periphery configuration.
	/// </summary>
	public sealed class PeripheryUIntConfiguration : PeripheryConfiguration
	{
		/// <summary>
		/// Serializes the Value property.
		/// </summary>
		[XmlAttribute("Value")]
		public string SerializedValue
		{
			// Written as lowercase hex with a "0x" prefix, for example 255 becomes "0xff".
			// Convert.ToUInt32 with base 16 accepts this prefix on reading back.
			get { return "0x" + Value.ToString("x", CultureInfo.InvariantCulture); }
			// An invalid or too-large hex string throws while deserializing.
			set { Value = Convert.ToUInt32(value, 16); }
		}

		/// <summary>
		/// The value. Not serialized.
		/// </summary>
		[XmlIgnore]
		public uint Value { get; set; }

		/// <summary>
		/// Applies this instance to the specified peripheral device register.
		/// </summary>
		/// <param name="pair">The peripheral device register.</param>
		protected override sealed void ApplyTo(PeripheryCache pair)
		{
			// Always 32 bits wide, so the full uint range can be written.
			pair.Register = new PeripheryUInt(GetDevice(pair), null, Description, null, Access, Address, 32);
			pair.Value = Value;
		}
	}

	/// <summary>
	/// Int periphery configuration.
	/// </summary>
	public sealed class PeripheryIntConfiguration : PeripheryConfiguration<int>
	{

		/// <summary>
		/// Applies this instance to the specified peripheral device register.
		/// </summary>
		/// <param name="pair">The peripheral device register.</param>
		protected override sealed void ApplyTo(PeripheryCache pair)
		{
			pair.Register = new PeripherySInt(GetDevice(pair), null, Description, null, Access, Address, 32);
			pair.Value = Value;
		}
	}

}
