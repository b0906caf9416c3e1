/*
 * Groups the registers of one safe function configuration block of a safety monitor into a
 * sub-device. The constructor builds seven read-write registers: one configuration register, two
 * time registers and four signed parameter registers. Each register sits at its own offset, taken
 * from the constants at the end. Callers reach the registers only through the properties, which
 * hold the objects created once.
 */
namespace Melbenex.Tam.Periphery
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Diagnostics;
   
	/// <summary>Represents the Periphery: PeripherySafeFunctionConfigRegisters register.</summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class PeripherySafeFunctionConfig : PeripherySubDevice
    {
		/// <summary>
		/// The base receives the safety monitor, name, description and sub-address first; the
		/// registers are created after it, each owned by this sub-device.
		/// </summary>
		internal PeripherySafeFunctionConfig(SafetyIIMonitorDevice safetyMonitorDevice, string name, string description, uint subAddress)
		        : base(safetyMonitorDevice, name, description, subAddress) {
			this.Config = new PeripherySafeFuncConfigReg(this, "SafeFunction_Config", "The safe function configuration register.", PeripheryAccess.ReadWrite, OffsetSafeFunConfigRegister);
			// Times12 and Times34 share one type and differ only in name and offset.
			this.Times12 = new PeripherySafeFunctionTimes(this, "SafeFunction_Times12", "The safe function times 1..2 configuration register.", PeripheryAccess.ReadWrite, OffsetSafeFunTimes12Register);
			this.Times34 = new PeripherySafeFunctionTimes(this, "SafeFunction_Times34", "The safe function times 3..4 configuration register.", PeripheryAccess.ReadWrite, OffsetSafeFunTimes34Register);
			// The four parameter registers are signed and 32 bits wide, with unit "-".
			this.Param1 = new PeripherySInt(this, "SafeFunction_Param1", "The safe function parameter 1 configuration register.", "-", PeripheryAccess.ReadWrite, OffsetSafeFunParam1Register, 32);
			this.Param2 = new PeripherySInt(this, "SafeFunction_Param2", "The safe function parameter 2 configuration register.", "-", PeripheryAccess.ReadWrite, OffsetSafeFunParam2Register, 32);
			this.Param3 = new PeripherySInt(this, "SafeFunction_Param3", "The safe function parameter 3 configuration register.", "-", PeripheryAccess.ReadWrite, OffsetSafeFunParam3Register, 32);
			this.Param4 = new PeripherySInt(this, "SafeFunction_Param4", "The safe function parameter 4 configuration register.", "-", PeripheryAccess.ReadWrite, OffsetSafeFunParam4Register, 32);
        }
   
		/// <summary>Gets the Periphery: Config register.</summary>
		public PeripherySafeFuncConfigReg Config
        {
			get;
			// Each register property is assigned only in the constructor, so the same register
			// object is returned for the life of this sub-device.
			private set;
		}
		
		/// <summary>Gets the Periphery: Times12 register.</summary>
		public PeripherySafeFunctionTimes Times12
        {
			get;
			private set;
		}
		
		/// <summary>Gets the Periphery: Times34 register.</summary>
		public PeripherySafeFunctionTimes Times34
        {
			get;
			private set;
		}
		
		/// <summary>Gets the Periphery: Param1 register.</summary>
		public PeripherySInt Param1
        {
			get;
			private set;
		}
		
		/// <summary>Gets the Periphery: Param2 register.</summary>
		public PeripherySInt Param2
        {
			get;
			private set;
		}
		
		/// <summary>Gets the Periphery: Param3 register.</summary>
		public PeripherySInt Param3
        {
			get;
			private set;
		}
		
		/// <summary>Gets the Periphery: Param4 register.</summary>
		public PeripherySInt Param4
        {
			get;
			private set;
		}
		
		// Registers
		private const uint OffsetSafeFunConfigRegister = 0;
		/// <summary>
		/// Offsets run from 0 to 6 with no gaps; a new register needs its own unused offset here
		/// and a matching line in the constructor.
		/// </summary>
		private const uint OffsetSafeFunTimes12Register = 1;
		private const uint OffsetSafeFunTimes34Register = 2;
		private const uint OffsetSafeFunParam1Register = 3;
		private const uint OffsetSafeFunParam2Register = 4;
		private const uint OffsetSafeFunParam3Register = 5;
		private const uint OffsetSafeFunParam4Register = 6;
		
    } /* class */
} /* namespace */
