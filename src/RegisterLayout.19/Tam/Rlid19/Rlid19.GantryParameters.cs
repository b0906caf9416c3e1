namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	
	[GeneratedCode ("RegistersToCsharp.xsl", "37655")]
	public sealed class GantryParameters : RegisterComposite {
		GantryParameters shadow;

		GantryParameters (
			RegisterComposite parent, GantryParameters shadow,
			UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
			String name, String unit, String description, params RegisterTagAttribute[] tags
		) : base (parent, offset, access, browsableState, name, unit, description, tags) {
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var balanceOffset = AddTamRegister<Single> (needsShadow ? shadow.BalanceOffset : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "BalanceOffset", "1", @"Load fraction of axis[0]");
			var balanceSlope = AddTamRegister<Single> (needsShadow ? shadow.BalanceSlope : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "BalanceSlope", "1/[L]", @"Total balance of axis[0] is balanceOffset + balanceSlope*axis[1].position");
			var currentLimit0 = AddTamRegister<Single> (needsShadow ? shadow.CurrentLimit0 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CurrentLimit0", "A", @"Limit at axis[0] current controller input");
			var currentLimit1 = AddTamRegister<Single> (needsShadow ? shadow.CurrentLimit1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "CurrentLimit1", "A", @"Limit at axis[1] current controller input");
			var alignAfterHoming = AddTamRegister<Boolean> (needsShadow ? shadow.AlignAfterHoming : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "AlignAfterHoming", "-", @"Move the rotative axis to zero after homing");
			var pad = AddTamRegister<Single> (needsShadow ? shadow.Pad : null, needsShadow, access & 0, EditorBrowsableState.Always, "Pad", "-", @"Limit at axis[1] current controller input");
		}

		internal static GantryParameters CreateGantryParameters (
			RegisterComposite parent, GantryParameters shadow, bool needsShadow,
			UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
			String name, String unit, String description, params RegisterTagAttribute[] tags
		) {
			if (shadow == null && needsShadow) {
				shadow = new GantryParameters (
					parent, null, offset, access & RegisterAccess.Read, browsableState,
					name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GantryParameters (
				parent, shadow, offset, access, browsableState,
				name, unit, description, tags);
		}

		#region Nodes

		/// <summary>Load fraction of axis[0]</summary>
		[Browsable (false), Description (@"Load fraction of axis[0] [1]")]
		public TamRegister<Single> BalanceOffset {
			get {
				IRegisterComponent result;
				TryGetNode ("BalanceOffset", out result);
				return result as TamRegister<Single>;
			}
		}

		/// <summary>Total balance of axis[0] is balanceOffset + balanceSlope*axis[1].position</summary>
		[Browsable (false), Description (@"Total balance of axis[0] is balanceOffset + balanceSlope*axis[1].position [1/[L]]")]
		public TamRegister<Single> BalanceSlope {
			get {
				IRegisterComponent result;
				TryGetNode ("BalanceSlope", out result);
				return result as TamRegister<Single>;
			}
		}

		/// <summary>Limit at axis[0] current controller input</summary>
		[Browsable (false), Description (@"Limit at axis[0] current controller input [A]")]
		public TamRegister<Single> CurrentLimit0 {
			get {
				IRegisterComponent result;
				TryGetNode ("CurrentLimit0", out result);
				return result as TamRegister<Single>;
			}
		}

		/// <summary>Limit at axis[1] current controller input</summary>
		[Browsable (false), Description (@"Limit at axis[1] current controller input [A]")]
		public TamRegister<Single> CurrentLimit1 {
			get {
				IRegisterComponent result;
				TryGetNode ("CurrentLimit1", out result);
				return result as TamRegister<Single>;
			}
		}

		/// <summary>Move the rotative axis to zero after homing</summary>
		[Browsable (false), Description (@"Move the rotative axis to zero after homing")]
		public TamRegister<Boolean> AlignAfterHoming {
			get {
				IRegisterComponent result;
				TryGetNode ("AlignAfterHoming", out result);
				return result as TamRegister<Boolean>;
			}
		}

		TamRegister<Single> Pad {
			get {
				IRegisterComponent result;
				TryGetNode ("Pad", out result);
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
