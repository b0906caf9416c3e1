namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Linq;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

#pragma warning disable 1591  //Missing XML comment for publicly visible type or member
#pragma warning disable 1570  //XML comment has badly formed cref attribute
#pragma warning disable 1572  //XML comment has a param tag, but there is no parameter by that name
#pragma warning disable 1573  //Parameter has no matching param tag in the XML comment
#pragma warning disable 1574  //XML comment has cref attribute that could not be resolved
#pragma warning disable 3001  //Argument type is not CLS-compliant
#pragma warning disable 3002  //Return type is not CLS-compliant
#pragma warning disable 3003  //Type is not CLS-compliant
#pragma warning disable 3021  //Attributes on this type of parameter or return type are not CLS-compliant
#pragma warning disable 3001

	// <Comment Format="text">Signals from an EtherCAT slave [Tam.EtherCatAxisSignals] </Comment>
	/// <summary>
	/// Signals from an EtherCAT slave
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class EtherCatAxisSignals : RegisterComposite {
		//Shadow
		EtherCatAxisSignals shadow;

		//All parameters are mandatory when adding a 'EtherCatAxisSignals' to the register hierarchy.
		EtherCatAxisSignals(
			RegisterComposite parent,
			EtherCatAxisSignals shadow,
			UInt32 offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			String name,
			String unit,
			String description,
			params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsRecord = true;
			this.shadow = shadow ?? this;
			var hasShadow = shadow != null;
			var errorCombined = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.ErrorCombined : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorCombined", "-", "The combined drive and axis error");
			var controlWord = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.ControlWord : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlWord", "1", "The control word 0x6040 as received from the master");
			if (controlWord != null)
				controlWord.Converter = new HexRegisterValueConverter(controlWord);
			var modeOfOperationDisplay = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.ModeOfOperationDisplay : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "ModeOfOperationDisplay", "modeOfOp", "Mode of operation 0x6061");
			var positionActualInc = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.PositionActualInc : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "PositionActualInc", "inc", "The actual position 0x6064");
			var velocityActualInc = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.VelocityActualInc : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "VelocityActualInc", "inc/s", "The actual velocity 0x606C");
			var torqueActualInc = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.TorqueActualInc : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TorqueActualInc", "1", "The actual torque");
			var targetPosition = this.AddTamReadonlyRegister<Double>(
				hasShadow ? shadow.TargetPosition : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TargetPosition", "[L]", "The commanded position");
			var targetPositionInc = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.TargetPositionInc : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TargetPositionInc", "inc", "The commanded position");
			var targetVelocity = this.AddTamReadonlyRegister<Single>(
				hasShadow ? shadow.TargetVelocity : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TargetVelocity", "[L]/s", "The commanded velocity");
			var targetVelocityInc = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.TargetVelocityInc : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TargetVelocityInc", "inc/s", "The commanded velocity");
			var errorCode = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.ErrorCode : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorCode", "1", "The error code 0x603F returned by the axis");
			if (errorCode != null)
				errorCode.Converter = new HexRegisterValueConverter(errorCode);
			var feedConstantHeader = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.FeedConstantHeader : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Never, "FeedConstantHeader", "1", "The feed constant CAN header");
			var feedConstant = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.FeedConstant : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "FeedConstant", "1/mm or 1/Degree", "The EtherCAT position scale at the cyclic interface. 10000=0.1um, 1000000=1nm");
			var pad = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.Pad : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad", "1", "Placeholder for a potential second index of feed");
			var modeOfOperationCmd = this.AddTamReadonlyRegister<Int32>(
				hasShadow ? shadow.ModeOfOperationCmd : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "ModeOfOperationCmd", "modeOfOp", "Commanded mode of operation 0x6060");
			var targetPositionError = this.AddTamReadonlyRegister<Single>(
				hasShadow ? shadow.TargetPositionError : null,
				hasShadow,
				access & RegisterAccess.Read, EditorBrowsableState.Always, "TargetPositionError", "[L]", "The difference between CSV calculated values and targetPosition values");
			var pad2 = this.AddTamRegister<Int32>(
				hasShadow ? shadow.Pad2 : null,
				hasShadow,
				access & RegisterAccess.None, EditorBrowsableState.Always, "Pad2", "[L]", "The difference between CSV calculated values and targetPosition values");
		}

		internal static EtherCatAxisSignals CreateEtherCatAxisSignals(
			RegisterComposite parent,
			EtherCatAxisSignals shadow,
			bool needsShadow,
			UInt32 offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			String name,
			String unit,
			String description,
			params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new EtherCatAxisSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EtherCatAxisSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		// <Comment Format="text">0x0, 0[bit:] The combined drive and axis error</Comment>
		/// <summary>The combined drive and axis error</summary>
		[Browsable(false)]
		[Description("The combined drive and axis error")]
		public TamReadonlyRegister<Int32> ErrorCombined => TryGetNode("ErrorCombined", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">0x4, 0[bit:] [1] The control word 0x6040 as received from the master</Comment>
		/// <summary>The control word 0x6040 as received from the master [1]</summary>
		[Browsable(false)]
		[Description("The control word 0x6040 as received from the master [1]")]
		public TamReadonlyRegister<Int32> ControlWord => TryGetNode("ControlWord", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[modeOfOp] Mode of operation 0x6061</Comment>
		/// <summary>Mode of operation 0x6061 [modeOfOp]</summary>
		[Browsable(false)]
		[Description("Mode of operation 0x6061 [modeOfOp]")]
		public TamReadonlyRegister<Int32> ModeOfOperationDisplay => TryGetNode("ModeOfOperationDisplay", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[inc] The actual position 0x6064</Comment>
		/// <summary>The actual position 0x6064 [inc]</summary>
		[Browsable(false)]
		[Description("The actual position 0x6064 [inc]")]
		public TamReadonlyRegister<Int32> PositionActualInc => TryGetNode("PositionActualInc", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[inc/s] The actual velocity 0x606C</Comment>
		/// <summary>The actual velocity 0x606C [inc/s]</summary>
		[Browsable(false)]
		[Description("The actual velocity 0x606C [inc/s]")]
		public TamReadonlyRegister<Int32> VelocityActualInc => TryGetNode("VelocityActualInc", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[1] The actual torque</Comment>
		/// <summary>The actual torque [1]</summary>
		[Browsable(false)]
		[Description("The actual torque [1]")]
		public TamReadonlyRegister<Int32> TorqueActualInc => TryGetNode("TorqueActualInc", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[[L]] The commanded position</Comment>
		/// <summary>The commanded position [[L]]</summary>
		[Browsable(false)]
		[Description("The commanded position [[L]]")]
		public TamReadonlyRegister<Double> TargetPosition => TryGetNode("TargetPosition", out IRegisterComponent token) ? token as TamReadonlyRegister<Double> : null;

		// <Comment Format="text">[inc] The commanded position</Comment>
		/// <summary>The commanded position [inc]</summary>
		[Browsable(false)]
		[Description("The commanded position [inc]")]
		public TamReadonlyRegister<Int32> TargetPositionInc => TryGetNode("TargetPositionInc", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[[L]/s] The commanded velocity</Comment>
		/// <summary>The commanded velocity [[L]/s]</summary>
		[Browsable(false)]
		[Description("The commanded velocity [[L]/s]")]
		public TamReadonlyRegister<Single> TargetVelocity => TryGetNode("TargetVelocity", out IRegisterComponent token) ? token as TamReadonlyRegister<Single> : null;

		// <Comment Format="text">[inc/s] The commanded velocity</Comment>
		/// <summary>The commanded velocity [inc/s]</summary>
		[Browsable(false)]
		[Description("The commanded velocity [inc/s]")]
		public TamReadonlyRegister<Int32> TargetVelocityInc => TryGetNode("TargetVelocityInc", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[1] The error code 0x603F returned by the axis</Comment>
		/// <summary>The error code 0x603F returned by the axis [1]</summary>
		[Browsable(false)]
		[Description("The error code 0x603F returned by the axis [1]")]
		public TamReadonlyRegister<Int32> ErrorCode => TryGetNode("ErrorCode", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[1] The feed constant CAN header</Comment>
		/// <summary>The feed constant CAN header [1]</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("The feed constant CAN header [1]")]
		public TamReadonlyRegister<Int32> FeedConstantHeader => TryGetNode("FeedConstantHeader", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[1/mm or 1/Degree] The EtherCAT position scale at the cyclic interface. 10000=0.1um, 1000000=1nm</Comment>
		/// <summary>The EtherCAT position scale at the cyclic interface. 10000=0.1um, 1000000=1nm [1/mm or 1/Degree]</summary>
		[Browsable(false)]
		[Description("The EtherCAT position scale at the cyclic interface. 10000=0.1um, 1000000=1nm [1/mm or 1/Degree]")]
		public TamReadonlyRegister<Int32> FeedConstant => TryGetNode("FeedConstant", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[1] Placeholder for a potential second index of feed</Comment>
		/// <summary>Placeholder for a potential second index of feed [1]</summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("Placeholder for a potential second index of feed [1]")]
		public TamReadonlyRegister<Int32> Pad => TryGetNode("Pad", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[modeOfOp] Commanded mode of operation 0x6060</Comment>
		/// <summary>Commanded mode of operation 0x6060 [modeOfOp]</summary>
		[Browsable(false)]
		[Description("Commanded mode of operation 0x6060 [modeOfOp]")]
		public TamReadonlyRegister<Int32> ModeOfOperationCmd => TryGetNode("ModeOfOperationCmd", out IRegisterComponent token) ? token as TamReadonlyRegister<Int32> : null;

		// <Comment Format="text">[[L]] The difference between CSV calculated values and targetPosition values</Comment>
		/// <summary>The difference between CSV calculated values and targetPosition values [[L]]</summary>
		[Browsable(false)]
		[Description("The difference between CSV calculated values and targetPosition values [[L]]")]
		public TamReadonlyRegister<Single> TargetPositionError => TryGetNode("TargetPositionError", out IRegisterComponent token) ? token as TamReadonlyRegister<Single> : null;

		// <Comment Format="text">[L] The difference between CSV calculated values and targetPosition values</Comment>
		/// <summary>The difference between CSV calculated values and targetPosition values [[L]]</summary>
		TamRegister<Int32> Pad2 => TryGetNode("Pad2", out IRegisterComponent token) ? token as TamRegister<Int32> : null;

		public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;

		public override bool IsCommittable => ((object)this != (object)shadow);

#pragma warning restore 3001
#pragma warning restore 1591  //Missing XML comment for publicly visible type or member
#pragma warning restore 1570  //XML comment has badly formed cref attribute
#pragma warning restore 1572  //XML comment has a param tag, but there is no parameter by that name
#pragma warning restore 1573  //Parameter has no matching param tag in the XML comment
#pragma warning restore 1574  //XML comment has cref attribute that could not be resolved
#pragma warning restore 3001  //Argument type is not CLS-compliant
#pragma warning restore 3002  //Return type is not CLS-compliant
#pragma warning restore 3003  //Type is not CLS-compliant
#pragma warning restore 3021  //Attributes on this type of parameter or return type are not CLS-compliant
	}
}
