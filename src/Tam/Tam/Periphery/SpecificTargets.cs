namespace Melbenex.Tam.Periphery {
    #pragma warning disable 0612 // Object or class member is obsolete
    #pragma warning disable 1591 // Missing XML comment for publicly visible type or member
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Reflection;
	using Melbenex.Tam.Periphery;
	using System.CodeDom.Compiler;
	using System.Linq;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using Melbenex.Tam;

	partial class SafetyIIMonitorDevice {
		
		private const uint SafeFuncAxis0BaseAddress = 768u;

		private const uint SafeFuncAxis1BaseAddress = 1024u;

		private const uint SafeFuncRegisterCount = 7u;

		public void AddSafeFunctionsToDevice() {
			SafeFunctions = new [] {
				(from i in Enumerable.Range(0, 11)
				 select new PeripherySafeFunctionConfig(
					 this,
					 "SafeFunction_Axis0_" + i,
					 "SafeFunction_Axis0_" + i + " configuration",
					 SafeFuncAxis0BaseAddress + (uint)i * SafeFuncRegisterCount
				 )).ToArray(),
				 (from i in Enumerable.Range(0, 11)
				 select new PeripherySafeFunctionConfig(
					 this,
					 "SafeFunction_Axis1_" + i,
					 "SafeFunction_Axis1_" + i + " configuration",
					 SafeFuncAxis1BaseAddress + (uint)i * SafeFuncRegisterCount
				 )).ToArray()
			};
		}

		public IReadOnlyList<IReadOnlyList<PeripherySafeFunctionConfig>> SafeFunctions { get; private set; }
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct LogicInputConfig {
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private uint rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal LogicInputConfig(uint rawValue) {
			this.rawValue = rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public LogicInputConfig(DigInputChannelSelection digInpSelect, AxisIndex axis, DigInputLogic digInpLogic, uint inconsistencyTime, LogInputTestMode testMode) {
			if ((uint)digInpSelect > 15) {
				throw new ArgumentOutOfRangeException("digInpSelect", digInpSelect, "Periphery: Value does not fit.");
			}
			if ((uint)axis << 4 > 16) {
				throw new ArgumentOutOfRangeException("axis", axis, "Periphery: Value does not fit.");
			}
			if ((uint)digInpLogic << 5 > 32) {
				throw new ArgumentOutOfRangeException("digInpLogic", digInpLogic, "Periphery: Value does not fit.");
			}
			if (inconsistencyTime << 8 > 65280) {
				throw new ArgumentOutOfRangeException("inconsistencyTime", inconsistencyTime, "Periphery: Value does not fit.");
			}
			if ((uint)testMode << 16 > 196608) {
				throw new ArgumentOutOfRangeException("testMode", testMode, "Periphery: Value does not fit.");
			}
			this.rawValue = (uint)digInpSelect + ((uint)axis << 4) + ((uint)digInpLogic << 5) + (inconsistencyTime << 8) + ((uint)testMode << 16);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public DigInputChannelSelection DigInpSelect {
			get {
				return (DigInputChannelSelection)(int)(this.rawValue & 15);
			}
			set {
				if ((uint)value > 15) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~(ulong)15) + (uint)value);
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public AxisIndex Axis {
			get {
				return (AxisIndex)(int)((this.rawValue & 16) >> 4);
			}
			set {
				if ((uint)value << 4 > 16) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~(ulong)16) + ((uint)value << 4));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public DigInputLogic DigInpLogic {
			get {
				return (DigInputLogic)(int)((this.rawValue & 32) >> 5);
			}
			set {
				if ((uint)value << 5 > 32) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~(ulong)32) + ((uint)value << 5));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public uint InconsistencyTime {
			get {
				return (this.rawValue & 65280) >> 8;
			}
			set {
				if (value << 8 > 65280) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~(ulong)65280) + (value << 8));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public LogInputTestMode TestMode {
			get {
				return (LogInputTestMode)(int)((this.rawValue & 196608) >> 16);
			}
			set {
				if ((uint)value << 16 > 196608) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~(ulong)196608) + ((uint)value << 16));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator 
		==(LogicInputConfig v1, LogicInputConfig v2) {
			return v1.Equals(v2);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator 
		!=(LogicInputConfig v1, LogicInputConfig v2) {
			return !v1.Equals(v2);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator 
		LogicInputConfig(uint value) {
			return new LogicInputConfig(value);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(LogicInputConfig value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static LogicInputConfig ToLogicInputConfig(uint value) {
			return new LogicInputConfig(value);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(LogicInputConfig value) {
			return value.rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(LogicInputConfig other) {
			return this.rawValue == other.rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is LogicInputConfig)) {
				return false;
			}
			return this.rawValue == ((LogicInputConfig)obj).rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return this.rawValue.GetHashCode();
		}
	}
	
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct StoInputConfig {
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private uint rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal StoInputConfig(uint rawValue) {
			this.rawValue = rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public StoInputConfig(uint inconsistencyTime, StoInputTestMode testMode) {
			if (inconsistencyTime << 8 > 65280) {
				throw new ArgumentOutOfRangeException("inconsistencyTime", inconsistencyTime, "Periphery: Value does not fit.");
			}
			if ((uint)testMode << 16 > 196608) {
				throw new ArgumentOutOfRangeException("testMode", testMode, "Periphery: Value does not fit.");
			}
			this.rawValue = (inconsistencyTime << 8) + ((uint)testMode << 16);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public uint InconsistencyTime {
			get {
				return (this.rawValue & 65280) >> 8;
			}
			set {
				if (value << 8 > 65280) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~(ulong)65280) + (value << 8));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public StoInputTestMode TestMode {
			get {
				return (StoInputTestMode)(int)((this.rawValue & 196608) >> 16);
			}
			set {
				if ((uint)value << 16 > 196608) {
					throw new ArgumentOutOfRangeException("value", value, "Periphery: Value does not fit.");
				}
				this.rawValue = (uint)((this.rawValue & ~(ulong)196608) + ((uint)value << 16));
			}
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator 
		==(StoInputConfig v1, StoInputConfig v2) {
			return v1.Equals(v2);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator 
		!=(StoInputConfig v1, StoInputConfig v2) {
			return !v1.Equals(v2);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator 
		StoInputConfig(uint value) {
			return new StoInputConfig(value);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(StoInputConfig value) {
			return value.rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static StoInputConfig ToStoInputConfig(uint value) {
			return new StoInputConfig(value);
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(StoInputConfig value) {
			return value.rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(StoInputConfig other) {
			return this.rawValue == other.rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) {
			if (!(obj is StoInputConfig)) {
				return false;
			}
			return this.rawValue == ((StoInputConfig)obj).rawValue;
		}
		
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() {
			return this.rawValue.GetHashCode();
		}
	}
}
