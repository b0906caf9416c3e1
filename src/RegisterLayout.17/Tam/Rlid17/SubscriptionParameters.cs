namespace Melbenex.Tam.Rlid17 {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.ComponentModel;
	using System.CodeDom.Compiler;
	using Melbenex.Tam.Registers;
	
	/// <summary>
	/// A subscription instance
	/// </summary>
	///  <remarks>
	/// Identification of the subscription [1] 
	/// Address of the subscription owner [1] 
	/// Register address word offset of the timestamp value [bytes] 
	/// Register address word offset of the subscription values 1..k [bytes] 
	/// </remarks>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class SubscriptionParameters : RegisterComposite {

		SubscriptionParameters shadow;

		SubscriptionParameters(RegisterComposite parent, SubscriptionParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) 
			: base(parent, offset, access, browsableState, name, unit, description, tags)  
		{		
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
Melbenex.Tam.Registers.TamReadonlyRegister<int> subscriptionId = AddTamReadonlyRegister<int>(hasShadow ? shadow.SubscriptionId : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionId", "1", "Identification of the subscription", new RegisterTagAttribute("InternalTags.Subscription", "Id"));
Melbenex.Tam.Registers.TamReadonlyRegister<int> subscriptionOwner = AddTamReadonlyRegister<int>(hasShadow ? shadow.SubscriptionOwner : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionOwner", "1", "Address of the subscription owner", new RegisterTagAttribute("InternalTags.Subscription", "Owner"));
Melbenex.Tam.Registers.TamReadonlyRegister<int> pRegisterTimestamp = AddTamReadonlyRegister<int>(hasShadow ? shadow.PRegisterTimestamp : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegisterTimestamp", "bytes", "Register address word offset of the timestamp value", new RegisterTagAttribute("InternalTags.Subscription", "TimestampOffset"));
if (pRegisterTimestamp != null) { pRegisterTimestamp.Converter = new HexRegisterValueConverter(pRegisterTimestamp); }
Melbenex.Tam.Registers.TamReadonlyArray<int> pRegister = AddTamReadonlyArray<int>(hasShadow ? shadow.PRegister : null, hasShadow, 5, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister", "bytes", "Register address word offset of the subscription values 1..k", new RegisterTagAttribute("InternalTags.Subscription", "Registers", RegisterTagInheritance.Inherit));
if (pRegister != null) { pRegister.ElementConverterFactory = element => new HexRegisterValueConverter(element); }
		}

		internal static SubscriptionParameters CreateSubscriptionParameters(RegisterComposite parent, SubscriptionParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null & needsShadow) {
				shadow = new SubscriptionParameters(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new SubscriptionParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		///<summary>Identification of the subscription [1]</summary>
		[Browsable(false), Description("Identification of the subscription [1]")]
		public TamReadonlyRegister<System.Int32> SubscriptionId { get { return this[0] as TamReadonlyRegister<System.Int32>; } }
		
		///<summary>Address of the subscription owner [1]</summary>
		[Browsable(false), Description("Address of the subscription owner [1]")]
		public TamReadonlyRegister<System.Int32> SubscriptionOwner { get { return this[1] as TamReadonlyRegister<System.Int32>; } }
		
		///<summary>Register address word offset of the timestamp value [bytes]</summary>
		[Browsable(false), Description("Register address word offset of the timestamp value [bytes]")]
		public TamReadonlyRegister<System.Int32> PRegisterTimestamp { get { return this[2] as TamReadonlyRegister<System.Int32>; } }
		
		///<summary>Register address word offset of the subscription values 1..k [bytes]</summary>
		[Browsable(false), Description("Register address word offset of the subscription values 1..k [bytes]")]
		public TamReadonlyArray<System.Int32> PRegister { get { return this[3] as TamReadonlyArray<System.Int32>; } }

		/// <inheritdoc />
		public override uint ShadowOffset { get { return shadow.Offset; } }

		/// <inheritdoc />
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
