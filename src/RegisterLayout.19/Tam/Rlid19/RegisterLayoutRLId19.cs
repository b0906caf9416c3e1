namespace Melbenex.Tam.Rlid19 {
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
using Csharp = System;
using GL = Melbenex.Tam.Registers;
using RegDev = Melbenex.Tam;

[GeneratedCode("RegistersToCsharp.xsl", "37655")]
public sealed class TableDimension : RegisterComposite
{
	TableDimension shadow;
	TableDimension(
		GL.RegisterComposite parent, TableDimension shadow,
		uint offset,
		RegisterAccess access, EditorBrowsableState browsableState,
		String name, String unit, String description,
		params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags)
	{
		var hasShadow = shadow != null;
		this.shadow = hasShadow ? shadow : this;
		this.AddTamRegister<Int32>(hasShadow ? shadow.Size : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Size", "-", "The size of this dimension");
		this.AddTamRegister<Int32>(hasShadow ? shadow.Source : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Never, "Source", "-", "The source for the value of this dimension");
		this.AddTamRegister<float>(hasShadow ? shadow.StartValue : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "StartValue", "-", "The position of the first data point of this dimension");
		this.AddTamRegister<float>(hasShadow ? shadow.Distance : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Distance", "-", "The distance between data points in this dimension");
	}
	
	internal static TableDimension CreateTableDimension(
		GL.RegisterComposite parent, TableDimension shadow, bool needsShadow,
		uint offset,
		RegisterAccess access, EditorBrowsableState browsableState,
		String name, String unit, String description,
		params RegisterTagAttribute[] tags)
	{
		if (shadow == null && needsShadow) {
			shadow = new TableDimension(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
			offset += ((GL.RegisterComponent)shadow).SingleSize;
		}
		return new TableDimension(parent, shadow, offset, access, browsableState, name, unit, description, tags);
	}
	
	///<summary>The size of this dimension</summary>
	[Browsable(false), Description("The size of this dimension")]
	public TamRegister<Int32> Size {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Size", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>The source for the value of this dimension</summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("The source for the value of this dimension")]
	public TamRegister<Int32> Source {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Source", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>The position of the first data point of this dimension</summary>
	[Browsable(false), Description("The position of the first data point of this dimension")]
	public TamRegister<float> StartValue {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("StartValue", out node);
			return node as TamRegister<float>;
		}
	}
	
	///<summary>The distance between data points in this dimension</summary>
	[Browsable(false), Description("The distance between data points in this dimension")]
	public TamRegister<float> Distance {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Distance", out node);
			return node as TamRegister<float>;
		}
	}
	
	public override uint ShadowOffset { get { return ((GL.IRegisterComponent)this.shadow).Offset; } }
	public override bool IsCommittable { get { return (object)this != (object)this.shadow; } }
}

[GeneratedCode("RegistersToCsharp.xsl", "37655")]
public sealed class TableHeader : RegisterComposite
{
	TableHeader shadow;
	TableHeader(
		GL.RegisterComposite parent, TableHeader shadow,
		uint offset,
		RegisterAccess access, EditorBrowsableState browsableState,
		String name, String unit, String description,
		params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags)
	{
		this.IsRecord = true;
		var hasShadow = shadow != null;
		this.shadow = hasShadow ? shadow : this;
		this.AddTamRegister<Boolean>(hasShadow ? shadow.Persistent : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Persistent", "-", "This table should be stored permanently in the flash");
		this.AddTamRegister<Boolean>(hasShadow ? shadow.Hidden : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Never, "Hidden", "-", "Hide this table against HTTP access");
		this.AddTamRegister<Int32>(hasShadow ? shadow.Pad3 : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Never, "Pad3", "-", "Destination uri");
		this.AddTamRegister<ChecksumMode>(hasShadow ? shadow.ChecksumMode : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "ChecksumMode", "-", "The table checksum mode");
		TamArray<int>
			array = this.AddTamArray<int>(hasShadow ? shadow.Checksum : null, hasShadow, 12, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Checksum", "1", "The checksum SHA3 (NIST) over the table header and data. Set checksum to zero and mode to Check before calculating the checksum");
		if (array != null) {
			array.ElementConverterFactory = element => new HexRegisterValueConverter(element);
		}
		TamRegister<long>
			date = this.AddTamRegister<long>(hasShadow ? shadow.Date : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Date", "-", "The date");
		if (date != null) {
			date.Converter = new UnixTimeRegisterValueConverter(date);
		}
		this.AddTamRegister<Int32>(hasShadow ? shadow.Type : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Never, "Type", "-", "The type of the table");
		this.AddTamRegister<Int32>(hasShadow ? shadow.Id : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Id", "-", "User specified ID");
		array = this.AddTamArray<int>(hasShadow ? shadow.Description : null, hasShadow, 16, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Description", "-", "The description of this table as a string");
		if (array != null) {
			array.Converter = new Utf8StringRegisterValueConverter(array);
			array.ElementConverterFactory = element => new HexRegisterValueConverter(element);
		}
		this.AddTamRegister<Int32>(hasShadow ? shadow.RowSize : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "RowSize", "-", "Number of words in a row");
		this.AddTamRegister<Int32>(hasShadow ? shadow.Destination : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Never, "Destination", "-", "x");
		this.AddTamRegister<Int32>(hasShadow ? shadow.Activation : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Never, "Activation", "-", "When is this table activated");
		this.AddTamRegister<Int32>(hasShadow ? shadow.Pad2 : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Never, "Pad2", "-", "Destination uri");
		TableDimension
			d4 = TableDimension.CreateTableDimension(this, hasShadow ? shadow.Dim1 : null, hasShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Dim1", "-", "Properties of the first dimension");
		this.AddComponent(d4);
		TableDimension
			d5 = TableDimension.CreateTableDimension(this, hasShadow ? shadow.Dim2 : null, hasShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Dim2", "-", "Properties of the second dimension");
		this.AddComponent(d5);
		TableDimension
			d6 = TableDimension.CreateTableDimension(this, hasShadow ? shadow.Dim3 : null, hasShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Dim3", "-", "Properties of the third dimension");
		this.AddComponent(d6);
	}
	
	internal static TableHeader CreateTableHeader(
		GL.RegisterComposite parent, TableHeader shadow, bool needsShadow,
		uint offset,
		RegisterAccess access, EditorBrowsableState browsableState,
		String name, String unit, String description,
		params RegisterTagAttribute[] tags)
	{
		if (shadow == null && needsShadow) {
			shadow = new TableHeader(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
			offset += ((GL.RegisterComponent)shadow).SingleSize;
		}
		return new TableHeader(parent, shadow, offset, access, browsableState, name, unit, description, tags);
	}
	
	///<summary>This table should be stored permanently in the flash</summary>
	[Browsable(false), Description("This table should be stored permanently in the flash")]
	public TamRegister<Boolean> Persistent {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Persistent", out node);
			return node as TamRegister<Boolean>;
		}
	}
	
	///<summary>Hide this table against HTTP access</summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("Hide this table against HTTP access")]
	public TamRegister<Boolean> Hidden {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Hidden", out node);
			return node as TamRegister<Boolean>;
		}
	}
	
	///<summary>Destination uri</summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("Destination uri")]
	public TamRegister<Int32> Pad3 {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Pad3", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>The table checksum mode</summary>
	[Browsable(false), Description("The table checksum mode")]
	public TamRegister<ChecksumMode> ChecksumMode {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("ChecksumMode", out node);
			return node as TamRegister<ChecksumMode>;
		}
	}
	
	///<summary>The checksum SHA3 (NIST) over the table header and data. Set checksum to zero and mode to Check before calculating the checksum [1]</summary>
	[Browsable(false), Description("The checksum SHA3 (NIST) over the table header and data. Set checksum to zero and mode to Check before calculating the checksum [1]")]
	public TamArray<int> Checksum {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Checksum", out node);
			return node as TamArray<int>;
		}
	}
	
	///<summary>The date</summary>
	[Browsable(false), Description("The date")]
	public TamRegister<long> Date {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Date", out node);
			return node as TamRegister<long>;
		}
	}
	
	///<summary>The type of the table</summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("The type of the table")]
	public TamRegister<Int32> Type {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Type", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>User specified ID</summary>
	[Browsable(false), Description("User specified ID")]
	public TamRegister<Int32> Id {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Id", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>The description of this table as a string</summary>
	[Browsable(false), Description("The description of this table as a string")]
	public TamArray<int> Description {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Description", out node);
			return node as TamArray<int>;
		}
	}
	
	///<summary>Number of words in a row</summary>
	[Browsable(false), Description("Number of words in a row")]
	public TamRegister<Int32> RowSize {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("RowSize", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>x</summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("x")]
	public TamRegister<Int32> Destination {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Destination", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>When is this table activated</summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("When is this table activated")]
	public TamRegister<Int32> Activation {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Activation", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>Destination uri</summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("Destination uri")]
	public TamRegister<Int32> Pad2 {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Pad2", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>Properties of the first dimension</summary>
	[Browsable(false), Description("Properties of the first dimension")]
	public TableDimension Dim1 {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Dim1", out node);
			return node as TableDimension;
		}
	}
	
	///<summary>Properties of the second dimension</summary>
	[Browsable(false), Description("Properties of the second dimension")]
	public TableDimension Dim2 {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Dim2", out node);
			return node as TableDimension;
		}
	}
	
	///<summary>Properties of the third dimension</summary>
	[Browsable(false), Description("Properties of the third dimension")]
	public TableDimension Dim3 {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Dim3", out node);
			return node as TableDimension;
		}
	}
	
	public override uint ShadowOffset { get { return ((GL.IRegisterComponent)this.shadow).Offset; } }
	public override bool IsCommittable { get { return (object)this != (object)this.shadow; } }
}

[GeneratedCode("RegistersToCsharp.xsl", "37655")]
public sealed class TableData : RegisterComposite
{
	TableData shadow;
	TableData(
		GL.RegisterComposite parent, TableData shadow,
		uint offset,
		RegisterAccess access, EditorBrowsableState browsableState,
		String name, String unit, String description,
		params RegisterTagAttribute[] tags)
		: base(parent, offset, access, browsableState, name, unit, description, tags)
	{
		var hasShadow = shadow != null;
		this.shadow = hasShadow ? shadow : this;
		this.AddTamRegister<Int32>(hasShadow ? shadow.Index : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Index", "-", "Specify the index at which data is to be read for the entries below");
		this.AddTamRegister<float>(hasShadow ? shadow.Float : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Float", "-", "32-bit floating point representation of the cell");
		this.AddTamRegister<Int32>(hasShadow ? shadow.Integer : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Integer", "-", "32-bit integer representation of the cell");
		this.AddTamRegister<double>(hasShadow ? shadow.Double : null, hasShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Double", "-", "64-bit floating point representation of the cell");
	}
	
	internal static TableData CreateTableData(
		GL.RegisterComposite parent, TableData shadow, bool needsShadow,
		uint offset,
		RegisterAccess access, EditorBrowsableState browsableState,
		String name, String unit, String description,
		params RegisterTagAttribute[] tags)
	{
		if (shadow == null && needsShadow) {
			shadow = new TableData(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
			offset += ((GL.RegisterComponent)shadow).SingleSize;
		}
		return new TableData(parent, shadow, offset, access, browsableState, name, unit, description, tags);
	}
	
	///<summary>Specify the index at which data is to be read for the entries below</summary>
	[Browsable(false), Description("Specify the index at which data is to be read for the entries below")]
	public TamRegister<Int32> Index {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Index", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>32-bit floating point representation of the cell</summary>
	[Browsable(false), Description("32-bit floating point representation of the cell")]
	public TamRegister<float> Float {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Float", out node);
			return node as TamRegister<float>;
		}
	}
	
	///<summary>32-bit integer representation of the cell</summary>
	[Browsable(false), Description("32-bit integer representation of the cell")]
	public TamRegister<Int32> Integer {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Integer", out node);
			return node as TamRegister<Int32>;
		}
	}
	
	///<summary>64-bit floating point representation of the cell</summary>
	[Browsable(false), Description("64-bit floating point representation of the cell")]
	public TamRegister<double> Double {
		get {
			GL.IRegisterComponent node;
			this.TryGetNode("Double", out node);
			return node as TamRegister<double>;
		}
	}
	
	public override uint ShadowOffset { get { return ((GL.IRegisterComponent)this.shadow).Offset; } }
	public override bool IsCommittable { get { return (object)this != (object)this.shadow; } }
}
}
