using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery
{
	/// <see cref="Outputs.SafeFunctionsStateOffset"/>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct SafeFunctionsState
	{
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		readonly uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal SafeFunctionsState(uint rawValue) => this.rawValue = rawValue;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SafeFunctionsState"/> struct.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public SafeFunctionsState(
			bool axis0_SF1_STO,
			bool axis0_SF2_SBC1,
			bool axis0_SF3_SBC2,
			bool axis0_SF4_SS1,
			bool axis0_SF5_SS2,
			bool axis0_SF6_SOS,
			bool axis0_SF7_SSP1,
			bool axis0_SF8_SSP2,
			bool axis0_SF9_SPO1,
			bool axis0_SF10_SPO2,
			bool axis0_SF11_SDI,
			bool axis1_SF1_STO,
			bool axis1_SF2_SBC1,
			bool axis1_SF3_SBC2,
			bool axis1_SF4_SS1,
			bool axis1_SF5_SS2,
			bool axis1_SF6_SOS,
			bool axis1_SF7_SSP1,
			bool axis1_SF8_SSP2,
			bool axis1_SF9_SPO1,
			bool axis1_SF10_SPO2,
			bool axis1_SF11_SDI)
		{
			rawValue =
				(uint) (
				(axis0_SF1_STO ? 1 : 0) +
				((axis0_SF2_SBC1 ? 1 : 0) << 1) +
				((axis0_SF3_SBC2 ? 1 : 0) << 2) +
				((axis0_SF4_SS1 ? 1 : 0) << 3) +
				((axis0_SF5_SS2 ? 1 : 0) << 4) +
				((axis0_SF6_SOS ? 1 : 0) << 5) +
				((axis0_SF7_SSP1 ? 1 : 0) << 6) +
				((axis0_SF8_SSP2 ? 1 : 0) << 7) +
				((axis0_SF9_SPO1 ? 1 : 0) << 8) +
				((axis0_SF10_SPO2 ? 1 : 0) << 9) +
				((axis0_SF11_SDI ? 1 : 0) << 10) +
				((axis1_SF1_STO ? 1 : 0) << 16) +
				((axis1_SF2_SBC1 ? 1 : 0) << 17) +
				((axis1_SF3_SBC2 ? 1 : 0) << 18) +
				((axis1_SF4_SS1 ? 1 : 0) << 19) +
				((axis1_SF5_SS2 ? 1 : 0) << 20) +
				((axis1_SF6_SOS ? 1 : 0) << 21) +
				((axis1_SF7_SSP1 ? 1 : 0) << 22) +
				((axis1_SF8_SSP2 ? 1 : 0) << 23) +
				((axis1_SF9_SPO1 ? 1 : 0) << 24) +
				((axis1_SF10_SPO2 ? 1 : 0) << 25) +
				((axis1_SF11_SDI ? 1 : 0) << 26)
				);
		}

	
		
			/// <summary>
		/// 
		/// <para>Indicates whether axis 0 is in safe torque off (STO) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF1_STO is enabled.
		///		<para>Value: 1, SF1_STO = 1 indicates that the sequence of safe save mechanism is fulfilled and STO is active, STO should be activated 1 millisecond after triggering the STO; However, STO may be activated later by arbitration functions.</para>
		///		<para> Value: 0, SF1_STO = 0 indicates that STO is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF1_STO =>
		(rawValue & 0x1) == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 0 is in safe brake control (SBC) state. Applies the release signal in case of emergency stop function can be used to apply a brake. Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF2_SBC1 is enabled.
		///		<para>Value: 1, SF2_SBC1 = 1 indicates that safe save mechanism of axis 0 is set and SBC is active.</para>
		///		<para> Value: 0, SF2_SBC1 = 0 indicates that SBC state of axis 0 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF2_SBC1 =>
		(rawValue & 0x2) >> 1 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether second time axis 0 is in safe brake control (SBC) state. Applies the release signal in case of emergency stop function can be used to apply a brake. Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF3_SBC2 is enabled.
		///		<para>Value: 1, SF3_SBC2 = 1 indicates that safe save mechanism of axis 0 is set and SBC is active.</para>
		///		<para> Value: 0, SF3_SBC2 = 0 indicates that SBC state of axis 0 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF3_SBC2 =>
		(rawValue & 0x4) >> 2 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 0 is in safe stop 1 (SS1) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF4_SS1 is enabled.
		///		<para>Value: 1, SF4_SS1 = 1 indicates that SS1 is active and the motor is stopping, if standstill is reached, STO state is activated.</para>
		///		<para> Value: 0, SF4_SS1 = 0 indicates that SS1 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF4_SS1 =>
		(rawValue & 0x8) >> 3 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 0 is in safe stop 2 (SS2) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF5_SS2 is enabled.
		///		<para>Value: 1, SF5_SS2 = 1 indicates that SS2 is active and the motor is stopping, if standstill is reached, SOS state is activated.</para>
		///		<para> Value: 0, SF5_SS2 = 0 indicates that SS2 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF5_SS2 =>
		(rawValue & 0x10) >> 4 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis several operation is active.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF6_SOS is enabled.
		///		<para>Value: 1, SF6_SOS = 1 indicates that manual operation is active.</para>
		///		<para> Value: 0, SF6_SOS = 0 indicates that manual operation is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF6_SOS =>
		(rawValue & 0x20) >> 5 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 0 is in safe speed limit 1 (SSP1) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF7_SSP1 is enabled.
		///		<para>Value: 1, SF7_SSP1 = 1 indicates that if the measured speed exceeds the configured threshold, the SBC or STO is activated.</para>
		///		<para> Value: 0, SF7_SSP1 = 0 indicates that SSP1 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF7_SSP1 =>
		(rawValue & 0x40) >> 6 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 0 is in safe speed limit 2 (SSP2) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF8_SSP2 is enabled.
		///		<para>Value: 1, SF8_SSP2 = 1 indicates that if the measured speed exceeds the configured threshold, the SBC or STO is activated.</para>
		///		<para> Value: 0, SF8_SSP2 = 0 indicates that SSP2 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF8_SSP2 =>
		(rawValue & 0x80) >> 7 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 0 is in safe position limit 1 (SPO1) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF9_SPO1 is enabled.
		///		<para>Value: 1, SF9_SPO1 = 1 indicates that if the measured position exceeds the configured threshold, the SBC or STO is activated.</para>
		///		<para> Value: 0, SF9_SPO1 = 0 indicates that SPO1 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF9_SPO1 =>
		(rawValue & 0x100) >> 8 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 0 is in safe position limit 2 (SPO2) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF10_SPO2 is enabled.
		///		<para>Value: 1, SF10_SPO2 = 1 indicates that if the measured position exceeds the configured threshold, the SBC or STO is activated.</para>
		///		<para> Value: 0, SF10_SPO2 = 0 indicates that SPO2 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF10_SPO2 =>
		(rawValue & 0x200) >> 9 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis speed direction is active.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 SF11_SDI is enabled.
		///		<para>Value: 1, SF11_SDI = 1 indicates that axis speed direction is active.</para>
		///		<para> Value: 0, SF11_SDI = 0 indicates that axis speed direction is NOT active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0_SF11_SDI =>
		(rawValue & 0x400) >> 10 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 1 is in safe torque off (STO) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF1_STO is enabled.
		///		<para>Value: 1, SF1_STO = 1 indicates that the sequence of safe save mechanism is fulfilled and STO is active, STO should be activated 1 millisecond after triggering the STO; However, STO may be activated later by arbitration functions.</para>
		///		<para> Value: 0, SF1_STO = 0 indicates that STO is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF1_STO =>
		(rawValue & 0x10000) >> 16 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 1 is in safe brake control (SBC) state. Applies the release signal in case of emergency stop function can be used to apply a brake. Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF2_SBC1 is enabled.
		///		<para>Value: 1, SF2_SBC1 = 1 indicates that safe save mechanism of axis 1 is set and SBC is active.</para>
		///		<para> Value: 0, SF2_SBC1 = 0 indicates that SBC state of axis 1 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF2_SBC1 =>
		(rawValue & 0x20000) >> 17 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether second time axis 1 is in safe brake control (SBC) state. Applies the release signal in case of emergency stop function can be used to apply a brake. Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF3_SBC2 is enabled.
		///		<para>Value: 1, SF3_SBC2 = 1 indicates that safe save mechanism of axis 1 is set and SBC is active.</para>
		///		<para> Value: 0, SF3_SBC2 = 0 indicates that SBC state of axis 1 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF3_SBC2 =>
		(rawValue & 0x40000) >> 18 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 1 is in safe stop 1 (SS1) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF4_SS1 is enabled.
		///		<para>Value: 1, SF4_SS1 = 1 indicates that SS1 is active and the motor is stopping, if standstill is reached, STO state is activated.</para>
		///		<para> Value: 0, SF4_SS1 = 0 indicates that SS1 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF4_SS1 =>
		(rawValue & 0x80000) >> 19 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 1 is in safe stop 2 (SS2) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF5_SS2 is enabled.
		///		<para>Value: 1, SF5_SS2 = 1 indicates that SS2 is active and the motor is stopping, if standstill is reached, SOS state is activated.</para>
		///		<para> Value: 0, SF5_SS2 = 0 indicates that SS2 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF5_SS2 =>
		(rawValue & 0x100000) >> 20 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis several operation is active.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF6_SOS is enabled.
		///		<para>Value: 1, SF6_SOS = 1 indicates that manual operation is active.</para>
		///		<para> Value: 0, SF6_SOS = 0 indicates that manual operation is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF6_SOS =>
		(rawValue & 0x200000) >> 21 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 1 is in safe speed limit 1 (SSP1) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF7_SSP1 is enabled.
		///		<para>Value: 1, SF7_SSP1 = 1 indicates that if the measured speed exceeds the configured threshold, the SBC or STO is activated.</para>
		///		<para> Value: 0, SF7_SSP1 = 0 indicates that SSP1 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF7_SSP1 =>
		(rawValue & 0x400000) >> 22 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 1 is in safe speed limit 2 (SSP2) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF8_SSP2 is enabled.
		///		<para>Value: 1, SF8_SSP2 = 1 indicates that if the measured speed exceeds the configured threshold, the SBC or STO is activated.</para>
		///		<para> Value: 0, SF8_SSP2 = 0 indicates that SSP2 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF8_SSP2 =>
		(rawValue & 0x800000) >> 23 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 1 is in safe position limit 1 (SPO1) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF9_SPO1 is enabled.
		///		<para>Value: 1, SF9_SPO1 = 1 indicates that if the measured position exceeds the configured threshold, the SBC or STO is activated.</para>
		///		<para> Value: 0, SF9_SPO1 = 0 indicates that SPO1 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF9_SPO1 =>
		(rawValue & 0x1000000) >> 24 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis 1 is in safe position limit 2 (SPO2) state.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF10_SPO2 is enabled.
		///		<para>Value: 1, SF10_SPO2 = 1 indicates that if the measured position exceeds the configured threshold, the SBC or STO is activated.</para>
		///		<para> Value: 0, SF10_SPO2 = 0 indicates that SPO2 is not active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF10_SPO2 =>
		(rawValue & 0x2000000) >> 25 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Indicates whether axis speed direction is active.  Default value: 0.  
		/// 
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 SF11_SDI is enabled.
		///		<para>Value: 1, SF11_SDI = 1 indicates that axis speed direction is active.</para>
		///		<para> Value: 0, SF11_SDI = 0 indicates that axis speed direction is NOT active.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1_SF11_SDI =>
		(rawValue & 0x4000000) >> 26 == 0x1;
	

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(SafeFunctionsState v1, SafeFunctionsState v2) => v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(SafeFunctionsState v1, SafeFunctionsState v2) => !v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator SafeFunctionsState(uint value) => new SafeFunctionsState(value);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(SafeFunctionsState value) => value.rawValue;
		
		/// <seealso cref="op_Implicit(uint)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static SafeFunctionsState ToSafeFunctionsState(uint value) => new SafeFunctionsState(value);

		/// <seealso cref="op_Implicit(SafeFunctionsState)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(SafeFunctionsState value) => value.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(SafeFunctionsState other) => rawValue == other.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is SafeFunctionsState)) {
				return false;
			}

			return rawValue == ((SafeFunctionsState) obj).rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() => rawValue.GetHashCode();
	}
}
