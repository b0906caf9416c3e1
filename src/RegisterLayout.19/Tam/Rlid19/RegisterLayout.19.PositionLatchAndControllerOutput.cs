namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Melbenex.Tam;
	using Melbenex.Tam.Registers;

	// **************************************************************************
	#pragma warning disable 1591


	// --------------------------------------------------------------------------
	//  Class PositionLatchSignals
	// --------------------------------------------------------------------------
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class PositionLatchSignals : RegisterComposite {

		PositionLatchSignals shadow;


		PositionLatchSignals(
			RegisterComposite parent,
			PositionLatchSignals shadow,
			UInt32 offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;

			var registerAccess_1663318565 = access & (RegisterAccess)1;

			var tamReadonlyRegister_807120812 = AddTamReadonlyRegister(
				needsShadow ? shadow.EncoderIndex : default(TamReadonlyRegister<System.Boolean>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"EncoderIndex",
				"-",
				@"State of encoder index",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_1508264749 = AddTamReadonlyRegister(
				needsShadow ? shadow.Trigger : default(TamReadonlyRegister<System.Boolean>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"Trigger",
				"-",
				@"The trigger input signal for the position latch feature",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_1485846696 = AddTamReadonlyRegister(
				needsShadow ? shadow.State : default(TamReadonlyRegister<PositionLatchState>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"State",
				"-",
				@"State of position latch unit",
				new RegisterTagAttribute[] {
					
				}
			);

			var registerAccess_3731240608 = access & (RegisterAccess)0;

			var tamRegister_2388086920 = AddTamRegister(
				needsShadow ? shadow.Pad2 : default(TamRegister<System.Int32>),
				needsShadow,
				registerAccess_3731240608,
				EditorBrowsableState.Always,
				"Pad2",
				"-",
				@"Make the enclosing struct dividable by 8",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_684475457 = AddTamReadonlyRegister(
				needsShadow ? shadow.Position : default(TamReadonlyRegister<System.Double>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"Position",
				"[L]",
				@"Latched position/angle at last index position, 64bit",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_1563054141 = AddTamReadonlyRegister(
				needsShadow ? shadow.PositionFloat : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"PositionFloat",
				"[L]",
				@"Latched position/angle at last index position, 32bit",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamRegister_3936069071 = AddTamRegister(
				needsShadow ? shadow.Done : default(TamRegister<System.Boolean>),
				needsShadow,
				registerAccess_3731240608,
				EditorBrowsableState.Always,
				"Done",
				"-",
				@"State of position latch unit",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_3588103223 = AddTamReadonlyRegister(
				needsShadow ? shadow.Count : default(TamReadonlyRegister<System.Int64>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Advanced,
				"Count",
				"1",
				@"Latched position count at last index position",
				new RegisterTagAttribute[] {
					
				}
			);

		}


		internal static PositionLatchSignals CreatePositionLatchSignals(
			RegisterComposite parent,
			PositionLatchSignals shadow,
			bool needsShadow,
			UInt32 offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) {
			if (shadow == null && needsShadow) {
				shadow = new PositionLatchSignals(
					parent,
					null,
					offset,
					access & (RegisterAccess)1,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags
				);
				offset += shadow.SingleSize;
			}

    		return new PositionLatchSignals(
				parent,
				shadow,
				offset,
				access,
				browsableState,
				name,
				unit,
				description,
				tags
			);
    	}


		[Browsable(false)]
		[Description(@"State of encoder index")]
		public TamReadonlyRegister<System.Boolean> EncoderIndex {
			get {
				IRegisterComponent result;
				TryGetNode("EncoderIndex", out result);
				return result as TamReadonlyRegister<System.Boolean>;
			}
		}

		
		[Browsable(false)]
		[Description(@"The trigger input signal for the position latch feature")]
		public TamReadonlyRegister<System.Boolean> Trigger {
			get {
				IRegisterComponent result;
				TryGetNode("Trigger", out result);
				return result as TamReadonlyRegister<System.Boolean>;
			}
		}

		
		[Browsable(false)]
		[Description(@"State of position latch unit")]
		public TamReadonlyRegister<PositionLatchState> State {
			get {
				IRegisterComponent result;
				TryGetNode("State", out result);
				return result as TamReadonlyRegister<PositionLatchState>;
			}
		}

		TamRegister<System.Int32> Pad2 {
			get {
				IRegisterComponent result;
				TryGetNode("Pad2", out result);
				return result as TamRegister<System.Int32>;
			}
		}

		
		[Browsable(false)]
		[Description(@"Latched position/angle at last index position, 64bit [[L]]")]
		public TamReadonlyRegister<System.Double> Position {
			get {
				IRegisterComponent result;
				TryGetNode("Position", out result);
				return result as TamReadonlyRegister<System.Double>;
			}
		}

		
		[Browsable(false)]
		[Description(@"Latched position/angle at last index position, 32bit [[L]]")]
		public TamReadonlyRegister<System.Single> PositionFloat {
			get {
				IRegisterComponent result;
				TryGetNode("PositionFloat", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		TamRegister<System.Boolean> Done {
			get {
				IRegisterComponent result;
				TryGetNode("Done", out result);
				return result as TamRegister<System.Boolean>;
			}
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		[Description(@"Latched position count at last index position [1]")]
		public TamReadonlyRegister<System.Int64> Count {
			get {
				IRegisterComponent result;
				TryGetNode("Count", out result);
				return result as TamReadonlyRegister<System.Int64>;
			}
		}


		public override uint ShadowOffset => shadow.Offset;
		
		
		public override bool IsCommittable => (this != shadow);

	}


	// --------------------------------------------------------------------------
	//  Class PositionControllerBranchOutput
	// --------------------------------------------------------------------------
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class PositionControllerBranchOutput : RegisterComposite {

		PositionControllerBranchOutput shadow;


		PositionControllerBranchOutput(
			RegisterComposite parent,
			PositionControllerBranchOutput shadow,
			UInt32 offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;

			var registerAccess_1663318565 = access & (RegisterAccess)1;

			var tamReadonlyRegister_2007683472 = AddTamReadonlyRegister(
				needsShadow ? shadow.PositionError : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"PositionError",
				"[L]",
				@"Actual position error",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_1619744236 = AddTamReadonlyRegister(
				needsShadow ? shadow.OutputP : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"OutputP",
				"A",
				@"Proportional Output Current",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_2495464935 = AddTamReadonlyRegister(
				needsShadow ? shadow.OutputD : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"OutputD",
				"A",
				@"Differentiator Output Current",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_1699094508 = AddTamReadonlyRegister(
				needsShadow ? shadow.OutputI : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"OutputI",
				"A",
				@"Integrator Output Current",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_3723127280 = AddTamReadonlyRegister(
				needsShadow ? shadow.Output : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"Output",
				"A",
				@"Position controller output",
				new RegisterTagAttribute[] {
					
				}
			);

			var registerAccess_3731240608 = access & (RegisterAccess)0;

			var tamRegister_2388086920 = AddTamRegister(
				needsShadow ? shadow.Pad : default(TamRegister<System.Int32>),
				needsShadow,
				registerAccess_3731240608,
				EditorBrowsableState.Always,
				"Pad",
				"-",
				@"Make the enclosing struct dividable by 8",
				new RegisterTagAttribute[] {
					
				}
			);

		}


		internal static PositionControllerBranchOutput CreatePositionControllerBranchOutput(
			RegisterComposite parent,
			PositionControllerBranchOutput shadow,
			bool needsShadow,
			UInt32 offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) {
			if (shadow == null && needsShadow) {
				shadow = new PositionControllerBranchOutput(
					parent,
					null,
					offset,
					access & (RegisterAccess)1,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags
				);
				offset += shadow.SingleSize;
			}

    		return new PositionControllerBranchOutput(
				parent,
				shadow,
				offset,
				access,
				browsableState,
				name,
				unit,
				description,
				tags
			);
    	}


		[Browsable(false)]
		[Description(@"Actual position error [[L]]")]
		public TamReadonlyRegister<System.Single> PositionError {
			get {
				IRegisterComponent result;
				TryGetNode("PositionError", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[Browsable(false)]
		[Description(@"Proportional Output Current [A]")]
		public TamReadonlyRegister<System.Single> OutputP {
			get {
				IRegisterComponent result;
				TryGetNode("OutputP", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[Browsable(false)]
		[Description(@"Differentiator Output Current [A]")]
		public TamReadonlyRegister<System.Single> OutputD {
			get {
				IRegisterComponent result;
				TryGetNode("OutputD", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[Browsable(false)]
		[Description(@"Integrator Output Current [A]")]
		public TamReadonlyRegister<System.Single> OutputI {
			get {
				IRegisterComponent result;
				TryGetNode("OutputI", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[Browsable(false)]
		[Description(@"Position controller output [A]")]
		public TamReadonlyRegister<System.Single> Output {
			get {
				IRegisterComponent result;
				TryGetNode("Output", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		TamRegister<System.Int32> Pad {
			get {
				IRegisterComponent result;
				TryGetNode("Pad", out result);
				return result as TamRegister<System.Int32>;
			}
		}


		public override uint ShadowOffset => shadow.Offset;
		
		
		public override bool IsCommittable => (this != shadow);

	}


	// --------------------------------------------------------------------------
	//  Class PositionControllerOutput
	// --------------------------------------------------------------------------
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class PositionControllerOutput : RegisterComposite {

		PositionControllerOutput shadow;


		PositionControllerOutput(
			RegisterComposite parent,
			PositionControllerOutput shadow,
			UInt32 offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;

			var registerAccess_1663318565 = access & (RegisterAccess)1;

			var encoderSignalsArray_2778862477 = EncoderSignalsArray.CreateEncoderSignalsArray(
				this,
				(needsShadow ? shadow.Encoders : default(EncoderSignalsArray)),
				needsShadow,
				ComponentOffset,
				2,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"Encoders",
				"-",
				@"The encoders of this axis",
				new RegisterTagAttribute[] {
					
				}
			);
			AddComponent(encoderSignalsArray_2778862477);

			var positionControllerBranchOutputArray_2728206495 = PositionControllerBranchOutputArray.CreatePositionControllerBranchOutputArray(
				this,
				(needsShadow ? shadow.Controllers : default(PositionControllerBranchOutputArray)),
				needsShadow,
				ComponentOffset,
				2,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"Controllers",
				"-",
				@"The position controller branches",
				new RegisterTagAttribute[] {
					
				}
			);
			AddComponent(positionControllerBranchOutputArray_2728206495);

			var tamReadonlyRegister_4139779175 = AddTamReadonlyRegister(
				needsShadow ? shadow.MasterPosition : default(TamReadonlyRegister<System.Double>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"MasterPosition",
				"[L]",
				@"The actual position forwarded to the master",
				new RegisterTagAttribute(
					@"AxisSignals.ActualPosition",
					null,
					(RegisterTagInheritance)1
				)
			);

			var tamReadonlyRegister_2935096429 = AddTamReadonlyRegister(
				needsShadow ? shadow.MasterError : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"MasterError",
				"[L]",
				@"The actual position error forwarded to the master",
				new RegisterTagAttribute(
					@"AxisSignals.PositionError",
					null,
					(RegisterTagInheritance)1
				)
			);

			var tamReadonlyRegister_3317672182 = AddTamReadonlyRegister(
				needsShadow ? shadow.MasterVelocity : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"MasterVelocity",
				"[L]/s",
				@"The actual velocity forwarded to the master",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_1993319933 = AddTamReadonlyRegister(
				needsShadow ? shadow.FeedForwardCurrent : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"FeedForwardCurrent",
				"A",
				@"Feed forward output",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_2377573185 = AddTamReadonlyRegister(
				needsShadow ? shadow.FeedForwardCurrentDerivative : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"FeedForwardCurrentDerivative",
				"-",
				@"The time derivative of the feedForward current but bypassing the feedForward filter",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_3574639562 = AddTamReadonlyRegister(
				needsShadow ? shadow.DesiredCurrentD : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"DesiredCurrentD",
				"A",
				@"Control output current iD",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamReadonlyRegister_4055061213 = AddTamReadonlyRegister(
				needsShadow ? shadow.DesiredCurrentQWithoutTestSignal : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Never,
				"DesiredCurrentQWithoutTestSignal",
				"A",
				@"Control output current iQ without test-signal",
				new RegisterTagAttribute(
					@"AxisSignals.PositionControllerOutputCurrentQ",
					null
				)
			);

			var tamReadonlyRegister_204908891 = AddTamReadonlyRegister(
				needsShadow ? shadow.DesiredCurrentQ : default(TamReadonlyRegister<System.Single>),
				needsShadow,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"DesiredCurrentQ",
				"A",
				@"Position control output current iQ plus test-signal",
				new RegisterTagAttribute(
					@"PosControlOutputCurrentQAndTestSignal",
					null
				)
			);

			var registerAccess_3731240608 = access & (RegisterAccess)0;

			var tamRegister_3139511712 = AddTamRegister(
				needsShadow ? shadow.AlignAngle : default(TamRegister<System.Single>),
				needsShadow,
				registerAccess_3731240608,
				EditorBrowsableState.Always,
				"AlignAngle",
				"rad",
				@"Angle which was found by automatic rotor alignment",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamRegister_732870813 = AddTamRegister(
				needsShadow ? shadow.Pad : default(TamRegister<System.Single>),
				needsShadow,
				registerAccess_3731240608,
				EditorBrowsableState.Always,
				"Pad",
				"A",
				@"Controller output (positionControlOutput+feedForwardOutput)",
				new RegisterTagAttribute[] {
					
				}
			);

			var tamRegister_1133616719 = AddTamRegister(
				needsShadow ? shadow.Error : default(TamRegister<System.Boolean>),
				needsShadow,
				registerAccess_3731240608,
				EditorBrowsableState.Always,
				"Error",
				"-",
				@"Indicates error state",
				new RegisterTagAttribute[] {
					
				}
			);

			var positionLatchSignals_2968204629 = PositionLatchSignals.CreatePositionLatchSignals(
				this,
				(needsShadow ? shadow.PositionLatchStandard : default(PositionLatchSignals)),
				needsShadow,
				ComponentOffset,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"PositionLatchStandard",
				"-",
				@"The position latch signals of the standard encoder",
				new RegisterTagAttribute[] {
					
				}
			);
			AddComponent(positionLatchSignals_2968204629);

			var positionLatchSignals_4010366899 = PositionLatchSignals.CreatePositionLatchSignals(
				this,
				(needsShadow ? shadow.PositionLatchOption : default(PositionLatchSignals)),
				needsShadow,
				ComponentOffset,
				registerAccess_1663318565,
				EditorBrowsableState.Always,
				"PositionLatchOption",
				"-",
				@"The position latch signals of the standard encoder",
				new RegisterTagAttribute[] {
					
				}
			);
			AddComponent(positionLatchSignals_4010366899);

		}


		internal static PositionControllerOutput CreatePositionControllerOutput(
			RegisterComposite parent,
			PositionControllerOutput shadow,
			bool needsShadow,
			UInt32 offset,
			RegisterAccess access,
			EditorBrowsableState browsableState,
			string name,
			string unit,
			string description,
			params RegisterTagAttribute[] tags
		) {
			if (shadow == null && needsShadow) {
				shadow = new PositionControllerOutput(
					parent,
					null,
					offset,
					access & (RegisterAccess)1,
					browsableState,
					name,
					unit,
					"<Shadow>",
					tags
				);
				offset += shadow.SingleSize;
			}

    		return new PositionControllerOutput(
				parent,
				shadow,
				offset,
				access,
				browsableState,
				name,
				unit,
				description,
				tags
			);
    	}


		[Browsable(false)]
		[Description(@"The encoders of this axis")]
		public EncoderSignalsArray Encoders {
			get {
				IRegisterComponent result;
				TryGetNode("Encoders", out result);
				return result as EncoderSignalsArray;
			}
		}

		
		[Browsable(false)]
		[Description(@"The position controller branches")]
		public PositionControllerBranchOutputArray Controllers {
			get {
				IRegisterComponent result;
				TryGetNode("Controllers", out result);
				return result as PositionControllerBranchOutputArray;
			}
		}

		
		[Browsable(false)]
		[Description(@"The actual position forwarded to the master [[L]]")]
		public TamReadonlyRegister<System.Double> MasterPosition {
			get {
				IRegisterComponent result;
				TryGetNode("MasterPosition", out result);
				return result as TamReadonlyRegister<System.Double>;
			}
		}

		
		[Browsable(false)]
		[Description(@"The actual position error forwarded to the master [[L]]")]
		public TamReadonlyRegister<System.Single> MasterError {
			get {
				IRegisterComponent result;
				TryGetNode("MasterError", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[Browsable(false)]
		[Description(@"The actual velocity forwarded to the master [[L]/s]")]
		public TamReadonlyRegister<System.Single> MasterVelocity {
			get {
				IRegisterComponent result;
				TryGetNode("MasterVelocity", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[Browsable(false)]
		[Description(@"Feed forward output [A]")]
		public TamReadonlyRegister<System.Single> FeedForwardCurrent {
			get {
				IRegisterComponent result;
				TryGetNode("FeedForwardCurrent", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[Browsable(false)]
		[Description(@"The time derivative of the feedForward current but bypassing the feedForward filter")]
		public TamReadonlyRegister<System.Single> FeedForwardCurrentDerivative {
			get {
				IRegisterComponent result;
				TryGetNode("FeedForwardCurrentDerivative", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[Browsable(false)]
		[Description(@"Control output current iD [A]")]
		public TamReadonlyRegister<System.Single> DesiredCurrentD {
			get {
				IRegisterComponent result;
				TryGetNode("DesiredCurrentD", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Description(@"Control output current iQ without test-signal [A]")]
		public TamReadonlyRegister<System.Single> DesiredCurrentQWithoutTestSignal {
			get {
				IRegisterComponent result;
				TryGetNode("DesiredCurrentQWithoutTestSignal", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		
		[Browsable(false)]
		[Description(@"Position control output current iQ plus test-signal [A]")]
		public TamReadonlyRegister<System.Single> DesiredCurrentQ {
			get {
				IRegisterComponent result;
				TryGetNode("DesiredCurrentQ", out result);
				return result as TamReadonlyRegister<System.Single>;
			}
		}

		TamRegister<System.Single> AlignAngle {
			get {
				IRegisterComponent result;
				TryGetNode("AlignAngle", out result);
				return result as TamRegister<System.Single>;
			}
		}

		TamRegister<System.Single> Pad {
			get {
				IRegisterComponent result;
				TryGetNode("Pad", out result);
				return result as TamRegister<System.Single>;
			}
		}

		TamRegister<System.Boolean> Error {
			get {
				IRegisterComponent result;
				TryGetNode("Error", out result);
				return result as TamRegister<System.Boolean>;
			}
		}

		
		[Browsable(false)]
		[Description(@"The position latch signals of the standard encoder")]
		public PositionLatchSignals PositionLatchStandard {
			get {
				IRegisterComponent result;
				TryGetNode("PositionLatchStandard", out result);
				return result as PositionLatchSignals;
			}
		}

		
		[Browsable(false)]
		[Description(@"The position latch signals of the standard encoder")]
		public PositionLatchSignals PositionLatchOption {
			get {
				IRegisterComponent result;
				TryGetNode("PositionLatchOption", out result);
				return result as PositionLatchSignals;
			}
		}


		public override uint ShadowOffset => shadow.Offset;
		
		
		public override bool IsCommittable => (this != shadow);

	}
	#pragma warning restore 1591
}
