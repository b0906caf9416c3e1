#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class Table : RegisterComposite {
		Table shadow;

		Table(RegisterComposite parent, Table shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		var NeedsShadow = shadow != null;
			this.shadow = NeedsShadow ? shadow : this;
			var _Command = AddTamRegister<TableCommand>(NeedsShadow ? shadow.Command : null, NeedsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Command", "-", "command the table");
			var _State = AddTamReadonlyRegister<Int32>(NeedsShadow ? shadow.State : null, NeedsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "-", "state of the table (Disabled, Volatile, Loading, Permanent)");
			var _Header = TableHeader.CreateTableHeader(this, NeedsShadow ? shadow.Header : null, NeedsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Header", "-", "header of the table");
			AddComponent(_Header);
			var _Data = TableData.CreateTableData(this, NeedsShadow ? shadow.Data : null, NeedsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Data", "-", "data of the table");
			AddComponent(_Data);
		}

		internal static Table CreateTable(RegisterComposite parent, Table shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if((shadow == null) && needsShadow) {
				shadow = new Table(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new Table(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// command the table
		/// </summary>
		[Browsable(false), Description("command the table")]
		public TamRegister<TableCommand> Command => TryGetNode(nameof(Command), out IRegisterComponent result) ? result as TamRegister<TableCommand> : null;

		/// <summary>
		/// state of the table (Disabled, Volatile, Loading, Permanent)
		/// </summary>
		[Browsable(false), Description("state of the table (Disabled, Volatile, Loading, Permanent)")]
		public TamReadonlyRegister<Int32> State => TryGetNode(nameof(State), out IRegisterComponent result) ? result as TamReadonlyRegister<Int32> : null;

		/// <summary>
		/// header of the table
		/// </summary>
		[Browsable(false), Description("header of the table")]
		public TableHeader Header => TryGetNode(nameof(Header), out IRegisterComponent result) ? result as TableHeader : null;

		/// <summary>
		/// data of the table
		/// </summary>
		[Browsable(false), Description("data of the table")]
		public TableData Data => TryGetNode(nameof(Data), out IRegisterComponent result) ? result as TableData : null;

		/// <inheritdoc/>
		public override UInt32 ShadowOffset => ((IRegisterComponent)shadow).Offset;
		/// <inheritdoc/>
		public override Boolean IsCommittable => !Object.ReferenceEquals(this, shadow);
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class Tables : RegisterComposite {
		Tables shadow;

		Tables(RegisterComposite parent, Tables shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		var NeedsShadow = shadow != null;
			this.shadow = NeedsShadow ? shadow : this;
			var _Small1 = Table.CreateTable(this, NeedsShadow ? shadow.Small1 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Small1", "-", "Data of one table");
			AddComponent(_Small1);
			var _Small2 = Table.CreateTable(this, NeedsShadow ? shadow.Small2 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Small2", "-", "Data of one table");
			AddComponent(_Small2);
			var _Small3 = Table.CreateTable(this, NeedsShadow ? shadow.Small3 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Small3", "-", "Data of one table");
			AddComponent(_Small3);
			var _Small4 = Table.CreateTable(this, NeedsShadow ? shadow.Small4 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Small4", "-", "Data of one table");
			AddComponent(_Small4);
			var _Small5 = Table.CreateTable(this, NeedsShadow ? shadow.Small5 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Small5", "-", "Data of one table");
			AddComponent(_Small5);
			var _Small6 = Table.CreateTable(this, NeedsShadow ? shadow.Small6 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Small6", "-", "Data of one table");
			AddComponent(_Small6);
			var _Small7 = Table.CreateTable(this, NeedsShadow ? shadow.Small7 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Small7", "-", "Data of one table");
			AddComponent(_Small7);
			var _Small8 = Table.CreateTable(this, NeedsShadow ? shadow.Small8 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Small8", "-", "Data of one table");
			AddComponent(_Small8);
			var _Large1 = Table.CreateTable(this, NeedsShadow ? shadow.Large1 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Large1", "-", "Data of one table");
			AddComponent(_Large1);
			var _Large2 = Table.CreateTable(this, NeedsShadow ? shadow.Large2 : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Large2", "-", "Data of one table");
			AddComponent(_Large2);
		}

		internal static Tables CreateTables(RegisterComposite parent, Tables shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if((shadow == null) && needsShadow) {
				shadow = new Tables(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new Tables(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Small1 => TryGetNode(nameof(Small1), out IRegisterComponent result) ? result as Table : null;

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Small2 => TryGetNode(nameof(Small2), out IRegisterComponent result) ? result as Table : null;

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Small3 => TryGetNode(nameof(Small3), out IRegisterComponent result) ? result as Table : null;

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Small4 => TryGetNode(nameof(Small4), out IRegisterComponent result) ? result as Table : null;

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Small5 => TryGetNode(nameof(Small5), out IRegisterComponent result) ? result as Table : null;

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Small6 => TryGetNode(nameof(Small6), out IRegisterComponent result) ? result as Table : null;

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Small7 => TryGetNode(nameof(Small7), out IRegisterComponent result) ? result as Table : null;

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Small8 => TryGetNode(nameof(Small8), out IRegisterComponent result) ? result as Table : null;

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Large1 => TryGetNode(nameof(Large1), out IRegisterComponent result) ? result as Table : null;

		/// <summary>
		/// Data of one table
		/// </summary>
		[Browsable(false), Description("Data of one table")]
		public Table Large2 => TryGetNode(nameof(Large2), out IRegisterComponent result) ? result as Table : null;

		/// <inheritdoc/>
		public override UInt32 ShadowOffset => ((IRegisterComponent)shadow).Offset;
		/// <inheritdoc/>
		public override Boolean IsCommittable => !Object.ReferenceEquals(this, shadow);
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class ActualData : RegisterComposite {
		ActualData shadow;

		ActualData(RegisterComposite parent, ActualData shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		var NeedsShadow = shadow != null;
			this.shadow = NeedsShadow ? shadow : this;
			var _Position = AddTamRegister<Double>(NeedsShadow ? shadow.Position : null, NeedsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Position", "[L]", "Actual Position in the master coordinate system, see AN113");
			var _Velocity = AddTamRegister<Single>(NeedsShadow ? shadow.Velocity : null, NeedsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Velocity", "[L]/s", "Actual velocity in the master coordinate system, see AN113");
			var _Error = AddTamRegister<Single>(NeedsShadow ? shadow.Error : null, NeedsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Error", "[L]", "Actual position error in the master coordinate system, see AN113");
		}

		internal static ActualData CreateActualData(RegisterComposite parent, ActualData shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if((shadow == null) && needsShadow) {
				shadow = new ActualData(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new ActualData(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Actual Position in the master coordinate system, see AN113 [[L]]
		/// </summary>
		[Browsable(false), Description("Actual Position in the master coordinate system, see AN113 [[L]]")]
		public TamRegister<Double> Position => TryGetNode(nameof(Position), out IRegisterComponent result) ? result as TamRegister<Double> : null;

		/// <summary>
		/// Actual velocity in the master coordinate system, see AN113 [[L]/s]
		/// </summary>
		[Browsable(false), Description("Actual velocity in the master coordinate system, see AN113 [[L]/s]")]
		public TamRegister<Single> Velocity => TryGetNode(nameof(Velocity), out IRegisterComponent result) ? result as TamRegister<Single> : null;

		/// <summary>
		/// Actual position error in the master coordinate system, see AN113 [[L]]
		/// </summary>
		[Browsable(false), Description("Actual position error in the master coordinate system, see AN113 [[L]]")]
		public TamRegister<Single> Error => TryGetNode(nameof(Error), out IRegisterComponent result) ? result as TamRegister<Single> : null;

		/// <inheritdoc/>
		public override UInt32 ShadowOffset => ((IRegisterComponent)shadow).Offset;
		/// <inheritdoc/>
		public override Boolean IsCommittable => !Object.ReferenceEquals(this, shadow);
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class PathPlannerTripplet : RegisterComposite {
		PathPlannerTripplet shadow;

		PathPlannerTripplet(RegisterComposite parent, PathPlannerTripplet shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		var NeedsShadow = shadow != null;
			this.shadow = NeedsShadow ? shadow : this;
			var _Position = AddTamRegister<Double>(NeedsShadow ? shadow.Position : null, NeedsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Position", "[L]", "Commanded position in the motor coordinate system, see AN113");
			var _Velocity = AddTamRegister<Single>(NeedsShadow ? shadow.Velocity : null, NeedsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Velocity", "[L]/s", "Commanded velocity in the motor coordinate system, see AN113");
			var _Acceleration = AddTamRegister<Single>(NeedsShadow ? shadow.Acceleration : null, NeedsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Acceleration", "[L]/s²", "Commanded acceleration in the motor coordinate system, see AN113");
		}

		internal static PathPlannerTripplet CreatePathPlannerTripplet(RegisterComposite parent, PathPlannerTripplet shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if((shadow == null) && needsShadow) {
				shadow = new PathPlannerTripplet(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PathPlannerTripplet(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Commanded position in the motor coordinate system, see AN113 [[L]]
		/// </summary>
		[Browsable(false), Description("Commanded position in the motor coordinate system, see AN113 [[L]]")]
		public TamRegister<Double> Position => TryGetNode(nameof(Position), out IRegisterComponent result) ? result as TamRegister<Double> : null;

		/// <summary>
		/// Commanded velocity in the motor coordinate system, see AN113 [[L]/s]
		/// </summary>
		[Browsable(false), Description("Commanded velocity in the motor coordinate system, see AN113 [[L]/s]")]
		public TamRegister<Single> Velocity => TryGetNode(nameof(Velocity), out IRegisterComponent result) ? result as TamRegister<Single> : null;

		/// <summary>
		/// Commanded acceleration in the motor coordinate system, see AN113 [[L]/s²]
		/// </summary>
		[Browsable(false), Description("Commanded acceleration in the motor coordinate system, see AN113 [[L]/s²]")]
		public TamRegister<Single> Acceleration => TryGetNode(nameof(Acceleration), out IRegisterComponent result) ? result as TamRegister<Single> : null;

		/// <inheritdoc/>
		public override UInt32 ShadowOffset => ((IRegisterComponent)shadow).Offset;
		/// <inheritdoc/>
		public override Boolean IsCommittable => !Object.ReferenceEquals(this, shadow);
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class ApplicationAxes : RegisterComposite {
		ApplicationAxes shadow;

		ApplicationAxes(RegisterComposite parent, ApplicationAxes shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsAxisSpecific = true;
			var NeedsShadow = shadow != null;
			this.shadow = NeedsShadow ? shadow : this;
			var _Actual = ActualData.CreateActualData(this, NeedsShadow ? shadow.Actual : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Actual", "-", "Actual Position in the master coordinate system, see AN113");
			AddComponent(_Actual);
			var _Commanded = PathPlannerTripplet.CreatePathPlannerTripplet(this, NeedsShadow ? shadow.Commanded : null, NeedsShadow, ComponentOffset, access & RegisterAccess.Write, EditorBrowsableState.Always, "Commanded", "-", "Actual velocity in the master coordinate system, see AN113");
			AddComponent(_Commanded);
		}

		internal static ApplicationAxes CreateApplicationAxes(RegisterComposite parent, ApplicationAxes shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if((shadow == null) && needsShadow) {
				shadow = new ApplicationAxes(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new ApplicationAxes(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Actual Position in the master coordinate system, see AN113
		/// </summary>
		[Browsable(false), Description("Actual Position in the master coordinate system, see AN113")]
		public ActualData Actual => TryGetNode(nameof(Actual), out IRegisterComponent result) ? result as ActualData : null;

		/// <summary>
		/// Actual velocity in the master coordinate system, see AN113
		/// </summary>
		[Browsable(false), Description("Actual velocity in the master coordinate system, see AN113")]
		public PathPlannerTripplet Commanded => TryGetNode(nameof(Commanded), out IRegisterComponent result) ? result as PathPlannerTripplet : null;

		/// <inheritdoc/>
		public override UInt32 ShadowOffset => ((IRegisterComponent)shadow).Offset;
		/// <inheritdoc/>
		public override Boolean IsCommittable => !Object.ReferenceEquals(this, shadow);
	}

	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class Application : RegisterComposite {
		Application shadow;

		Application(RegisterComposite parent, Application shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
		var NeedsShadow = shadow != null;
			this.shadow = NeedsShadow ? shadow : this;
			var _TamaControl = Tama.CreateTama(this, NeedsShadow ? shadow.TamaControl : null, NeedsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "TamaControl", "-", "Application tama code states");
			AddComponent(_TamaControl);
			var _Parameters = ApplicationParameters.CreateApplicationParameters(this, NeedsShadow ? shadow.Parameters : null, NeedsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Parameters", "-", "Application specific parameters");
			AddComponent(_Parameters);
			var _Variables = ApplicationVariables.CreateApplicationVariables(this, NeedsShadow ? shadow.Variables : null, NeedsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Variables", "-", "Application specific variables");
			AddComponent(_Variables);
			var _Tables = Tables.CreateTables(this, NeedsShadow ? shadow.Tables : null, NeedsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Tables", "-", "Table Specific ");
			AddComponent(_Tables);
			var _Axes = ApplicationAxesArray.CreateApplicationAxesArray(this, NeedsShadow ? shadow.Axes : null, NeedsShadow, ComponentOffset, 2, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Axes", "-", "Application specific axis variables");
			AddComponent(_Axes);
		}

		internal static Application CreateApplication(RegisterComposite parent, Application shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
			if((shadow == null) && needsShadow) {
				shadow = new Application(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new Application(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Application tama code states
		/// </summary>
		[Browsable(false), Description("Application tama code states")]
		public Tama TamaControl => TryGetNode(nameof(TamaControl), out IRegisterComponent result) ? result as Tama : null;

		/// <summary>
		/// Application specific parameters
		/// </summary>
		[Browsable(false), Description("Application specific parameters")]
		public ApplicationParameters Parameters => TryGetNode(nameof(Parameters), out IRegisterComponent result) ? result as ApplicationParameters : null;

		/// <summary>
		/// Application specific variables
		/// </summary>
		[Browsable(false), Description("Application specific variables")]
		public ApplicationVariables Variables => TryGetNode(nameof(Variables), out IRegisterComponent result) ? result as ApplicationVariables : null;

		/// <summary>
		/// Table Specific 
		/// </summary>
		[Browsable(false), Description("Table Specific ")]
		public Tables Tables => TryGetNode(nameof(Tables), out IRegisterComponent result) ? result as Tables : null;

		/// <summary>
		/// Application specific axis variables
		/// </summary>
		[Browsable(false), Description("Application specific axis variables")]
		public ApplicationAxesArray Axes => TryGetNode(nameof(Axes), out IRegisterComponent result) ? result as ApplicationAxesArray : null;

		/// <inheritdoc/>
		public override UInt32 ShadowOffset => ((IRegisterComponent)shadow).Offset;
		/// <inheritdoc/>
		public override Boolean IsCommittable => !Object.ReferenceEquals(this, shadow);
	}
}
