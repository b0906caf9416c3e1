using System.CodeDom.Compiler;
using System.ComponentModel;

using Melbenex.Tam.Registers;
using Melbenex.Tam;
using Melbenex.TriaLink;
using Melbenex.Tam.Rlid6;

using SysEnum = System.Enum;
using SysConvert = System.Convert;

namespace Melbenex.Tam.Rlid6 {

	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public sealed class PositionControllerTestSignalCommands : RegisterComposite
	{
		private PositionControllerTestSignalCommands shadow;

		private PositionControllerTestSignalCommands(RegisterComposite parent, PositionControllerTestSignalCommands shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags)
		{
			var actualCreate = shadow != null;
			this.shadow = actualCreate ? shadow : this;

			var childCommand285 = this.AddTamRegister<PositionControllerTestSignalCommand>(actualCreate ? shadow.Command : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Command", "-", "Testsignal generator command");
			var childCommand286 = this.AddTamRegister<System.Single>(actualCreate ? shadow.Frequency0 : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Frequency0", "Hz", "Start frequency of the test signal");
			var childCommand287 = this.AddTamRegister<System.Single>(actualCreate ? shadow.Frequency1 : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Frequency1", "Hz", "End frequency of sweep of the test signal");
			var childCommand288 = this.AddTamRegister<System.Single>(actualCreate ? shadow.Amplitude : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Amplitude", "m or rad or A", "Amplitude of the test signal added to the position controller input or output");
			var childCommand289 = this.AddTamRegister<System.Boolean>(actualCreate ? shadow.SineSignal : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "SineSignal", "-", "Defines if the test signal is sine [true] or rectangular puls train [false]");
			var childCommand290 = this.AddTamRegister<System.Boolean>(actualCreate ? shadow.AddToOutput : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "AddToOutput", "-", "Defines where the test signal is to add (add to the position controller input or output)");
			var childCommand291 = this.AddTamRegister<System.Int32>(actualCreate ? shadow.Duration : null, actualCreate, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Duration", "s", "Duration that the test signal is applied after enabling it");
		}

		internal static PositionControllerTestSignalCommands CreatePositionControllerTestSignalCommands(RegisterComposite parent, PositionControllerTestSignalCommands shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
		{
			if (shadow == null & needsShadow)
			{
				shadow = new PositionControllerTestSignalCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}
			return new PositionControllerTestSignalCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#region Registers

		/// <summary>
		/// Testsignal generator command
		/// </summary>
		[Browsable(false)]
		[Description("Testsignal generator command")]
		public TamRegister<PositionControllerTestSignalCommand> Command
		{
			get
			{
				return this[0] as TamRegister<PositionControllerTestSignalCommand>;
			}
		}

		/// <summary>
		/// Start frequency of the test signal [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("Start frequency of the test signal [Hz]")]
		public TamRegister<System.Single> Frequency0
		{
			get
			{
				return this[1] as TamRegister<System.Single>;
			}
		}

		/// <summary>
		/// End frequency of sweep of the test signal [Hz]
		/// </summary>
		[Browsable(false)]
		[Description("End frequency of sweep of the test signal [Hz]")]
		public TamRegister<System.Single> Frequency1
		{
			get
			{
				return this[2] as TamRegister<System.Single>;
			}
		}

		/// <summary>
		/// Amplitude of the test signal added to the position controller input or output [m or rad or A]
		/// </summary>
		[Browsable(false)]
		[Description("Amplitude of the test signal added to the position controller input or output [m or rad or A]")]
		public TamRegister<System.Single> Amplitude
		{
			get
			{
				return this[3] as TamRegister<System.Single>;
			}
		}

		/// <summary>
		/// Defines if the test signal is sine [true] or rectangular puls train [false]
		/// </summary>
		[Browsable(false)]
		[Description("Defines if the test signal is sine [true] or rectangular puls train [false]")]
		public TamRegister<System.Boolean> SineSignal
		{
			get
			{
				return this[4] as TamRegister<System.Boolean>;
			}
		}

		/// <summary>
		/// Defines where the test signal is to add (add to the position controller input or output)
		/// </summary>
		[Browsable(false)]
		[Description("Defines where the test signal is to add (add to the position controller input or output)")]
		public TamRegister<System.Boolean> AddToOutput
		{
			get
			{
				return this[5] as TamRegister<System.Boolean>;
			}
		}

		/// <summary>
		/// Duration that the test signal is applied after enabling it [s]
		/// </summary>
		[Browsable(false)]
		[Description("Duration that the test signal is applied after enabling it [s]")]
		public TamRegister<System.Int32> Duration
		{
			get
			{
				return this[6] as TamRegister<System.Int32>;
			}
		}

		#endregion

		public override uint ShadowOffset {
			get {
				return ((IRegisterComponent)this.shadow).Offset;
			}
		}

		public override bool IsCommittable {
			get {
				return this != this.shadow;
			}
		}
	}
}
