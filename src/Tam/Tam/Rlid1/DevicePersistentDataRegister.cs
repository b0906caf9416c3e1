using System;
using System.CodeDom.Compiler;

using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {
	/// <summary>Device configurations stored in flash.</summary>
	[GeneratedCode( "RegistersToCsharp.xsl", "37655" )]
	sealed class PersistentIdentifications : RegisterComposite {

		PersistentIdentifications shadow;

		PersistentIdentifications(RegisterComposite parent, PersistentIdentifications shadow, UInt32 offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
            var deviceFunction = AddTamArray<Int32>(hasShadow ? shadow.DeviceFunction : null, hasShadow, 6, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "DeviceFunction", "-", "The function of the device");
            if (deviceFunction != null) deviceFunction.Converter = new Utf8StringRegisterValueConverter(deviceFunction);
            var moduleIdentification = AddTamArray<Int32>(hasShadow ? shadow.ModuleIdentification : null, hasShadow, 6, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "ModuleIdentification", "-", "The identification of the module");
            if (moduleIdentification != null) moduleIdentification.Converter = new Utf8StringRegisterValueConverter(moduleIdentification);
		}

		internal static PersistentIdentifications CreatePersistentIdentifications(RegisterComposite parent, PersistentIdentifications shadow, bool needsShadow, UInt32 offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags){
			if (shadow == null & needsShadow){
				shadow = new PersistentIdentifications(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PersistentIdentifications(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		///<summary>The function of the device</summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.Description("The function of the device")]
        public TamArray<Int32> DeviceFunction { get { this.TryGetNode(@"DeviceFunction", out var result); return result as TamArray<Int32>; } }

		///<summary>The identification of the module</summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.Description("The identification of the module")]
        public TamArray<Int32> ModuleIdentification { get { this.TryGetNode(@"ModuleIdentification", out var result); return result as TamArray<Int32>; } }

		///<inheritdoc/>
		public override UInt32 ShadowOffset { get { return shadow.Offset; } }
		///<inheritdoc/>
		public override bool IsCommittable { get { return this != shadow; } }
	}

	/// <summary>Device configurations stored in flash.</summary>
	[GeneratedCode( "RegistersToCsharp.xsl", "37655" )]
	sealed class PersistentDataDevice : RegisterComposite {

		PersistentDataDevice shadow;

		PersistentDataDevice(RegisterComposite parent, PersistentDataDevice shadow, UInt32 offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
			var identificationsComposite = PersistentIdentifications.CreatePersistentIdentifications(this, hasShadow ? shadow.Identifications : null, hasShadow, ComponentOffset, access & RegisterAccess.ReadWrite, System.ComponentModel.EditorBrowsableState.Always, "Identifications", "-", "Persistent identifications of the Device");
			this.AddComponent(identificationsComposite);
		}

		internal static PersistentDataDevice CreatePersistentDataDevice(RegisterComposite parent, PersistentDataDevice shadow, bool needsShadow, UInt32 offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags){
			if (shadow == null & needsShadow){
				shadow = new PersistentDataDevice(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PersistentDataDevice(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		///<summary>Persistent identifications of the Device</summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.Description("Persistent identifications of the Device")]
		public PersistentIdentifications Identifications { get { this.TryGetNode(@"Identifications", out var result); return result as PersistentIdentifications; } }

		///<inheritdoc/>
		public override UInt32 ShadowOffset { get { return shadow.Offset; } }
		///<inheritdoc/>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
