/*
 * Describes a local-bus register block as a composite of five child registers (Device, Address,
 * Data, FormatType and a Comment array) that can be paired with a read-only twin.
 * CreateLocalbusAccess builds the twin first when one is needed, places the main block directly
 * after it, and hands the twin to the private constructor. The constructor links each new child to
 * the twin's child of the same name. The typed properties find children again by the name strings
 * the constructor registers them under. ShadowOffset and IsCommittable both read the shadow field,
 * which is set once in the constructor.
 */
namespace Melbenex.Tam.Rlid19 {
	using Melbenex.Tam.Registers;
	using System;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.Remoting;
	using System.Runtime.Versioning;
	using System.Security.Permissions;
	using System.Runtime.CompilerServices;

/// <summary>
/// Access to registers connected to the local bus
/// 
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_L3005_PropertyGetAndSetNotAllowed", "Legacy code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_N0002_PropertyNameMustStartWithUppercaseLetter", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_N0004_PublicMemberMustStartWithUppercaseLetter", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_N0005_AbbreviationMustNotBeUppercase", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0501_ForFinalClassTypeOfMemberMustBeFinal", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0502_MemberDeclaredInFinalClassMustBeFinal", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0603_InternalsConstructorMustBeInternal", "Generated code.")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0701_MemberOrClassHasLayoutAttributes", "Generated code.")]
public sealed class LocalbusAccess : global::Melbenex.Tam.Registers.RegisterComposite {

	/// <summary>
	/// Points at the paired twin, or at this instance itself when none was given; it is never left
	/// null after construction, which ShadowOffset relies on.
	/// </summary>
	private LocalbusAccess shadow;

		/// <summary>
		/// Registers the children in the order written, each with the parent's access masked to its
		/// read and write bits, so flags outside ReadWrite never reach a child. Passing a shadow
		/// makes this instance the committable side of a pair.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0501_ForFinalClassTypeOfMemberMustBeFinal", "internal API")]
private LocalbusAccess(global::Melbenex.Tam.Registers.RegisterComposite parent, LocalbusAccess shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags)
  : base(parent, offset, access, browsableState, name, unit, description, tags) {
  // True when a twin was passed in; each child then receives the twin's child of the same name,
  // otherwise null.
  var isShadow = shadow != null;
  this.shadow = isShadow ? shadow : this;
  // Device
  var device = this.AddTamRegister(isShadow ? shadow.Device : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "Device", "-", "Peripheral device which does not necessarily need to exist");
  // Address
  var address = this.AddTamRegister(isShadow ? shadow.Address : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "Address", "-", "32-bit word address within the peripheral device register space");
  // Address is displayed in hexadecimal; the check skips converter setup when no register came
  // back.
  if (address != null) {
    address.Converter = new HexRegisterValueConverter(address);
  }
  // Data
  var data = this.AddTamRegister(isShadow ? shadow.Data : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "Data", "-", "Content of the register");
  // Data gets its own converter bound to it, while FormatType, registered next, gets no converter
  // and is hidden from editors with EditorBrowsableState.Never.
  if (data != null) {
    data.Converter = new UniversalRegisterValueConverter(data);
  }
  // FormatType
  var formatType = this.AddTamRegister(isShadow ? shadow.FormatType : null, isShadow, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Never, "FormatType", "-", "Specifies how to interpret Data");
  // Comment
  var comment = this.AddTamArray(isShadow ? shadow.Comment : null, isShadow, 4, access & global::Melbenex.Tam.Registers.RegisterAccess.ReadWrite, global::System.ComponentModel.EditorBrowsableState.Always, "Comment", "-", "The description of the peripheral register, when supplied by the user");
  // The whole Comment array is read as UTF-8 text, while each element on its own is shown in hex;
  // the factory makes a fresh converter every time it is called for an element.
  if (comment != null) {
    comment.Converter = new Utf8StringRegisterValueConverter(comment);
    comment.ElementConverterFactory = element => new HexRegisterValueConverter(element);
  }
}

[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AnalyzerRule_S0603_InternalsConstructorMustBeInternal", "internal API")]
internal static LocalbusAccess CreateLocalbusAccess(global::Melbenex.Tam.Registers.RegisterComposite parent, LocalbusAccess shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
  // A twin is built only when the caller wants one and did not supply it; a supplied twin is
  // reused as it is, and the offset is left untouched.
  if (shadow == null && needsShadow) {
    // The twin takes the caller's offset, only the Read bit of the requested access, and the
    // description "<Shadow>".
    shadow = new LocalbusAccess(parent, null, offset, access & global::Melbenex.Tam.Registers.RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
    // Moves the main block past the twin: an offset of 0x100 with a SingleSize of 0x40 puts the
    // twin at 0x100 and the main block at 0x140.
    offset += shadow.SingleSize;
  }
  // With needsShadow false and no twin given, the result is its own shadow, so IsCommittable is
  // false and ShadowOffset equals its own Offset.
  return new LocalbusAccess(parent, shadow, offset, access, browsableState, name, unit, description, tags);
}
#region "Device"

	/// <summary>
	/// Peripheral device which does not necessarily need to exist
	/// [-].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Peripheral device which does not necessarily need to exist")]
public global::Melbenex.Tam.Registers.TamRegister<LocalbusDeviceType> Device {
get {
  // The returned flag is ignored; the as cast turns a null or mismatched component into null, so
  // callers must check the result.
  TryGetNode("Device", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<LocalbusDeviceType>;
}
}
#endregion

#region "Address"

	/// <summary>
	/// 32-bit word address within the peripheral device register space
	/// [-].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("32-bit word address within the peripheral device register space")]
public global::Melbenex.Tam.Registers.TamRegister<int> Address {
get {
  TryGetNode("Address", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<int>;
}
}
#endregion

#region "Data"

	/// <summary>
	/// Content of the register
	/// [-].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Content of the register")]
public global::Melbenex.Tam.Registers.TamRegister<int> Data {
get {
  TryGetNode("Data", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<int>;
}
}
#endregion

#region "FormatType"

	/// <summary>
	/// Specifies how to interpret Data
	/// [-].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("Specifies how to interpret Data")]
	[global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
public global::Melbenex.Tam.Registers.TamRegister<UniversalRegisterType> FormatType {
get {
  TryGetNode("FormatType", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamRegister<UniversalRegisterType>;
}
}
#endregion

#region "Comment"

	/// <summary>
	/// The description of the peripheral register, when supplied by the user
	/// [-].
	/// </summary>
	[global::System.ComponentModel.BrowsableAttribute(false)]
	[global::System.ComponentModel.DescriptionAttribute("The description of the peripheral register, when supplied by the user")]
public global::Melbenex.Tam.Registers.TamArray<int> Comment {
get {
  TryGetNode("Comment", out global::Melbenex.Tam.Registers.IRegisterComponent component);
  return component as global::Melbenex.Tam.Registers.TamArray<int>;
}
}
#endregion

public override uint ShadowOffset {
get {
  // Reading through the interface returns the twin's Offset, which is 0x100 for the main block in
  // the CreateLocalbusAccess example.
  global::Melbenex.Tam.Registers.IRegisterComponent shadow = this.shadow;
  return shadow.Offset;
}
}

public override bool IsCommittable {
get {
  // True only for an instance built with a twin; a twin itself, or a block created without one,
  // points its shadow field at itself.
  return this != shadow;
}
}
}
}
