using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19
{
	/// <summary>
	/// Register composite node.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "41676")]
	public sealed class EncoderDiagnosticCounters : RegisterComposite

	{
		private EncoderDiagnosticCounters shadow;

		private EncoderDiagnosticCounters(RegisterComposite parent, EncoderDiagnosticCounters shadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
			: base(parent, offset, access, browsableState, name, unit, description, tags) {
			var hasShadow = shadow != null;
			this.shadow = hasShadow ? shadow : this;


			{
				var component =
					AddTamReadonlyRegister<Int32>(hasShadow ? shadow.AmplitudeError : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"AmplitudeError", "-", "Counts the number of positive edges of the amplitudeError");
			}

			{
				var component =
					AddTamReadonlyRegister<Int32>(hasShadow ? shadow.AmplitudeWarning : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"AmplitudeWarning", "-", "Counts the number of positive edges of the amplitudeWarning");
			}

			{
				var component =
					AddTamReadonlyRegister<Int32>(hasShadow ? shadow.DigitalFlag1 : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"DigitalFlag1", "-", "Counts the number of positive edges of the digital encoder flag1");
			}

			{
				var component =
					AddTamReadonlyRegister<Int32>(hasShadow ? shadow.DigitalFlag2 : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"DigitalFlag2", "-", "Counts the number of positive edges of the digital encoder flag2");
			}

			{
				var component =
					AddTamReadonlyRegister<Int32>(hasShadow ? shadow.DigitalCrc : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"DigitalCrc", "-", "Counts the number of positive edges of the digital encoder crc error");
			}

			{
				var component =
					AddTamReadonlyRegister<Int32>(hasShadow ? shadow.DigitalCommunication : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"DigitalCommunication", "-", "Counts the number of positive edges of the digital encoder communication errors");
			}

			{
				var component =
					AddTamReadonlyRegister<Int32>(hasShadow ? shadow.OverrangePhaseA : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"OverrangePhaseA", "-", "Counts the number of positive edges of the overrange phaseB error");
			}

			{
				var component =
					AddTamReadonlyRegister<Int32>(hasShadow ? shadow.OverrangePhaseB : null, hasShadow, access & RegisterAccess.Read, System.ComponentModel.EditorBrowsableState.Always,
					"OverrangePhaseB", "-", "Counts the number of positive edges of the overrange phaseB error");
			}

		}

		internal static EncoderDiagnosticCounters CreateEncoderDiagnosticCounters(RegisterComposite parent, EncoderDiagnosticCounters shadow, bool needsShadow, uint offset, RegisterAccess access, System.ComponentModel.EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null && needsShadow) {
				shadow = new EncoderDiagnosticCounters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new EncoderDiagnosticCounters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		/// <summary>Counts the number of positive edges of the amplitudeError</summary>
		[Browsable(false)]
		[Description("Counts the number of positive edges of the amplitudeError")]
		public ITamReadonlyRegister<Int32> AmplitudeError {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("AmplitudeError", out value);
				return value as ITamReadonlyRegister<Int32>;
			}
		}

		/// <summary>Counts the number of positive edges of the amplitudeWarning</summary>
		[Browsable(false)]
		[Description("Counts the number of positive edges of the amplitudeWarning")]
		public ITamReadonlyRegister<Int32> AmplitudeWarning {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("AmplitudeWarning", out value);
				return value as ITamReadonlyRegister<Int32>;
			}
		}

		/// <summary>Counts the number of positive edges of the digital encoder flag1</summary>
		[Browsable(false)]
		[Description("Counts the number of positive edges of the digital encoder flag1")]
		public ITamReadonlyRegister<Int32> DigitalFlag1 {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("DigitalFlag1", out value);
				return value as ITamReadonlyRegister<Int32>;
			}
		}

		/// <summary>Counts the number of positive edges of the digital encoder flag2</summary>
		[Browsable(false)]
		[Description("Counts the number of positive edges of the digital encoder flag2")]
		public ITamReadonlyRegister<Int32> DigitalFlag2 {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("DigitalFlag2", out value);
				return value as ITamReadonlyRegister<Int32>;
			}
		}

		/// <summary>Counts the number of positive edges of the digital encoder crc error</summary>
		[Browsable(false)]
		[Description("Counts the number of positive edges of the digital encoder crc error")]
		public ITamReadonlyRegister<Int32> DigitalCrc {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("DigitalCrc", out value);
				return value as ITamReadonlyRegister<Int32>;
			}
		}

		/// <summary>Counts the number of positive edges of the digital encoder communication errors</summary>
		[Browsable(false)]
		[Description("Counts the number of positive edges of the digital encoder communication errors")]
		public ITamReadonlyRegister<Int32> DigitalCommunication {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("DigitalCommunication", out value);
				return value as ITamReadonlyRegister<Int32>;
			}
		}

		/// <summary>Counts the number of positive edges of the overrange phaseB error</summary>
		[Browsable(false)]
		[Description("Counts the number of positive edges of the overrange phaseB error")]
		public ITamReadonlyRegister<Int32> OverrangePhaseA {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("OverrangePhaseA", out value);
				return value as ITamReadonlyRegister<Int32>;
			}
		}

		/// <summary>Counts the number of positive edges of the overrange phaseB error</summary>
		[Browsable(false)]
		[Description("Counts the number of positive edges of the overrange phaseB error")]
		public ITamReadonlyRegister<Int32> OverrangePhaseB {
			
			get {
				IRegisterComponent value;
				this.TryGetNode("OverrangePhaseB", out value);
				return value as ITamReadonlyRegister<Int32>;
			}
		}

		#region ComponentDesigner
		/// <summary>Marks if a register can be committed.</summary>
		public override bool IsCommittable => this != shadow;

		/// <summary>Gets the offset of the corresponding shadow register.</summary>
		public override uint ShadowOffset => shadow.Offset;
		#endregion
	}
}
