using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Flags of <see cref="PowerSupplyErrors"/> type.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	[Flags]
	[XmlType(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedPowerSupplyErrors")]
	internal enum PowerSupplyErrors {

		/// <summary>
		/// No fatal power supply error.
		///         
		/// </summary>
		None = 0,

		/// <summary>
		/// A fatal power supply error has been recognized. 
		///             No action is needed from the user. The drive will remain in the state until device reset.
		///             
		/// </summary>
		EmcRippleLimit = 4,

		/// <summary>
		/// A fatal power supply error has been recognized. 
		///             No action is needed from the user. The drive will remain in the state until device reset.
		///             
		/// </summary>
		VaristorDamaged = 8,

		/// <summary>
		/// A fatal power supply error has been recognized. 
		///             No action is needed from the user. The drive will remain in the state until device reset.
		///             
		/// </summary>
		FuseBroken = 16,

		/// <summary>
		/// A fatal power supply error has been recognized. 
		///             No action is needed from the user. The drive will remain in the state until device reset.
		///             
		/// </summary>
		BrakeShorted = 32,
	}

	/// <summary>
	/// Periphery register.
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	internal class PeripheryReadonlyPowerSupplyErrors: PeripheryUInt {

		/// <summary>
		/// Encapsulates register 0xa and provides the ability to read the power supply status.
		///             
		///             bit [0x4]: EMC ripple limit
		///             bit [0x8]: varistor damaged
		///             bit [0x10]: fuse broken
		///             bit [0x20]: brake shorted
		///             
		///             Note: If any bit is 1 a fatal power supply error has been recognized. No action is needed from the user.
		///             The drive will remain in the state until device reset.
		///             
		/// </summary>
		/// <param name="device">Peripheral device.</param>
		/// <param name="name">Register name.</param>
		/// <param name="description">Register description.</param>
		/// <param name="access">Access.</param>
		/// <param name="address">Address.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
		internal PeripheryReadonlyPowerSupplyErrors(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address)
			: base(device, name, description, "-", access, address, 32) {
		}

		/// <summary>
		/// Reads peripheral value.
		/// 
		///         Encapsulates register 0xa and provides the ability to read the power supply status.
		///             
		///             bit [0x4]: EMC ripple limit
		///             bit [0x8]: varistor damaged
		///             bit [0x10]: fuse broken
		///             bit [0x20]: brake shorted
		///             
		///             Note: If any bit is 1 a fatal power supply error has been recognized. No action is needed from the user.
		///             The drive will remain in the state until device reset.
		///             
		/// </summary>
		/// <returns>Value</returns>
		public PowerSupplyErrors ReadValue() {
			return (PowerSupplyErrors)base.ReadValue();
		}
	}
}
