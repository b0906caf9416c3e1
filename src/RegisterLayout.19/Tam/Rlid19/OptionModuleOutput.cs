using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19
{
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class OptionModuleOutput: RegisterComposite
	{		
		OptionModuleOutput shadow;
		
		private OptionModuleOutput(
			RegisterComposite parent,
			OptionModuleOutput shadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var isShadow = shadow != null;
			this.shadow = isShadow ? shadow : this;
			var _hardwareId = this.AddTamReadonlyRegister<System.UInt32>(isShadow ? shadow.HardwareId : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "HardwareId", "-", "Option module identification" );
			if (_hardwareId != null)
			{
				_hardwareId.Converter = new HexRegisterValueConverter<System.UInt32>(_hardwareId);
			}
			var _hardwareRev = this.AddTamReadonlyRegister<System.UInt32>(isShadow ? shadow.HardwareRev : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "HardwareRev", "-", "Hardware Revision" );
			if (_hardwareRev != null)
			{
				_hardwareRev.Converter = new HexRegisterValueConverter<System.UInt32>(_hardwareRev);
			}
			var _hardwareSerial = this.AddTamReadonlyRegister<System.UInt32>(isShadow ? shadow.HardwareSerial : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "HardwareSerial", "-", "Hardware serial number" );
			var _firmwareRel = this.AddTamReadonlyRegister<System.UInt32>(isShadow ? shadow.FirmwareRel : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareRel", "-", "Firmware ID of the standard image (alternative)" );
			var _state = this.AddTamReadonlyRegister<System.UInt32>(isShadow ? shadow.State : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "-", "Boot flag bits" );
			if (_state != null)
			{
				_state.Converter = new HexRegisterValueConverter<System.UInt32>(_state);
			}
			var _firmwareRelFactory = this.AddTamReadonlyRegister<System.UInt32>(isShadow ? shadow.FirmwareRelFactory : null, isShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "FirmwareRelFactory", "-", "Firmware ID of the factory image" );
			var _analogIn = this.AddTamReadonlyArray<float>(isShadow? shadow.AnalogIn : null, isShadow, 8, access & RegisterAccess.Read, EditorBrowsableState.Always, "AnalogIn", "u", "Option module analog input voltage [V]" );
			var _raw = this.AddTamReadonlyArray<uint>(isShadow? shadow.Raw : null, isShadow, 5, access & RegisterAccess.Read, EditorBrowsableState.Always, "Raw", "-", "Option module raw inputs" );
			if (_raw != null)
			{
				_raw.ElementConverterFactory = (element) => new HexRegisterValueConverter<System.UInt32>(element);
			}
			var _xy = this.AddTamRegister<float>(isShadow? shadow.Xy : null, isShadow, access & default(RegisterAccess), EditorBrowsableState.Always, "Xy", "-", "Option module TOU1 analog input voltage [V]" );
		}
		
		internal static OptionModuleOutput CreateOptionModuleOutput(
			RegisterComposite parent,
			OptionModuleOutput shadow,
			bool needsShadow,
			uint offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new OptionModuleOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new OptionModuleOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}
		
		
		/// <summary>
		/// Option module identification [-]
		/// </summary>
		[Browsable(false)]
		[Description("Option module identification")]
		public TamReadonlyRegister<System.UInt32> HardwareId
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("HardwareId", out node);
				return node as TamReadonlyRegister<System.UInt32>;
			}
		}
		/// <summary>
		/// Hardware Revision [-]
		/// </summary>
		[Browsable(false)]
		[Description("Hardware Revision")]
		public TamReadonlyRegister<System.UInt32> HardwareRev
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("HardwareRev", out node);
				return node as TamReadonlyRegister<System.UInt32>;
			}
		}
		/// <summary>
		/// Hardware serial number [-]
		/// </summary>
		[Browsable(false)]
		[Description("Hardware serial number")]
		public TamReadonlyRegister<System.UInt32> HardwareSerial
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("HardwareSerial", out node);
				return node as TamReadonlyRegister<System.UInt32>;
			}
		}
		/// <summary>
		/// Firmware ID of the standard image (alternative) [-]
		/// </summary>
		[Browsable(false)]
		[Description("Firmware ID of the standard image (alternative)")]
		public TamReadonlyRegister<System.UInt32> FirmwareRel
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("FirmwareRel", out node);
				return node as TamReadonlyRegister<System.UInt32>;
			}
		}
		/// <summary>
		/// Boot flag bits [-]
		/// </summary>
		[Browsable(false)]
		[Description("Boot flag bits")]
		public TamReadonlyRegister<System.UInt32> State
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("State", out node);
				return node as TamReadonlyRegister<System.UInt32>;
			}
		}
		/// <summary>
		/// Firmware ID of the factory image [-]
		/// </summary>
		[Browsable(false)]
		[Description("Firmware ID of the factory image")]
		public TamReadonlyRegister<System.UInt32> FirmwareRelFactory
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("FirmwareRelFactory", out node);
				return node as TamReadonlyRegister<System.UInt32>;
			}
		}
		/// <summary>
		/// Option module analog input voltage [V][u]
		/// </summary>
		[Browsable(false)]
		[Description("Option module analog input voltage [V] [u]")]
		public TamReadonlyArray<float> AnalogIn
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("AnalogIn", out node);
				return node as TamReadonlyArray<float>;
			}
		}
		/// <summary>
		/// Option module raw inputs [-]
		/// </summary>
		[Browsable(false)]
		[Description("Option module raw inputs")]
		public TamReadonlyArray<System.UInt32> Raw
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("Raw", out node);
				return node as TamReadonlyArray<System.UInt32>;
			}
		}
		/// <summary>
		/// Option module TOU1 analog input voltage [V][-]
		/// </summary>
		TamRegister<float> Xy
		{
			get
			{
				IRegisterComponent node;
				TryGetNode("Xy", out node);
				return node as TamRegister<float>;
			}
		}
		
		public override uint ShadowOffset {
			get { return ((IRegisterComponent)shadow).Offset; }
		}
		
		public override bool IsCommittable {
			get { return this != shadow; }
		}
	}
}
