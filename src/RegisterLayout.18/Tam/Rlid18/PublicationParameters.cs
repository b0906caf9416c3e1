using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Rlid18 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class PublicationParameters: RegisterComposite
	{
		private PublicationParameters shadow;

		private PublicationParameters(RegisterComposite parent, PublicationParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			IsRecord = true;
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			AddTamReadonlyRegister<PublicationCommand>(hasShadow ? shadow.Activation : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Activation", "-", "Activation and trigger condition of a publication", new RegisterTagAttribute("InternalTags.Publication", "Activation"));
			AddTamReadonlyRegister<int>(hasShadow ? shadow.PublicationId : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PublicationId", "1", "Identification of the publication", new RegisterTagAttribute("InternalTags.Publication", "Id"));
			var header1 = AddTamReadonlyRegister<int>(hasShadow ? shadow.Header1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Header1", "1", "First header word", new RegisterTagAttribute("InternalTags.Publication", "Destination"));
			if (header1 != null) header1.Converter = new HexRegisterValueConverter(header1);
			AddTamReadonlyRegister<Port>(hasShadow ? shadow.PublicationDestinationPort : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PublicationDestinationPort", "-", "Destination address port of the publication", new RegisterTagAttribute("InternalTags.Publication", "DestinationPort"));
			AddTamReadonlyRegister<int>(hasShadow ? shadow.PublicationOwner : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PublicationOwner", "1", "Address of the publication owner", new RegisterTagAttribute("InternalTags.Publication", "Owner"));
			AddTamReadonlyRegister<uint>(hasShadow ? shadow.DownsamplingTicks : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DownsamplingTicks", "1", "Downsampling in Tria-Link ticks which defines the publication rate", new RegisterTagAttribute("InternalTags.Publication", "Downsampling"));
			var pRegister0 = AddTamReadonlyRegister<int>(hasShadow ? shadow.PRegister0 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister0", "bytes", "pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "0"));
			if (pRegister0 != null) pRegister0.Converter = new HexRegisterValueConverter(pRegister0);
			var pRegister1 = AddTamReadonlyRegister<int>(hasShadow ? shadow.PRegister1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister1", "bytes", "pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "1"));
			if (pRegister1 != null) pRegister1.Converter = new HexRegisterValueConverter(pRegister1);
			var pRegister2 = AddTamReadonlyRegister<int>(hasShadow ? shadow.PRegister2 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister2", "bytes", "pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "2"));
			if (pRegister2 != null) pRegister2.Converter = new HexRegisterValueConverter(pRegister2);
			var pRegister3 = AddTamReadonlyRegister<int>(hasShadow ? shadow.PRegister3 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister3", "bytes", "pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "3"));
			if (pRegister3 != null) pRegister3.Converter = new HexRegisterValueConverter(pRegister3);
			var pRegister4 = AddTamReadonlyRegister<int>(hasShadow ? shadow.PRegister4 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister4", "bytes", "pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "4"));
			if (pRegister4 != null) pRegister4.Converter = new HexRegisterValueConverter(pRegister4);
			AddTamReadonlyRegister<int>(hasShadow ? shadow.PRegisterExt : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegisterExt", "1", "pointer of the trigger signal register");
			AddTamReadonlyRegister<int>(hasShadow ? shadow.PRegisterTrigger : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegisterTrigger", "1", "pointer of the trigger signal register", new RegisterTagAttribute("InternalTags.Publication", "Trigger"));
			AddTamReadonlyRegister<TriggerDataType>(hasShadow ? shadow.TriggerSignalDataType : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriggerSignalDataType", "-", "Data type of the trigger signal", new RegisterTagAttribute("InternalTags.Publication", "TriggerDataType"));
			AddTamReadonlyRegister<int>(hasShadow ? shadow.TriggerLevelOrEpsilon : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriggerLevelOrEpsilon", "trigger level or epsilon depends on trigger signal", "Trigger level or AnyEdge Epsilon of the publication", new RegisterTagAttribute("InternalTags.Publication", "TriggerLevel"));
			AddTamReadonlyRegister<uint>(hasShadow ? shadow.HighSpeed : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "HighSpeed", "-", "Selector for high speed publication", new RegisterTagAttribute("InternalTags.Publication", "Highspeed"));
		}

		internal static PublicationParameters CreatePublicationParameters(RegisterComposite parent, PublicationParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow)
			{
				shadow = new PublicationParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PublicationParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>
		/// Activation and trigger condition of a publication
		/// </summary>
		[Browsable(false), Description("Activation and trigger condition of a publication")]
		public TamReadonlyRegister<PublicationCommand> Activation { get { TryGetNode("Activation", out var node); return node as TamReadonlyRegister<PublicationCommand>; } }

		/// <summary>
		/// Identification of the publication [1]
		/// </summary>
		[Browsable(false), Description("Identification of the publication [1]")]
		public TamReadonlyRegister<int> PublicationId { get { TryGetNode("PublicationId", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// First header word [1]
		/// </summary>
		[Browsable(false), Description("First header word [1]")]
		public TamReadonlyRegister<int> Header1 { get { TryGetNode("Header1", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// Destination address port of the publication
		/// </summary>
		[Browsable(false), Description("Destination address port of the publication")]
		public TamReadonlyRegister<Port> PublicationDestinationPort { get { TryGetNode("PublicationDestinationPort", out var node); return node as TamReadonlyRegister<Port>; } }

		/// <summary>
		/// Address of the publication owner [1]
		/// </summary>
		[Browsable(false), Description("Address of the publication owner [1]")]
		public TamReadonlyRegister<int> PublicationOwner { get { TryGetNode("PublicationOwner", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// Downsampling in Tria-Link ticks which defines the publication rate [1]
		/// </summary>
		[Browsable(false), Description("Downsampling in Tria-Link ticks which defines the publication rate [1]")]
		public TamReadonlyRegister<uint> DownsamplingTicks { get { TryGetNode("DownsamplingTicks", out var node); return node as TamReadonlyRegister<uint>; } }

		/// <summary>
		/// pointer of the publication registers [bytes]
		/// </summary>
		[Browsable(false), Description("pointer of the publication registers [bytes]")]
		public TamReadonlyRegister<int> PRegister0 { get { TryGetNode("PRegister0", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// pointer of the publication registers [bytes]
		/// </summary>
		[Browsable(false), Description("pointer of the publication registers [bytes]")]
		public TamReadonlyRegister<int> PRegister1 { get { TryGetNode("PRegister1", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// pointer of the publication registers [bytes]
		/// </summary>
		[Browsable(false), Description("pointer of the publication registers [bytes]")]
		public TamReadonlyRegister<int> PRegister2 { get { TryGetNode("PRegister2", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// pointer of the publication registers [bytes]
		/// </summary>
		[Browsable(false), Description("pointer of the publication registers [bytes]")]
		public TamReadonlyRegister<int> PRegister3 { get { TryGetNode("PRegister3", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// pointer of the publication registers [bytes]
		/// </summary>
		[Browsable(false), Description("pointer of the publication registers [bytes]")]
		public TamReadonlyRegister<int> PRegister4 { get { TryGetNode("PRegister4", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// pointer of the trigger signal register [1]
		/// </summary>
		[Browsable(false), Description("pointer of the trigger signal register [1]")]
		public TamReadonlyRegister<int> PRegisterExt { get { TryGetNode("PRegisterExt", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// pointer of the trigger signal register [1]
		/// </summary>
		[Browsable(false), Description("pointer of the trigger signal register [1]")]
		public TamReadonlyRegister<int> PRegisterTrigger { get { TryGetNode("PRegisterTrigger", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// Data type of the trigger signal
		/// </summary>
		[Browsable(false), Description("Data type of the trigger signal")]
		public TamReadonlyRegister<TriggerDataType> TriggerSignalDataType { get { TryGetNode("TriggerSignalDataType", out var node); return node as TamReadonlyRegister<TriggerDataType>; } }

		/// <summary>
		/// Trigger level or AnyEdge Epsilon of the publication [trigger level or epsilon depends on trigger signal]
		/// </summary>
		[Browsable(false), Description("Trigger level or AnyEdge Epsilon of the publication [trigger level or epsilon depends on trigger signal]")]
		public TamReadonlyRegister<int> TriggerLevelOrEpsilon { get { TryGetNode("TriggerLevelOrEpsilon", out var node); return node as TamReadonlyRegister<int>; } }

		/// <summary>
		/// Selector for high speed publication
		/// </summary>
		[Browsable(false), Description("Selector for high speed publication")]
		public TamReadonlyRegister<uint> HighSpeed { get { TryGetNode("HighSpeed", out var node); return node as TamReadonlyRegister<uint>; } }

		public override uint ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
