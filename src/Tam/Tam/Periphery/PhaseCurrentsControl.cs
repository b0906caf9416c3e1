using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery
{
	/// <see cref="Outputs.PhaseCurrentsControlOffset"/>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct PhaseCurrentsControl
	{
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal PhaseCurrentsControl(uint rawValue) => this.rawValue = rawValue;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PhaseCurrentsControl"/> struct.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PhaseCurrentsControl(
			bool axis0Enabled,
			bool axis1Enabled)
		{
			rawValue =
				(uint) (
				(axis0Enabled ? 1 : 0) +
				((axis1Enabled ? 1 : 0) << 16)
				);
		}
	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 0 enabled is enabled.
		///		<para>Value: 1 → ON, the sinusoidal phase currents of axis 0 are on.</para>
		///			<para>Value: 0 → OFF, the sinusoidal phase currents of axis 0 are off.</para>
		///	</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0Enabled {
			get => (rawValue & 0x1) == 0x1;
			set => rawValue = (uint) ((rawValue & 0xFFFFFFFFFFFFFFFE) + (uint) (value ? 1 : 0));
			}
	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 1 enabled is enabled.
		///		<para>Value: 1 → ON, the sinusoidal phase currents of axis 1 are on.</para>
		///			<para>Value: 0 → OFF, the sinusoidal phase currents of axis 1 are off.</para>
		///	</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1Enabled {
			get => (rawValue & 0x10000) >> 16 == 0x1;
			set => rawValue = (uint) ((rawValue & 0xFFFFFFFFFFFEFFFF) + (uint) ((value ? 1 : 0) << 16));
			}
	

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(PhaseCurrentsControl v1, PhaseCurrentsControl v2) => v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(PhaseCurrentsControl v1, PhaseCurrentsControl v2) => !v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator PhaseCurrentsControl(uint value) => new PhaseCurrentsControl(value);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(PhaseCurrentsControl value) => value.rawValue;
		
		/// <seealso cref="op_Implicit(uint)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static PhaseCurrentsControl ToPhaseCurrentsControl(uint value) => new PhaseCurrentsControl(value);

		/// <seealso cref="op_Implicit(PhaseCurrentsControl)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(PhaseCurrentsControl value) => value.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(PhaseCurrentsControl other) => rawValue == other.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is PhaseCurrentsControl)) {
				return false;
			}

			return rawValue == ((PhaseCurrentsControl) obj).rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() => rawValue.GetHashCode();
	}
}
