using Melbenex.Tam.Registers;
using System.ComponentModel;
using System.CodeDom.Compiler;

namespace Melbenex.Tam.Rlid19 {
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class PowerSupplyParameters : RegisterComposite {

		PowerSupplyParameters shadow;

		PowerSupplyParameters(
			RegisterComposite parent, 
			PowerSupplyParameters shadow, 
			uint offset, 
			RegisterAccess access, 
			EditorBrowsableState browsableState, 
			string name, 
			string unit, 
			string description, 
			params RegisterTagAttribute[] tags) : base(
				parent, 
				offset, 
				access, 
				browsableState, 
				name, 
				unit, 
				description, 
				tags)
		{
			this.IsRecord = true;
			bool needsShadow = shadow != null;
			this.shadow = needsShadow ? shadow : this;
			TamRegister<bool> singlePhaseOperation = base.AddTamRegister<bool>(
				needsShadow ? shadow.SinglePhaseOperation : null, 
				needsShadow, 
				access & RegisterAccess.ReadWrite, 
				EditorBrowsableState.Always, 
				"SinglePhaseOperation", 
				"-", 
				@"Allow single phase operation of the mains power input (DC or single phase AC)");
			TamRegister<bool> pad1 = base.AddTamRegister<bool>(
				needsShadow ? shadow.Pad1 : null, 
				needsShadow, 
				access & RegisterAccess.ReadWrite, 
				EditorBrowsableState.Never, 
				"Pad1", 
				"-", 
				@"pad");
			TamRegister<bool> pad2 = base.AddTamRegister<bool>(
				needsShadow ? shadow.Pad2 : null, 
				needsShadow, 
				access & RegisterAccess.ReadWrite, 
				EditorBrowsableState.Never, 
				"Pad2", 
				"-", 
				@"pad");
			TamRegister<bool> externalBrakeResistor = base.AddTamRegister<bool>(
				needsShadow ? shadow.ExternalBrakeResistor : null, 
				needsShadow, 
				access & RegisterAccess.ReadWrite, 
				EditorBrowsableState.Always, 
				"ExternalBrakeResistor", 
				"-", 
				@"An external brake resistor is connected");
		}

		internal static PowerSupplyParameters CreatePowerSupplyParameters(
			RegisterComposite parent, 
			PowerSupplyParameters shadow, 
			bool needsShadow, 
			uint offset, 
			RegisterAccess access, 
			EditorBrowsableState browsableState, 
			string name, 
			string unit, 
			string description, 
			params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow) {
				shadow = new PowerSupplyParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PowerSupplyParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		[Description(@"Allow single phase operation of the mains power input (DC or single phase AC)")]
		[Browsable(false)]
		public TamRegister<bool> SinglePhaseOperation {
			get {
				IRegisterComponent nodeAsObject;
				TryGetNode("SinglePhaseOperation", out nodeAsObject);
				return nodeAsObject as TamRegister<bool>;
			}
		}

		[Description(@"pad")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public TamRegister<bool> Pad1 {
			get {
				IRegisterComponent nodeAsObject;
				TryGetNode("Pad1", out nodeAsObject);
				return nodeAsObject as TamRegister<bool>;
			}
		}

		[Description(@"pad")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public TamRegister<bool> Pad2 {
			get {
				IRegisterComponent nodeAsObject;
				TryGetNode("Pad2", out nodeAsObject);
				return nodeAsObject as TamRegister<bool>;
			}
		}

		[Description(@"An external brake resistor is connected")]
		[Browsable(false)]
		public TamRegister<bool> ExternalBrakeResistor {
			get {
				IRegisterComponent nodeAsObject;
				TryGetNode("ExternalBrakeResistor", out nodeAsObject);
				return nodeAsObject as TamRegister<bool>;
			}
		}

		public override uint ShadowOffset {
			get {
				var v = shadow;
				return v.Offset;
			}
		}

		public override bool IsCommittable {
			get {
				return this != shadow;
			}
		}
	}
}
