using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam.Periphery {
	using System;
	using System.CodeDom.Compiler;
	using Melbenex.TriaLink;
	
	public struct PulseTrainBaseConfiguration {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private ushort rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal PulseTrainBaseConfiguration(ushort rawValue) {
			this.rawValue = rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PulseTrainBaseConfiguration(PulseTrainMode mode, PulseTrainSource source, PulseTrainActiveLowSignal activeLowSignal) {
			if ((ushort)mode > 15) {
				throw new ArgumentOutOfRangeException("mode", mode, "Periphery: Value does not fit.");
			}
			if (((ushort)source << 4) > 16) {
				throw new ArgumentOutOfRangeException("source", source, "Periphery: Value does not fit.");
			}
			if (((ushort)activeLowSignal << 5) > 32) {
				throw new ArgumentOutOfRangeException("activeLowSignal", activeLowSignal, "Periphery: Value does not fit.");
			}
			this.rawValue = (ushort)((ushort)mode + ((ushort)source << 4) + ((ushort)activeLowSignal << 5));
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PulseTrainMode Mode {
			get {
				const ushort mask = (ushort)(0x01 | 0x02 | 0x04 | 0x08);
				return (PulseTrainMode)(this.rawValue & mask);
			}
			set {
				const ushort mask = (ushort)(0x01 | 0x02 | 0x04 | 0x08);
				if ((ushort)value > 15) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (ushort)((this.rawValue & ~mask) + (ushort)value);
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PulseTrainSource Source {
			get {
				const ushort mask = (ushort)(0x10);
				return (PulseTrainSource)((this.rawValue & mask) >> 4);
			}
			set {
				const ushort mask = (ushort)(0x10);
				if (((ushort)value << 4) > 16) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (ushort)((this.rawValue & ~mask) + ((ushort)value << 4));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PulseTrainActiveLowSignal ActiveLowSignal {
			get {
				const ushort mask = (ushort)(0x20);
				return (PulseTrainActiveLowSignal)((this.rawValue & mask) >> 5);
			}
			set {
				const ushort mask = (ushort)(0x20);
				if (((ushort)value << 5) > 32) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (ushort)((this.rawValue & ~mask) + ((ushort)value << 5));
			}
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(PulseTrainBaseConfiguration v1, PulseTrainBaseConfiguration v2) {
			return v1.Equals(v2);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(PulseTrainBaseConfiguration v1, PulseTrainBaseConfiguration v2) {
			return !v1.Equals(v2);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator PulseTrainBaseConfiguration(uint value) {
			return new PulseTrainBaseConfiguration((ushort)value);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(PulseTrainBaseConfiguration value) {
			return value.rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static PulseTrainBaseConfiguration ToPulseTrainBaseConfiguration(uint value) {
			return new PulseTrainBaseConfiguration((ushort)value);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(PulseTrainBaseConfiguration value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(PulseTrainBaseConfiguration other) {
			return this.rawValue == other.rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is PulseTrainBaseConfiguration)) {
				return false;
			}
			return this.rawValue == ((PulseTrainBaseConfiguration)obj).rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return this.rawValue.GetHashCode();
		}
	}
	
	/// <summary>
	/// <para>The type of register that represents PulseTrainBaseConfiguration.</para>
	/// <para>Basic configuration of the pulse train for synchronously driven serial interfaces.</para>
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyPulseTrainBaseConfiguration : PeripheryUInt {
		
		internal PeripheryReadonlyPulseTrainBaseConfiguration(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
				base(device, name, description, "-", access, address, 32) {
		}

		public PulseTrainBaseConfiguration ReadValue() {
			return (PulseTrainBaseConfiguration)base.ReadValue();
		}
	}
	
	/// <summary>
	/// <para>The type of register that represents PulseTrainBaseConfiguration.</para>
	/// <para>Basic configuration of the pulse train for synchronously driven serial interfaces.</para>
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryPulseTrainBaseConfiguration : PeripheryReadonlyPulseTrainBaseConfiguration {

		internal PeripheryPulseTrainBaseConfiguration(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
				base(device, name, description, access, address) {
		}
		
		public void WriteValue(PulseTrainBaseConfiguration value) {
			base.WriteValue((uint)value);
		}
	}
}
