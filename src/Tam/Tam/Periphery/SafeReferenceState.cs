using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery
{
	/// <see cref="Outputs.SafeReferenceStateOffset"/>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct SafeReferenceState
	{
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal SafeReferenceState(uint rawValue) => this.rawValue = rawValue;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SafeReferenceState"/> struct.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public SafeReferenceState(
			bool axis0SafePosValid,
			SafeReferencingState axis0SafeReferenceState,
			bool axis1SafePosValid,
			SafeReferencingState axis1SafeReferenceState)
		{
			if ((uint) axis0SafeReferenceState << 1 > 0x6) {
				throw new ArgumentOutOfRangeException(nameof(axis0SafeReferenceState), axis0SafeReferenceState, "Periphery: Value does not fit.");
			}
			if ((uint) axis1SafeReferenceState << 17 > 0x60000) {
				throw new ArgumentOutOfRangeException(nameof(axis1SafeReferenceState), axis1SafeReferenceState, "Periphery: Value does not fit.");
			}

			rawValue =
				(uint) (axis0SafePosValid ? 1 : 0) +
				((uint) axis0SafeReferenceState << 1) +
				((axis1SafePosValid ? 1U : 0) << 16) +
				((uint) axis1SafeReferenceState << 17);
		}

	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 0 safe pos valid is enabled.
		///		<para>Value: 1, the safe position for axis 0 is valid.</para>
		///			<para>Value: 0, the safe position for axis 0  is not valid.</para>
		///	</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis0SafePosValid {
			get => (rawValue & 0x1) == 0x1;
			set => rawValue = (uint) ((rawValue & 0xFFFFFFFFFFFFFFFE) + (uint) (value ? 1 : 0));
			}
	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 0 safe reference state is enabled.</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public SafeReferencingState Axis0SafeReferenceState {
			get => (SafeReferencingState) ((rawValue & 0x6) >> 1);
			set {
				if ((uint) value << 1 > 0x6) {
					throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				}

				rawValue = (uint) ((rawValue & 0xFFFFFFFFFFFFFFF9) + ((uint) value << 1));
			}
		}
	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 1 safe pos valid is enabled.
		///		<para>Value: 1, the safe position for axis 1 is valid.</para>
		///			<para>Value: 0, the safe position for axis 1  is not valid.</para>
		///	</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Axis1SafePosValid {
			get => (rawValue & 0x10000) >> 16 == 0x1;
			set => rawValue = (uint) ((rawValue & 0xFFFFFFFFFFFEFFFF) + (uint) ((value ? 1 : 0) << 16));
			}
	
		
			/// <summary>
		/// 
		/// 		<value>A value indicating whether axis 1 safe reference state is enabled.</value>
		///</summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public SafeReferencingState Axis1SafeReferenceState {
			get => (SafeReferencingState) ((rawValue & 0x60000) >> 17);
			set {
				if ((uint) value << 17 > 0x60000) {
					throw new ArgumentOutOfRangeException(nameof(value), value, "Periphery: Value does not fit.");
				}

				rawValue = (uint) ((rawValue & 0xFFFFFFFFFFF9FFFF) + ((uint) value << 17));
			}
		}
	

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(SafeReferenceState v1, SafeReferenceState v2) => v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(SafeReferenceState v1, SafeReferenceState v2) => !v1.Equals(v2);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator SafeReferenceState(uint value) => new SafeReferenceState(value);
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(SafeReferenceState value) => value.rawValue;
		
		/// <seealso cref="op_Implicit(uint)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static SafeReferenceState ToSafeReferenceState(uint value) => new SafeReferenceState(value);

		/// <seealso cref="op_Implicit(SafeReferenceState)"/>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(SafeReferenceState value) => value.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(SafeReferenceState other) => rawValue == other.rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is SafeReferenceState)) {
				return false;
			}

			return rawValue == ((SafeReferenceState) obj).rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() => rawValue.GetHashCode();
	}
}
