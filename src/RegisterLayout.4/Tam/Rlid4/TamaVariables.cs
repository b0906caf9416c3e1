namespace Melbenex.Tam.Rlid4 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>TamaVariables</c> in register layout 6, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class TamaVariables : RegisterComposite {
		private TamaVariables shadow;

		private TamaVariables(RegisterComposite parent, TamaVariables shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _genPurposeVar0 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar0 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar0", "depends on usage", "General purpose variable 0");
			var _genPurposeVar1 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar1", "depends on usage", "General purpose variable 1");
			var _genPurposeVar2 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar2 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar2", "depends on usage", "General purpose variable 2");
			var _genPurposeVar3 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar3 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar3", "depends on usage", "General purpose variable 3");
			var _genPurposeVar4 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar4 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar4", "depends on usage", "General purpose variable 4");
			var _genPurposeVar5 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar5 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar5", "depends on usage", "General purpose variable 5");
			var _genPurposeVar6 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar6 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar6", "depends on usage", "General purpose variable 6");
			var _genPurposeVar7 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar7 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar7", "depends on usage", "General purpose variable 7");
			var _genPurposeVar8 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar8 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar8", "depends on usage", "General purpose variable 8");
			var _genPurposeVar9 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar9 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar9", "depends on usage", "General purpose variable 9");
			var _genPurposeVar10 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar10 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar10", "depends on usage", "General purpose variable 10");
			var _genPurposeVar11 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar11 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar11", "depends on usage", "General purpose variable 11");
			var _genPurposeVar12 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar12 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar12", "depends on usage", "General purpose variable 12");
			var _genPurposeVar13 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar13 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar13", "depends on usage", "General purpose variable 13");
			var _genPurposeVar14 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar14 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar14", "depends on usage", "General purpose variable 14");
			var _genPurposeVar15 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar15 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar15", "depends on usage", "General purpose variable 15");
			var _genPurposeVar16 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar16 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar16", "depends on usage", "General purpose variable 16");
			var _genPurposeVar17 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar17 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar17", "depends on usage", "General purpose variable 17");
			var _genPurposeVar18 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar18 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar18", "depends on usage", "General purpose variable 18");
			var _genPurposeVar19 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar19 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar19", "depends on usage", "General purpose variable 19");
			var _genPurposeVar20 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar20 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar20", "depends on usage", "General purpose variable 20");
			var _genPurposeVar21 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar21 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar21", "depends on usage", "General purpose variable 21");
			var _genPurposeVar22 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar22 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar22", "depends on usage", "General purpose variable 22");
			var _genPurposeVar23 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar23 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar23", "depends on usage", "General purpose variable 23");
			var _genPurposeVar24 = AddTamRegister<float>(needsShadow ? shadow.GenPurposeVar24 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeVar24", "depends on usage", "General purpose variable 24");
			var _genPurposeIntVar0 = AddTamRegister<int>(needsShadow ? shadow.GenPurposeIntVar0 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeIntVar0", "-", "General purpose integer variable 0");
			var _genPurposeIntVar1 = AddTamRegister<int>(needsShadow ? shadow.GenPurposeIntVar1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeIntVar1", "-", "General purpose integer variable 1");
			var _genPurposeIntVar2 = AddTamRegister<int>(needsShadow ? shadow.GenPurposeIntVar2 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeIntVar2", "-", "General purpose integer variable 2");
			var _genPurposeIntVar3 = AddTamRegister<int>(needsShadow ? shadow.GenPurposeIntVar3 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeIntVar3", "-", "General purpose integer variable 3");
			var _genPurposeIntVar4 = AddTamRegister<int>(needsShadow ? shadow.GenPurposeIntVar4 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "GenPurposeIntVar4", "-", "General purpose integer variable 4");
		}

		internal static TamaVariables CreateTamaVariables(RegisterComposite parent, TamaVariables shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new TamaVariables(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new TamaVariables(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The GenPurposeVar0 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar0 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar0", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar1 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar1 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar1", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar2 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar2 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar2", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar3 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar3 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar3", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar4 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar4 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar4", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar5 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar5 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar5", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar6 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar6 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar6", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar7 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar7 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar7", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar8 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar8 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar8", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar9 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar9 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar9", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar10 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar10 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar10", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar11 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar11 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar11", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar12 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar12 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar12", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar13 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar13 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar13", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar14 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar14 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar14", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar15 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar15 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar15", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar16 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar16 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar16", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar17 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar17 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar17", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar18 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar18 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar18", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar19 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar19 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar19", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar20 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar20 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar20", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar21 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar21 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar21", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar22 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar22 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar22", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar23 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar23 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar23", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeVar24 register.</summary>
		[Browsable(false)]
		public TamRegister<float> GenPurposeVar24 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeVar24", out node);
				return node as TamRegister<float>;
			}
		}

		/// <summary>The GenPurposeIntVar0 register.</summary>
		[Browsable(false)]
		public TamRegister<int> GenPurposeIntVar0 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeIntVar0", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The GenPurposeIntVar1 register.</summary>
		[Browsable(false)]
		public TamRegister<int> GenPurposeIntVar1 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeIntVar1", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The GenPurposeIntVar2 register.</summary>
		[Browsable(false)]
		public TamRegister<int> GenPurposeIntVar2 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeIntVar2", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The GenPurposeIntVar3 register.</summary>
		[Browsable(false)]
		public TamRegister<int> GenPurposeIntVar3 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeIntVar3", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The GenPurposeIntVar4 register.</summary>
		[Browsable(false)]
		public TamRegister<int> GenPurposeIntVar4 {
			get {
				IRegisterComponent node;
				TryGetNode("GenPurposeIntVar4", out node);
				return node as TamRegister<int>;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
