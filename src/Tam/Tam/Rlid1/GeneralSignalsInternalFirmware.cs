using System;
using System.CodeDom.Compiler;

using Melbenex.Tam;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid1 {
	/// <summary>Signals only accessible from within firmware itself.</summary>
	[GeneratedCode( "RegistersToCsharp.xsl", "37655" )]
	sealed class GeneralSignalsInternalFirmware : RegisterComposite {

		GeneralSignalsInternalFirmware shadow;

		GeneralSignalsInternalFirmware(RegisterComposite parent, GeneralSignalsInternalFirmware shadow, UInt32 offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;
            var registerName = AddTamReadonlyRegister<Int32>(hasShadow ? shadow.Name : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Name", "-", "The firmware name");
			var registerHc = AddTamReadonlyRegister<Int32>(hasShadow ? shadow.Hc : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Hc", "-", "The firmware hardware compatibility");
			var registerRelease = AddTamReadonlyRegister<Int32>(hasShadow ? shadow.Release : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Release", "-", "The firmware release");
			var registerProgress = AddTamReadonlyRegister<Single>(hasShadow ? shadow.Progress : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "Progress", "percent", "progress of the firmware update");
            var firmwareTag = AddTamReadonlyArray<Int32>(hasShadow ? shadow.FirmwareTag : null, hasShadow, 6, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "FirmwareTag", "-", "The actual firmware tag");
            if (firmwareTag != null) firmwareTag.Converter = new StringRegisterValueConverter(firmwareTag);
            var firmwareTagFactory = AddTamReadonlyArray<Int32>(hasShadow ? shadow.FirmwareTagFactory : null, hasShadow, 6, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always, "FirmwareTagFactory", "-", "The original firmware tag saved in the factory (backup)");
            if (firmwareTagFactory != null) firmwareTagFactory.Converter = new StringRegisterValueConverter(firmwareTagFactory);
		}

		internal static GeneralSignalsInternalFirmware CreateGeneralSignalsInternalFirmware(RegisterComposite parent, GeneralSignalsInternalFirmware shadow, bool needsShadow, UInt32 offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags){
			if (shadow == null & needsShadow){
				shadow = new GeneralSignalsInternalFirmware(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new GeneralSignalsInternalFirmware(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		///<summary>The firmware name</summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.Description("The firmware name")]
		public TamReadonlyRegister<Int32> Name { get { this.TryGetNode(@"Name", out var result); return result as TamReadonlyRegister<Int32>; } }

		///<summary>The firmware hardware compatibility</summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.Description("The firmware hardware compatibility")]
		public TamReadonlyRegister<Int32> Hc { get { this.TryGetNode(@"Hc", out var result); return result as TamReadonlyRegister<Int32>; } }

		///<summary>The firmware release</summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.Description("The firmware release")]
		public TamReadonlyRegister<Int32> Release { get { this.TryGetNode(@"Release", out var result); return result as TamReadonlyRegister<Int32>; } }

		///<summary>progress of the firmware update [percent]</summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.Description("progress of the firmware update [percent]")]
		public TamReadonlyRegister<Single> Progress { get { this.TryGetNode(@"Progress", out var result); return result as TamReadonlyRegister<Single>; } }

		///<summary>The actual firmware tag</summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.Description("The actual firmware tag")]
        public TamReadonlyArray<Int32> FirmwareTag { get { this.TryGetNode(@"FirmwareTag", out var result); return result as TamReadonlyArray<Int32>; } }

		///<summary>The original firmware tag saved in the factory (backup)</summary>
		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.Description("The original firmware tag saved in the factory (backup)")]
        public TamReadonlyArray<Int32> FirmwareTagFactory { get { this.TryGetNode(@"FirmwareTagFactory", out var result); return result as TamReadonlyArray<Int32>; } }

		///<inheritdoc/>
		public override UInt32 ShadowOffset { get { return shadow.Offset; } }
		///<inheritdoc/>
		public override bool IsCommittable { get { return this != shadow; } }
	}
}
