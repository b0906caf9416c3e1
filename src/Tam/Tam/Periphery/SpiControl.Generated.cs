using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam.Periphery {
	using System;
	using System.CodeDom.Compiler;
	using Melbenex.TriaLink;
	
	public struct SpiControl {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private uint rawValue;
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal SpiControl(uint rawValue) {
			this.rawValue = rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public SpiControl(bool enabled, bool lsbFirst, bool clockPolarity, bool clockPhase, bool chipSelect, byte dataLength, ushort clockDivider) {
			if ((uint)(dataLength << 8) > 7936) {
				throw new ArgumentOutOfRangeException("dataLength", dataLength, "Periphery: Value does not fit.");
			}
			if ((uint)(clockDivider << 16) > 4294901760) {
				throw new ArgumentOutOfRangeException("clockDivider", clockDivider, "Periphery: Value does not fit.");
			}
			this.rawValue = (uint)((enabled? 1 : 0) 
						+ ((lsbFirst ? 1 : 0) << 2) 
						+ (((clockPolarity ? 1 : 0)) << 3) 
						+ (((clockPhase ? 1 : 0)) << 4) 
						+ (((chipSelect ? 1 : 0)) << 5)) 
						+ ((uint)dataLength << 8) 
						+ ((uint)clockDivider << 16);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Enabled {
			get {
				const uint mask = (uint)(0x01);
				return (this.rawValue & mask) == 1;
			}
			set {
				const uint mask = (uint)(0x01);
				this.rawValue = (uint)((this.rawValue & ~mask) + (uint)(value ? 1 : 0));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool LsbFirst {
			get {
				const uint mask = (uint)(0x04);
				return ((this.rawValue & mask) >> 2) == 1;
			}
			set {
				const uint mask = (uint)(0x04);
				this.rawValue = (uint)((this.rawValue & ~mask) + (uint)((value ? 1 : 0) << 2));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool ClockPolarity {
			get {
				const uint mask = (uint)(0x08);
				return ((this.rawValue & mask) >> 3) == 1;
			}
			set {
				const uint mask = (uint)(0x08);
				this.rawValue = (uint)((this.rawValue & ~mask) + (uint)((value ? 1 : 0) << 3));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool ClockPhase {
			get {
				const uint mask = (uint)(0x10);
				return ((this.rawValue & mask) >> 4) == 1;
			}
			set {
				const uint mask = (uint)(0x10);
				this.rawValue = (uint)((this.rawValue & ~mask) + (uint)((value ? 1 : 0) << 4));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool ChipSelect {
			get {
				const uint mask = (uint)(0x20);
				return ((this.rawValue & mask) >> 5) == 1;
			}
			set {
				const uint mask = (uint)(0x20);
				this.rawValue = (uint)((this.rawValue & ~mask) + (uint)((value ? 1 : 0) << 5));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public byte DataLength {
			get {
				const uint mask = (uint)(0x1f << 8);
				return (byte)((this.rawValue & mask) >> 8);
			}
			set {
				const uint mask = (uint)(0x1f << 8);
				if ((uint)(value << 8) > 7936) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~mask) + (uint)(value << 8));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public ushort ClockDivider {
			get {
				const uint mask = (uint)0xffff << 16;
				return (ushort)((this.rawValue & mask) >> 16);
			}
			set {
				if ((uint)(value << 16) > 4294901760) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue =  (uint)(this.rawValue & 0xffff) + ((uint)value << 16);
			}
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(SpiControl v1, SpiControl v2) {
			return v1.Equals(v2);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(SpiControl v1, SpiControl v2) {
			return !v1.Equals(v2);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator SpiControl(uint value) {
			return new SpiControl(value);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(SpiControl value) {
			return value.rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static SpiControl ToSpiControl(uint value) {
			return new SpiControl(value);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(SpiControl value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(SpiControl other) {
			return this.rawValue == other.rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is SpiControl)) {
				return false;
			}
			return this.rawValue == ((SpiControl)obj).rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return this.rawValue.GetHashCode();
		}
	}
	
	/// <summary>
	/// <para>The type of register that represents SpiControl.</para>
	/// <para>Control register of the serial peripheral interface.</para>
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlySpiControl : PeripheryUInt {
		
		internal PeripheryReadonlySpiControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
				base(device, name, description, "-", access, address, 32) {
		}

		public SpiControl ReadValue() {
			return (SpiControl)base.ReadValue();
		}
	}
	
	/// <summary>
	/// <para>The type of register that represents SpiControl.</para>
	/// <para>Control register of the serial peripheral interface.</para>
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripherySpiControl : PeripheryReadonlySpiControl {

		internal PeripherySpiControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : 
				base(device, name, description, access, address) {
		}
		
		public void WriteValue(SpiControl value) {
			base.WriteValue((uint)value);
		}
	}
}
