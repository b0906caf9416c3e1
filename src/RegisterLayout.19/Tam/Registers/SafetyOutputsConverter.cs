using System;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam.Registers {
	/// <summary>
	/// Converts RLID19 <see cref="RegisterValueConverter"/>.
	/// </summary>
	internal sealed class SafetyOutputsConverter : RegisterValueConverter {
		/// <summary>
		/// Read casts this to TamRegisterBaseImpl&lt;UInt32&gt;, so the register passed in must be
		/// that type or Read throws InvalidCastException.
		/// </summary>
		private readonly Rlid19.SafetyOutputsBits _register;

		/// <summary>
		/// Instantiates a new <see cref="SafetyOutputsConverter"/>.
		/// </summary>
		public SafetyOutputsConverter(Rlid19.SafetyOutputsBits register) => _register = register;

		/// <summary>
		/// Extracts width bits starting at bit offset and renders them most significant first, e.g.
		/// value 0x000D0005 with offset 16, width 2 gives "01", with offset 0, width 6 gives
		/// "000101".
		/// </summary>
		private static string ConvertToBase2(UInt32 value, int offset, int width) {
			var buffer = new char[width];
			// Bits above offset + width stay in remainingBits but are never printed, since the loop stops
			// after width shifts.
			var remainingBits = value >> offset;

			var index = width - 1;
			for (var i = 0; i < width; i++) {
				// 48 + (remainingBits & 1) yields '0' or '1'; the buffer is filled from its end so the
				// highest bit of the field comes first.
				buffer[index - i] = (char)(48 + (remainingBits & 1));  // 48 = '0'
				remainingBits >>= 1;
			}

			return new string(buffer);
		}

		/// <summary>
		/// Formats the <see cref="SafetyOutputsBits" /> to be human readable:
		///  Bit   meaning
		///  ---   ------------
		///   0    Status.Error
		///   1    Status.Warning
		///   2    Status.Invalid3          
		///   3    Status.SwitchOn        
		///   4    Status.SwitchedOn      
		///   5    Status.DriveIsReady    
		///   16   Axis0.Enabled          
		///   17   Axis0.Acknowledgment   
		///   18   Axis1.Enabled          
		///   19   Axis1.Acknowledgment   
		/// </summary>
		private static string Format(UInt32 value) => string.Concat(

			$"Ax1:{ConvertToBase2(value, 18, 2)} " +
			$"Ax0:{ConvertToBase2(value, 16, 2)} " +
			$"Status:{ConvertToBase2(value, 0, 6)}");


		/// <summary>Returns the type that is the type used by <see cref="Read"/> and <see cref="Write"/>.</summary>
		public override Type ValueType => typeof(String);

		/// <summary>
		/// Returns <c>true</c> if the register value related to the <see cref="RegisterValueConverter"/>
		/// is provided in a tabular fashion and can be edited in a grid.
		/// </summary>
		public override bool ProvidesTabularValues => true;

		/// <summary>Gets the <see cref="System.ComponentModel.EditorBrowsableState"/> of the node's child nodes.</summary>
		public System.ComponentModel.EditorBrowsableState ChildrenBrowsableState => System.ComponentModel.EditorBrowsableState.Always;

		#region Read & Write

		/// <summary>
		/// Reads the value on which the <see cref="RegisterValueConverter"/> is operating from the target.
		/// </summary>
		/// <returns>The value read from the target, or <c>null</c> in case of a nullable register with a <c>null</c>
		/// value.</returns>
		/// <exception cref="ServoConnectionException">Connection to the target broke.</exception>
		/// <exception cref="RegisterException">Something else went wrong.</exception>
		public override object Read() => Format(((TamRegisterBaseImpl<UInt32>)_register).Read());

		/// <summary><see cref="NotSupportedException" />.</summary>
		[SuppressMessage("Design", "CA1062: Validate arguments of public methods", Justification = "No validation because value is ignored.")]
		public override void CheckValue(object value) => throw new NotSupportedException($"{nameof(SafetyOutputsConverter)} doesn't implement write.");

		/// <summary><see cref="NotSupportedException" />.</summary>
		[SuppressMessage("Design", "CA1062: Validate arguments of public methods", Justification = "No validation because value is ignored.")]
		public override void Write(object value) => throw new NotSupportedException($"{nameof(SafetyOutputsConverter)} doesn't implement write.");

		#endregion Read & Write

		/// <summary>
		/// Converts the specified value to target-specific representation.
		/// </summary>
		/// <exception cref="FormatException"><paramref name="value"/> is in wrong format.</exception>
		/// <exception cref="OverflowException"><paramref name="value"/> is out of the register's range.</exception>

		[SuppressMessage("Design", "CA1062: Validate arguments of public methods", Justification = "Null is tolerated.")]
		public override object Format(object value) {
			// Only a boxed uint is accepted; null or any other type, including a boxed int, throws
			// ArgumentException rather than the documented FormatException or OverflowException.
			if (!(value is uint uintValue))
				throw new ArgumentException("Value must be of type UInt32.", nameof(value));

			// Output has the form "Ax1:bb Ax0:bb Status:bbbbbb"; bits 6 to 15 and 20 to 31 never
			// appear.
			return Format(uintValue);
		}
	}
}
