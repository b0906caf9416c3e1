using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery
{
	/// <see cref="Outputs.DigitalAxisOutputsOffset"/>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct DigitalAxisOutputs
	{
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal DigitalAxisOutputs(uint rawValue) => this.rawValue = rawValue;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DigitalAxisOutputs"/> struct.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public DigitalAxisOutputs(
			bool axis0Out1,
			bool axis0Out2,
			bool axis1Out1,
			bool axis1Out2)
		{
			rawValue =
				(uint) (
				(axis0Out1 ? 1 : 0) +
				((axis0Out2 ? 1 : 0) << 1) +
				((axis1Out1 ? 1 : 0) << 16) +
				((axis1Out2 ? 1 : 0) << 17)
				);
		}
	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 0 digital output 1 is enabled.
		///		<para>Value: 1 → high, digital output 1 of axis 0 has a high signal as long a value of 1 is written to this bit..</para>
		///			<para>Value: 0 → low, digital output 1 of axis 0 has a low signal.</para>
		///	</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0Out1 {
			get => (rawValue & 0x1) == 0x1;
			set => rawValue = (uint) ((rawValue & 0xFFFFFFFFFFFFFFFE) + (uint) (value ? 1 : 0));
			}
	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 0 digital output 2 is enabled.
		///		<para>Value: 1 → high, digital output 2 of axis 0 has a high signal as long a value of 1 is written to this bit..</para>
		///			<para>Value: 0 → low, digital output 2 of axis 0 has a low signal.</para>
		///	</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0Out2 {
			get => (rawValue & 0x2) >> 1 == 0x1;
			set => rawValue = (uint) ((rawValue & 0xFFFFFFFFFFFFFFFD) + (uint) ((value ? 1 : 0) << 1));
			}
	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 1 digital output 1 is enabled.
		///		<para>Value: 1 → high, digital output 1 of axis 1 has a high signal as long a value of 1 is written to this bit..</para>
		///			<para>Value: 0 → low, digital output 1 of axis 1 has a low signal.</para>
		///	</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1Out1 {
			get => (rawValue & 0x10000) >> 16 == 0x1;
			set => rawValue = (uint) ((rawValue & 0xFFFFFFFFFFFEFFFF) + (uint) ((value ? 1 : 0) << 16));
			}
	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 1 digital output 2 is enabled.
		///		<para>Value: 1 → high, digital output 2 of axis 1 has a high signal as long a value of 1 is written to this bit..</para>
		///			<para>Value: 0 → low, digital output 2 of axis 1 has a low signal.</para>
		///	</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1Out2 {
			get => (rawValue & 0x20000) >> 17 == 0x1;
			set => rawValue = (uint) ((rawValue & 0xFFFFFFFFFFFDFFFF) + (uint) ((value ? 1 : 0) << 17));
			}
	

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(DigitalAxisOutputs v1, DigitalAxisOutputs v2) => v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(DigitalAxisOutputs v1, DigitalAxisOutputs v2) => !v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator DigitalAxisOutputs(uint value) => new DigitalAxisOutputs(value);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(DigitalAxisOutputs value) => value.rawValue;
		
		/// <seealso cref="op_Implicit(uint)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static DigitalAxisOutputs ToDigitalAxisOutputs(uint value) => new DigitalAxisOutputs(value);

		/// <seealso cref="op_Implicit(DigitalAxisOutputs)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(DigitalAxisOutputs value) => value.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(DigitalAxisOutputs other) => rawValue == other.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is DigitalAxisOutputs)) {
				return false;
			}

			return rawValue == ((DigitalAxisOutputs) obj).rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() => rawValue.GetHashCode();
	}
}
