namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	[GeneratedCode ("RegistersToCsharp.xsl", "37655")]
	public sealed class General : RegisterComposite {
		General shadow;

		General (
			RegisterComposite parent, General shadow,
			UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
			String name, String unit, String description, params RegisterTagAttribute[] tags
		) : base (parent, offset, access, browsableState, name, unit, description, tags) {
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var invalidAddress = AddTamRegister<Double> (needsShadow ? shadow.InvalidAddress : null, needsShadow, access & 0, EditorBrowsableState.Always, "InvalidAddress", "1", "This register entry is reserved for invalid operations");
			AddComponent (GeneralParameters.CreateGeneralParameters (this, needsShadow ? shadow.Parameters : null, true, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Parameters", "-", "General parameters for drive", new RegisterTagAttribute ("commitGroup", "General")));
			AddComponent (GeneralCommands.CreateGeneralCommands (this, needsShadow ? shadow.Commands : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Commands", "-", "General commands for the drive"));
			AddComponent (GeneralSignals.CreateGeneralSignals (this, needsShadow ? shadow.Signals : null, needsShadow, ComponentOffset, access & RegisterAccess.Read, EditorBrowsableState.Always, "Signals", "-", "General signals in the drive"));
		}

		internal static General CreateGeneral (
			RegisterComposite parent, General shadow, bool needsShadow,
			UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
			String name, String unit, String description, params RegisterTagAttribute[] tags
		) {
			if (shadow == null && needsShadow) {
				shadow = new General (
					parent, null, offset, access & RegisterAccess.Read, browsableState,
					name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new General (
				parent, shadow, offset, access, browsableState,
				name, unit, description, tags);
		}

		#region Nodes

		/// <summary>This register entry is reserved for invalid operations</summary>
		TamRegister<Double> InvalidAddress {
			get {
				IRegisterComponent result;
				TryGetNode ("InvalidAddress", out result);
				return result as TamRegister<Double>;
			}
		}

		/// <summary>General parameters for drive</summary>
		[Browsable (false), Description ("General parameters for drive")]
		public GeneralParameters Parameters {
			get {
				IRegisterComponent result;
				TryGetNode ("Parameters", out result);
				return result as GeneralParameters;
			}
		}

		/// <summary>General commands for the drive</summary>
		[Browsable (false), Description ("General commands for the drive")]
		public GeneralCommands Commands {
			get {
				IRegisterComponent result;
				TryGetNode ("Commands", out result);
				return result as GeneralCommands;
			}
		}

		/// <summary>General signals in the drive</summary>
		[Browsable (false), Description ("General signals in the drive")]
		public GeneralSignals Signals {
			get {
				IRegisterComponent result;
				TryGetNode ("Signals", out result);
				return result as GeneralSignals;
			}
		}

		#endregion

		/// <inheritdoc/>
		public override UInt32 ShadowOffset { get { return shadow.Offset; } }

		/// <inheritdoc/>
		public override Boolean IsCommittable { get { return this != shadow; } }
	}
}
