using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery
{
	/// <see cref="Outputs.EnableStateOffset"/>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct OutputsEnableState
	{
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		readonly uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal OutputsEnableState(uint rawValue) => this.rawValue = rawValue;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="OutputsEnableState"/> struct.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public OutputsEnableState(
			bool stateOutput1,
			bool stateOutput2,
			bool stateOutput3,
			bool stateOutput4,
			bool stateOutput5,
			bool stateOutput6,
			bool axis0Out1,
			bool axis0Out2,
			bool axis1Out1,
			bool axis1Out2)
		{
			rawValue =
				(uint) (
				(stateOutput1 ? 1 : 0) +
				((stateOutput2 ? 1 : 0) << 1) +
				((stateOutput3 ? 1 : 0) << 2) +
				((stateOutput4 ? 1 : 0) << 3) +
				((stateOutput5 ? 1 : 0) << 4) +
				((stateOutput6 ? 1 : 0) << 5) +
				((axis0Out1 ? 1 : 0) << 16) +
				((axis0Out2 ? 1 : 0) << 17) +
				((axis1Out1 ? 1 : 0) << 18) +
				((axis1Out2 ? 1 : 0) << 19)
				);
		}

	
		
			/// <summary>
		/// 
		/// <para>Default output, Only relevant if arbitration is not set to UseOutputsEnableState bit. 
		/// 
		/// This bit may be overridden by other functions (i. e. derating function, STO, error, homing or transient phases, etc.).  For more information about priorities refer to PWM-System manual.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether state output 1 is enabled.
		///		<para>Value: 1 → APPLY_RELEASE_SIGNAL_0, since STO is inactive STO can be set to 1. </para>
		///		<para> Value: 0 → STATE_OUTPUT_0, since STO is active STO must be set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput1 =>
		(rawValue & 0x1) == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Default output, Only relevant if arbitration is not set to UseOutputsEnableState bit. 
		/// 
		/// This bit may be overridden by other functions (i. e. derating function, STO, error, homing or transient phases, etc.).  For more information about priorities refer to PWM-System manual.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether state output 2 is enabled.
		///		<para>Value: 1 → APPLY_RELEASE_SIGNAL_1, since STO is inactive STO can be set to 1. </para>
		///		<para> Value: 0 → STATE_OUTPUT_1, since STO is active STO must be set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput2 =>
		(rawValue & 0x2) >> 1 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Default output, Only relevant if arbitration is not set to UseOutputsEnableState bit. 
		/// 
		/// This bit may be overridden by other functions (i. e. derating function, STO, error, homing or transient phases, etc.).  For more information about priorities refer to PWM-System manual.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether state output 3 is enabled.
		///		<para>Value: 1 → APPLY_RELEASE_SIGNAL_2, since STO is inactive STO can be set to 1. </para>
		///		<para> Value: 0 → STATE_OUTPUT_2, since STO is active STO must be set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput3 =>
		(rawValue & 0x4) >> 2 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Default output, Only relevant if arbitration is not set to UseOutputsEnableState bit. 
		/// 
		/// This bit may be overridden by other functions (i. e. derating function, STO, error, homing or transient phases, etc.).  For more information about priorities refer to PWM-System manual.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether state output 4 is enabled.
		///		<para>Value: 1 → APPLY_RELEASE_SIGNAL_3, since STO is inactive STO can be set to 1. </para>
		///		<para> Value: 0 → STATE_OUTPUT_3, since STO is active STO must be set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput4 =>
		(rawValue & 0x8) >> 3 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Default output, Only relevant if arbitration is not set to UseOutputsEnableState bit. 
		/// 
		/// This bit may be overridden by other functions (i. e. derating function, STO, error, homing or transient phases, etc.).  For more information about priorities refer to PWM-System manual.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether state output 5 is enabled.
		///		<para>Value: 1 → APPLY_RELEASE_SIGNAL_4, since STO is inactive STO can be set to 1. </para>
		///		<para> Value: 0 → STATE_OUTPUT_4, since STO is active STO must be set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput5 =>
		(rawValue & 0x10) >> 4 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Default output, Only relevant if arbitration is not set to UseOutputsEnableState bit. 
		/// 
		/// This bit may be overridden by other functions (i. e. derating function, STO, error, homing or transient phases, etc.).  For more information about priorities refer to PWM-System manual.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether state output 6 is enabled.
		///		<para>Value: 1 → APPLY_RELEASE_SIGNAL_5, since STO is inactive STO can be set to 1. </para>
		///		<para> Value: 0 → STATE_OUTPUT_5, since STO is active STO must be set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StateOutput6 =>
		(rawValue & 0x20) >> 5 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Default value for Out5, which activates the DIGITAL_OUT.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 digital output 1 is enabled.
		///		<para>Value: 1 → ACTIVE_WHEN_SET, the digital output is high, when the state output is set to 1.</para>
		///		<para> Value: 0 → ACTIVE_WHEN_RESET, the digital output is high, when the state output is set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0Out1 =>
		(rawValue & 0x10000) >> 16 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Default value for Out5, which activates the DIGITAL_OUT.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 0 digital output 2 is enabled.
		///		<para>Value: 1 → ACTIVE_WHEN_SET, the digital output is high, when the state output is set to 1.</para>
		///		<para> Value: 0 → ACTIVE_WHEN_RESET, the digital output is high, when the state output is set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0Out2 =>
		(rawValue & 0x20000) >> 17 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Default value for Out5, which activates the DIGITAL_OUT.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis 1 digital output 1 is enabled.
		///		<para>Value: 1 → ACTIVE_WHEN_SET, the digital output is high, when the state output is set to 1.</para>
		///		<para> Value: 0 → ACTIVE_WHEN_RESET, the digital output is high, when the state output is set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1Out1 =>
		(rawValue & 0x40000) >> 18 == 0x1;
	
		
		/// <summary>
		/// 
		/// <para>Default value for Out5, which activates the DIGITAL_OUT.
		///  
		///		 </para>
		/// </summary>
		/// <value>A value indicating whether axis1 digital output 2 is enabled.
		///		<para>Value: 1 → ACTIVE_WHEN_SET, the digital output is high, when the state output is set to 1.</para>
		///		<para> Value: 0 → ACTIVE_WHEN_RESET, the digital output is high, when the state output is set to 0.</para>
		///	</value>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1Out2 =>
		(rawValue & 0x80000) >> 19 == 0x1;
	

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(OutputsEnableState v1, OutputsEnableState v2) => v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(OutputsEnableState v1, OutputsEnableState v2) => !v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator OutputsEnableState(uint value) => new OutputsEnableState(value);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(OutputsEnableState value) => value.rawValue;
		
		/// <seealso cref="op_Implicit(uint)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static OutputsEnableState ToOutputsEnableState(uint value) => new OutputsEnableState(value);

		/// <seealso cref="op_Implicit(OutputsEnableState)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(OutputsEnableState value) => value.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(OutputsEnableState other) => rawValue == other.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is OutputsEnableState)) {
				return false;
			}

			return rawValue == ((OutputsEnableState) obj).rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() => rawValue.GetHashCode();
	}
}
