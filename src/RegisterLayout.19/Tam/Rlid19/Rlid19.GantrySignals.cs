namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class GantrySignals : RegisterComposite {
		GantrySignals shadow;

		GantrySignals(
			RegisterComposite parent, GantrySignals shadow,
			UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
			String name, String unit, String description, params RegisterTagAttribute[] tags
		) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var balance = AddTamReadonlyRegister<Single>(needsShadow ? shadow.Balance : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Balance", "1", @"Actual balance");
			var actualCurrentQLin = AddTamReadonlyRegister<Single>(needsShadow ? shadow.ActualCurrentQLin : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentQLin", "A", @"Actual current in linear coordinates");
			var actualCurrentQRot = AddTamReadonlyRegister<Single>(needsShadow ? shadow.ActualCurrentQRot : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentQRot", "A", @"Actual current in rotational coordinates");
			var debug = AddTamRegister<Single>(needsShadow ? shadow.Debug : null, needsShadow, access & 0, EditorBrowsableState.Always, "Debug", "-", @"pad");
		}

		internal static GantrySignals CreateGantrySignals(
			RegisterComposite parent, GantrySignals shadow, bool needsShadow,
			UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
			String name, String unit, String description, params RegisterTagAttribute[] tags
		) {
			if (shadow == null && needsShadow) {
				shadow = new GantrySignals(
					parent, null, offset, access & RegisterAccess.Read, browsableState,
					name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GantrySignals(
				parent, shadow, offset, access, browsableState,
				name, unit, description, tags);
		}

		#region Nodes

		/// <summary>Actual balance</summary>
		[Browsable (false), Description (@"Actual balance [1]")]
		public TamReadonlyRegister<Single> Balance {
			get {
				IRegisterComponent result;
				TryGetNode ("Balance", out result);
				return result as TamReadonlyRegister<Single>;
			}
		}

		/// <summary>Actual current in linear coordinates</summary>
		[Browsable (false), Description (@"Actual current in linear coordinates [A]")]
		public TamReadonlyRegister<Single> ActualCurrentQLin {
			get {
				IRegisterComponent result;
				TryGetNode ("ActualCurrentQLin", out result);
				return result as TamReadonlyRegister<Single>;
			}
		}

		/// <summary>Actual current in rotational coordinates</summary>
		[Browsable (false), Description (@"Actual current in rotational coordinates [A]")]
		public TamReadonlyRegister<Single> ActualCurrentQRot {
			get {
				IRegisterComponent result;
				TryGetNode ("ActualCurrentQRot", out result);
				return result as TamReadonlyRegister<Single>;
			}
		}

		TamRegister<Single> Debug {
			get {
				IRegisterComponent result;
				TryGetNode ("Debug", out result);
				return result as TamRegister<Single>;
			}
		}

		#endregion

		/// <inheritdoc/>
		public override UInt32 ShadowOffset { get { return shadow.Offset; } }

		/// <inheritdoc/>
		public override Boolean IsCommittable { get { return this != shadow; } }
	}
}
