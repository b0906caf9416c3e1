namespace Melbenex.Tam.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	[GeneratedCode ("RegistersToCsharp.xsl", "37655")]
	public sealed class GeneralCommands : RegisterComposite {
		GeneralCommands shadow;

		GeneralCommands (
			RegisterComposite parent, GeneralCommands shadow,
			UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
			String name, String unit, String description, params RegisterTagAttribute[] tags
		) : base (parent, offset, access, browsableState, name, unit, description, tags) {
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var parameterManagement = AddTamRegister<ParameterManagementCommand> (needsShadow ? shadow.ParameterManagement : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ParameterManagement", "-", "Parameter management commands");
			var commitParameter = AddTamRegister<bool> (needsShadow ? shadow.CommitParameter : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Advanced, "CommitParameter", "-", "Commit prepared parameters and calculate internal parameters (commitGroup=General)", new RegisterTagAttribute ("CommitSwitch", "General"));
			var commitLocalbus = AddTamRegister<bool> (needsShadow ? shadow.CommitLocalbus : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Advanced, "CommitLocalbus", "-", "Commit local-bus command");
			var externalError = AddTamRegister<bool> (needsShadow ? shadow.ExternalError : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ExternalError", "-", "Input for external error", new RegisterTagAttribute ("InternalTags.ExternalError", null));
			var featureKey = AddTamArray<Int32> (needsShadow ? shadow.FeatureKey : null, needsShadow, 10, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FeatureKey", "-", "Enter feature key to install a new feature");
			if (featureKey != null) {
				featureKey.Converter = new StringRegisterValueConverter(featureKey);
				featureKey.ElementConverterFactory = element => new HexRegisterValueConverter(element);
			}
			var featureKeyCommit = AddTamRegister<bool> (needsShadow ? shadow.FeatureKeyCommit : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "FeatureKeyCommit", "-", "Activate the feature key");
			var resetDiagnosticsCounters = AddTamRegister<bool> (needsShadow ? shadow.ResetDiagnosticCounters : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "ResetDiagnosticCounters", "-", "reset all (not persistent) diagnostic counters");
			AddComponent (SignalProcessorCommandsArray.CreateSignalProcessorCommandsArray (this, needsShadow ? shadow.SignalProcessors : null, needsShadow, ComponentOffset, 8, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "SignalProcessors", "-", "SignalProcessors"));
			AddComponent (LocalbusAccess.CreateLocalbusAccess (this, needsShadow ? shadow.Localbus : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Localbus", "-", "Command local-bus settings here, followed by commit"));
			AddComponent (GeneralInternalCommands.CreateGeneralInternalCommands (this, needsShadow ? shadow.Internals : null, needsShadow, ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Internals", "-", "General internal commands"));
		}

		internal static GeneralCommands CreateGeneralCommands (
			RegisterComposite parent, GeneralCommands shadow, bool needsShadow,
			UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState,
			String name, String unit, String description, params RegisterTagAttribute[] tags
		) {
			if (shadow == null && needsShadow) {
				shadow = new GeneralCommands (
					parent, null, offset, access & RegisterAccess.Read, browsableState,
					name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralCommands (
				parent, shadow, offset, access, browsableState,
				name, unit, description, tags);
		}

		#region Nodes

		/// <summary>Parameter management commands</summary>
		[Browsable (false), Description ("Parameter management commands")]
		public TamRegister<ParameterManagementCommand> ParameterManagement {
			get {
				IRegisterComponent result;
				TryGetNode ("ParameterManagement", out result);
				return result as TamRegister<ParameterManagementCommand>;
			}
		}

		/// <summary>Commit prepared parameters and calculate internal parameters (commitGroup=General)</summary>
		[Browsable (false), EditorBrowsable (EditorBrowsableState.Advanced), Description ("Commit prepared parameters and calculate internal parameters (commitGroup=General)")]
		public TamRegister<bool> CommitParameter {
			get {
				IRegisterComponent result;
				TryGetNode ("CommitParameter", out result);
				return result as TamRegister<bool>;
			}
		}

		/// <summary>Commit local-bus command</summary>
		[Browsable (false), EditorBrowsable (EditorBrowsableState.Advanced), Description ("Commit local-bus command")]
		public TamRegister<bool> CommitLocalbus {
			get {
				IRegisterComponent result;
				TryGetNode ("CommitLocalbus", out result);
				return result as TamRegister<bool>;
			}
		}

		/// <summary>Input for external error</summary>
		[Browsable (false), Description ("Input for external error")]
		public TamRegister<bool> ExternalError {
			get {
				IRegisterComponent result;
				TryGetNode ("ExternalError", out result);
				return result as TamRegister<bool>;
			}
		}

		/// <summary>Enter feature key to install a new feature</summary>
		[Browsable (false), Description ("Enter feature key to install a new feature")]
		public TamArray<Int32> FeatureKey {
			get {
				IRegisterComponent result;
				TryGetNode ("FeatureKey", out result);
				return result as TamArray<Int32>;
			}
		}

		/// <summary>Activate the feature key</summary>
		[Browsable (false), Description ("Activate the feature key")]
		public TamRegister<bool> FeatureKeyCommit {
			get {
				IRegisterComponent result;
				TryGetNode ("FeatureKeyCommit", out result);
				return result as TamRegister<bool>;
			}
		}

		/// <summary>reset all (not persistent) diagnostic counters</summary>
		[Browsable (false), Description ("reset all (not persistent) diagnostic counters")]
		public TamRegister<bool> ResetDiagnosticCounters {
			get {
				IRegisterComponent result;
				TryGetNode ("ResetDiagnosticCounters", out result);
				return result as TamRegister<bool>;
			}
		}

		/// <summary>SignalProcessors</summary>
		[Browsable (false), Description ("SignalProcessors")]
		public SignalProcessorCommandsArray SignalProcessors {
			get {
				IRegisterComponent result;
				TryGetNode ("SignalProcessors", out result);
				return result as SignalProcessorCommandsArray;
			}
		}

		/// <summary>Command local-bus settings here, followed by commit</summary>
		[Browsable (false), Description ("Command local-bus settings here, followed by commit")]
		public LocalbusAccess Localbus {
			get {
				IRegisterComponent result;
				TryGetNode ("Localbus", out result);
				return result as LocalbusAccess;
			}
		}

		/// <summary>General internal commands</summary>
		[Browsable (false), Description ("General internal commands")]
		public GeneralInternalCommands Internals {
			get {
				IRegisterComponent result;
				TryGetNode ("Internals", out result);
				return result as GeneralInternalCommands;
			}
		}

		#endregion

		/// <inheritdoc/>
		public override UInt32 ShadowOffset { get { return shadow.Offset; } }

		/// <inheritdoc/>
		public override Boolean IsCommittable { get { return this != shadow; } }
	}
}
