using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using Melbenex;
using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid17 {
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class LocalbusAccess: RegisterComposite {

		private LocalbusAccess shadow;

		private LocalbusAccess(RegisterComposite parent, LocalbusAccess shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			{var u = AddTamRegister<LocalbusDeviceType>(shadow?.Device, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Device", "", "Peripheral device");
			}{var u = AddTamRegister<int>(shadow?.Address, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Address", "-", "32-bit word address within the peripheral device register space");
				if (u != null) u.Converter = new HexRegisterValueConverter(u);
}{var u = AddTamRegister<int>(shadow?.Data, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Data", "-", "Content of the register");
				if (u != null) u.Converter = new UniversalRegisterValueConverter(u);
}{var u = AddTamRegister<UniversalRegisterType>(shadow?.FormatType, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Never, "FormatType", "-", "Specifies how to interpret Data");
			}{var u = AddTamArray<int>(shadow?.Comment, needsShadow, 4, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Comment", "-", "The description of the peripheral register, when supplied by the user");
				if (u != null) u.Converter = new StringRegisterValueConverter(u);
				if (u != null) u.ElementConverterFactory = element => new HexRegisterValueConverter(element);
}}

		internal static LocalbusAccess CreateLocalbusAccess(RegisterComposite parent, LocalbusAccess shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new LocalbusAccess(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new LocalbusAccess(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>[] Peripheral device </summary>
		[Browsable(false), Description("Peripheral device []")]
		public TamRegister<LocalbusDeviceType> Device { get { return this[0] as TamRegister<LocalbusDeviceType>; } }

		/// <summary>[-] 32-bit word address within the peripheral device register space </summary>
		[Browsable(false), Description("32-bit word address within the peripheral device register space")]
		public TamRegister<Int32> Address { get { return this[1] as TamRegister<Int32>; } }

		/// <summary>[-] Content of the register </summary>
		[Browsable(false), Description("Content of the register")]
		public TamRegister<Int32> Data { get { return this[2] as TamRegister<Int32>; } }

		/// <summary>[-] Specifies how to interpret Data </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("Specifies how to interpret Data")]
		public TamRegister<Melbenex.Tam.Registers.UniversalRegisterType> FormatType { get { return this[3] as TamRegister<Melbenex.Tam.Registers.UniversalRegisterType>; } }

		/// <summary>[-] The description of the peripheral register, when supplied by the user </summary>
		[Browsable(false), Description("The description of the peripheral register, when supplied by the user")]
		public TamArray<Int32> Comment { get { return this[4] as TamArray<Int32>; } }

		public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }

		public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
	}
}
