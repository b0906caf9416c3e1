namespace Melbenex.Tam.Rlid16 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// Registers of <c>PublicationParameters</c> in register layout 16, as the Tama interface of this layout lays them out.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PublicationParameters : RegisterComposite {
		private PublicationParameters shadow;

		private PublicationParameters(RegisterComposite parent, PublicationParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			var _activation = AddTamReadonlyRegister<PublicationCommand>(needsShadow ? shadow.Activation : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Activation", "-", "Activation and trigger condition of a publication");
			var _publicationId = AddTamReadonlyRegister<int>(needsShadow ? shadow.PublicationId : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PublicationId", "1", "Identification of the publication");
			var _publicationOwner = AddTamReadonlyRegister<int>(needsShadow ? shadow.PublicationOwner : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PublicationOwner", "1", "Address of the publication owner", new RegisterTagAttribute("InternalTags.Publication", "Owner"));
			var _publicationDestination = AddTamReadonlyRegister<int>(needsShadow ? shadow.PublicationDestination : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PublicationDestination", "1", "Destination address of the publication");
			var _publicationDestinationPort = AddTamReadonlyRegister<Port>(needsShadow ? shadow.PublicationDestinationPort : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PublicationDestinationPort", "-", "Destination address port of the publication", new RegisterTagAttribute("InternalTags.Publication", "DestinationPort"));
			var _downsamplingFactor = AddTamReadonlyRegister<int>(needsShadow ? shadow.DownsamplingFactor : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DownsamplingFactor", "1", "Downsampling factor which defines the publication rate");
			var _registerOffsets = AddTamReadonlyArray<int>(needsShadow ? shadow.RegisterOffsets : null, needsShadow, 5, access & RegisterAccess.Read, EditorBrowsableState.Always, "RegisterOffsets", "bytes", "Word addresses of the publication registers");
			var _triggerSignalOffset = AddTamReadonlyRegister<int>(needsShadow ? shadow.TriggerSignalOffset : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriggerSignalOffset", "1", "Word address of the trigger signal register");
			var _triggerSignalDataType = AddTamReadonlyRegister<TriggerDataType>(needsShadow ? shadow.TriggerSignalDataType : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriggerSignalDataType", "-", "Data type of the trigger signal");
			var _triggerLevelOrEpsilon = AddTamReadonlyRegister<int>(needsShadow ? shadow.TriggerLevelOrEpsilon : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriggerLevelOrEpsilon", "trigger level or epsilon depends on trigger signal", "Trigger level or AnyEdge Epsilon of the publication");
			var _highSpeed = AddTamReadonlyRegister<bool>(needsShadow ? shadow.HighSpeed : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "HighSpeed", "-", "Selector for high speed publication");
			var _endpointOne = AddTamReadonlyRegister<bool>(needsShadow ? shadow.EndpointOne : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "EndpointOne", "-", "Address the endpoint one if this selector is set, otherwise endpoint two is used");
			var _writeIndexBase = AddTamReadonlyRegister<int>(needsShadow ? shadow.WriteIndexBase : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "WriteIndexBase", "1", "Actual write index base used in high speed publication");
			var _highSpeedSignalBuffer = AddTamReadonlyArray<int>(needsShadow ? shadow.HighSpeedSignalBuffer : null, needsShadow, 20, access & RegisterAccess.Read, EditorBrowsableState.Always, "HighSpeedSignalBuffer", "1", "Signal buffer for high speed publication");
		}

		internal static PublicationParameters CreatePublicationParameters(RegisterComposite parent, PublicationParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new PublicationParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PublicationParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>The Activation register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<PublicationCommand> Activation {
			get {
				IRegisterComponent node;
				TryGetNode("Activation", out node);
				return node as TamReadonlyRegister<PublicationCommand>;
			}
		}

		/// <summary>The PublicationId register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> PublicationId {
			get {
				IRegisterComponent node;
				TryGetNode("PublicationId", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The PublicationOwner register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> PublicationOwner {
			get {
				IRegisterComponent node;
				TryGetNode("PublicationOwner", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The PublicationDestination register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> PublicationDestination {
			get {
				IRegisterComponent node;
				TryGetNode("PublicationDestination", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The PublicationDestinationPort register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<Port> PublicationDestinationPort {
			get {
				IRegisterComponent node;
				TryGetNode("PublicationDestinationPort", out node);
				return node as TamReadonlyRegister<Port>;
			}
		}

		/// <summary>The DownsamplingFactor register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> DownsamplingFactor {
			get {
				IRegisterComponent node;
				TryGetNode("DownsamplingFactor", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The RegisterOffsets register.</summary>
		[Browsable(false)]
		public TamReadonlyArray<int> RegisterOffsets {
			get {
				IRegisterComponent node;
				TryGetNode("RegisterOffsets", out node);
				return node as TamReadonlyArray<int>;
			}
		}

		/// <summary>The TriggerSignalOffset register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> TriggerSignalOffset {
			get {
				IRegisterComponent node;
				TryGetNode("TriggerSignalOffset", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The TriggerSignalDataType register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<TriggerDataType> TriggerSignalDataType {
			get {
				IRegisterComponent node;
				TryGetNode("TriggerSignalDataType", out node);
				return node as TamReadonlyRegister<TriggerDataType>;
			}
		}

		/// <summary>The TriggerLevelOrEpsilon register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> TriggerLevelOrEpsilon {
			get {
				IRegisterComponent node;
				TryGetNode("TriggerLevelOrEpsilon", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The HighSpeed register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> HighSpeed {
			get {
				IRegisterComponent node;
				TryGetNode("HighSpeed", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The EndpointOne register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<bool> EndpointOne {
			get {
				IRegisterComponent node;
				TryGetNode("EndpointOne", out node);
				return node as TamReadonlyRegister<bool>;
			}
		}

		/// <summary>The WriteIndexBase register.</summary>
		[Browsable(false)]
		public TamReadonlyRegister<int> WriteIndexBase {
			get {
				IRegisterComponent node;
				TryGetNode("WriteIndexBase", out node);
				return node as TamReadonlyRegister<int>;
			}
		}

		/// <summary>The HighSpeedSignalBuffer register.</summary>
		[Browsable(false)]
		public TamReadonlyArray<int> HighSpeedSignalBuffer {
			get {
				IRegisterComponent node;
				TryGetNode("HighSpeedSignalBuffer", out node);
				return node as TamReadonlyArray<int>;
			}
		}

		/// <summary>The offset of the shadow register set.</summary>
		public override uint ShadowOffset { get { IRegisterComponent component = shadow; return component.Offset; } }

		/// <summary>Whether this composite is committable.</summary>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
