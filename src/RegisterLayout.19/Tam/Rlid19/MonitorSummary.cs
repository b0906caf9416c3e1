namespace Melbenex.Tam.Rlid19 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// MonitorSummary register.
	/// </summary>
	/// <remarks>
	/// The MonitorSummary register presents all monitor summaries.
	/// </remarks>
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public sealed class MonitorSummary : RegisterComposite {

		MonitorSummary shadow;

		MonitorSummary(RegisterComposite parent, MonitorSummary shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
			IsRecord = true;
			var weHaveShadow = shadow != null;
			this.shadow = weHaveShadow ? shadow : this;
			
			TamReadonlyRegister<Int32> errorsSafetyA = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsSafetyA : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsSafetyA", "", "Register 0x81 contents", Array.Empty<RegisterTagAttribute>());
			if (errorsSafetyA != null)
				errorsSafetyA.Converter = new HexRegisterValueConverter(errorsSafetyA);

			TamReadonlyRegister<Int32> errorsSafetyB = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsSafetyB : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsSafetyB", "", "Register 0x81 contents", Array.Empty<RegisterTagAttribute>());
			if (errorsSafetyB != null)
				errorsSafetyB.Converter = new HexRegisterValueConverter(errorsSafetyB);

			TamReadonlyRegister<Int32> errorsBridgeA = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsBridgeA : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsBridgeA", "", "Register 0x81 contents", Array.Empty<RegisterTagAttribute>());
			if (errorsBridgeA != null)
				errorsBridgeA.Converter = new HexRegisterValueConverter(errorsBridgeA);

			TamReadonlyRegister<Int32> errorsBridgeB = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsBridgeB : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsBridgeB", "", "Register 0x81 contents", Array.Empty<RegisterTagAttribute>());
			if (errorsBridgeB != null)
				errorsBridgeB.Converter = new HexRegisterValueConverter(errorsBridgeB);

			TamReadonlyRegister<Int32> errorsBridgeC = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsBridgeC : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsBridgeC", "", "Register 0x81 contents", Array.Empty<RegisterTagAttribute>());
			if (errorsBridgeC != null)
				errorsBridgeC.Converter = new HexRegisterValueConverter(errorsBridgeC);

			TamReadonlyRegister<Int32> errorsMotorTemperature = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsMotorTemperature : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsMotorTemperature", "", "Register 0x81 contents", Array.Empty<RegisterTagAttribute>());
			if (errorsMotorTemperature != null)
				errorsMotorTemperature.Converter = new HexRegisterValueConverter(errorsMotorTemperature);

			TamReadonlyRegister<Int32> errorsTcu = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsTcu : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsTcu", "", "Register 0x81 contents", Array.Empty<RegisterTagAttribute>());
			if (errorsTcu != null)
				errorsTcu.Converter = new HexRegisterValueConverter(errorsTcu);

			TamReadonlyRegister<Int32> errorsOptionA = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsOptionA : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsOptionA", "", "Register 0x81 contents", Array.Empty<RegisterTagAttribute>());
			if (errorsOptionA != null)
				errorsOptionA.Converter = new HexRegisterValueConverter(errorsOptionA);

			TamReadonlyRegister<Int32> errorsOptionB = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsOptionB : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsOptionB", "", "Register 0x81 contents", Array.Empty<RegisterTagAttribute>());
			if (errorsOptionB != null)
				errorsOptionB.Converter = new HexRegisterValueConverter(errorsOptionB);

			TamReadonlyRegister<Int32> available = this.AddTamReadonlyRegister(weHaveShadow ? shadow.Available : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Available", "", "available, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC", Array.Empty<RegisterTagAttribute>());
			if (available != null)
				available.Converter = new HexRegisterValueConverter(available);

			TamReadonlyRegister<Int32> error = this.AddTamReadonlyRegister(weHaveShadow ? shadow.Error : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Error", "", "error, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC", Array.Empty<RegisterTagAttribute>());
			if (error != null)
				error.Converter = new HexRegisterValueConverter(error);

			TamReadonlyRegister<Int32> warning = this.AddTamReadonlyRegister(weHaveShadow ? shadow.Warning : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Warning", "", "warning, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC", Array.Empty<RegisterTagAttribute>());
			if (warning != null)
				warning.Converter = new HexRegisterValueConverter(warning);

			TamReadonlyRegister<Int32> crc = this.AddTamReadonlyRegister(weHaveShadow ? shadow.Crc : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Crc", "", "crc, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC", Array.Empty<RegisterTagAttribute>());
			if (crc != null)
				crc.Converter = new HexRegisterValueConverter(crc);

			TamReadonlyRegister<Int32> watchdog = this.AddTamReadonlyRegister(weHaveShadow ? shadow.Watchdog : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Watchdog", "", "watchdog, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC", Array.Empty<RegisterTagAttribute>());
			if (watchdog != null)
				watchdog.Converter = new HexRegisterValueConverter(watchdog);

			TamReadonlyRegister<Int32> timestamp = this.AddTamReadonlyRegister(weHaveShadow ? shadow.Timestamp : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Timestamp", "", "timestamp, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC", Array.Empty<RegisterTagAttribute>());
			if (timestamp != null)
				timestamp.Converter = new HexRegisterValueConverter(timestamp);

			TamReadonlyRegister<Int32> pad = this.AddTamReadonlyRegister(weHaveShadow ? shadow.Pad : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "Pad", "", "pad", Array.Empty<RegisterTagAttribute>());

			TamReadonlyRegister<Int32> errorsSafetyAB = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsSafetyAB : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsSafetyAB", "", "merged errors from all safety monitors", Array.Empty<RegisterTagAttribute>());
			if (errorsSafetyAB != null)
				errorsSafetyAB.Converter = new HexRegisterValueConverter(errorsSafetyAB);

			TamReadonlyRegister<Int32> errorsBridgeAB = this.AddTamReadonlyRegister(weHaveShadow ? shadow.ErrorsBridgeAB : null, weHaveShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ErrorsBridgeAB", "", "merged errors from all bridge monitors", Array.Empty<RegisterTagAttribute>());
			if (errorsBridgeAB != null)
				errorsBridgeAB.Converter = new HexRegisterValueConverter(errorsBridgeAB);
		}
		#region  Factory

		internal static MonitorSummary CreateMonitorSummary(RegisterComposite parent, MonitorSummary shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
			if (shadow == null && needsShadow)
			{
				shadow = new MonitorSummary(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
				offset += shadow.SingleSize;
			}

			return new MonitorSummary(parent, shadow, offset, access, browsableState, name, unit, description, tags);
		}

		#endregion // Factory
		#region  Properties
		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsSafetyA"/> element.
		/// </summary>
		/// <remarks>
		/// Register 0x81 contents
		/// </remarks>
		[Browsable(false)]
		[Description("Register 0x81 contents []")]
		public TamReadonlyRegister<Int32> ErrorsSafetyA {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsSafetyA", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsSafetyB"/> element.
		/// </summary>
		/// <remarks>
		/// Register 0x81 contents
		/// </remarks>
		[Browsable(false)]
		[Description("Register 0x81 contents []")]
		public TamReadonlyRegister<Int32> ErrorsSafetyB {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsSafetyB", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsBridgeA"/> element.
		/// </summary>
		/// <remarks>
		/// Register 0x81 contents
		/// </remarks>
		[Browsable(false)]
		[Description("Register 0x81 contents []")]
		public TamReadonlyRegister<Int32> ErrorsBridgeA {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsBridgeA", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsBridgeB"/> element.
		/// </summary>
		/// <remarks>
		/// Register 0x81 contents
		/// </remarks>
		[Browsable(false)]
		[Description("Register 0x81 contents []")]
		public TamReadonlyRegister<Int32> ErrorsBridgeB {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsBridgeB", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsBridgeC"/> element.
		/// </summary>
		/// <remarks>
		/// Register 0x81 contents
		/// </remarks>
		[Browsable(false)]
		[Description("Register 0x81 contents []")]
		public TamReadonlyRegister<Int32> ErrorsBridgeC {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsBridgeC", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsMotorTemperature"/> element.
		/// </summary>
		/// <remarks>
		/// Register 0x81 contents
		/// </remarks>
		[Browsable(false)]
		[Description("Register 0x81 contents []")]
		public TamReadonlyRegister<Int32> ErrorsMotorTemperature {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsMotorTemperature", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsTcu"/> element.
		/// </summary>
		/// <remarks>
		/// Register 0x81 contents
		/// </remarks>
		[Browsable(false)]
		[Description("Register 0x81 contents []")]
		public TamReadonlyRegister<Int32> ErrorsTcu {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsTcu", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsOptionA"/> element.
		/// </summary>
		/// <remarks>
		/// Register 0x81 contents
		/// </remarks>
		[Browsable(false)]
		[Description("Register 0x81 contents []")]
		public TamReadonlyRegister<Int32> ErrorsOptionA {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsOptionA", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsOptionB"/> element.
		/// </summary>
		/// <remarks>
		/// Register 0x81 contents
		/// </remarks>
		[Browsable(false)]
		[Description("Register 0x81 contents []")]
		public TamReadonlyRegister<Int32> ErrorsOptionB {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsOptionB", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.Available"/> element.
		/// </summary>
		/// <remarks>
		/// available, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC
		/// </remarks>
		[Browsable(false)]
		[Description("available, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC []")]
		public TamReadonlyRegister<Int32> Available {
			get {
				IRegisterComponent node;
				TryGetNode("Available", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.Error"/> element.
		/// </summary>
		/// <remarks>
		/// error, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC
		/// </remarks>
		[Browsable(false)]
		[Description("error, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC []")]
		public TamReadonlyRegister<Int32> Error {
			get {
				IRegisterComponent node;
				TryGetNode("Error", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.Warning"/> element.
		/// </summary>
		/// <remarks>
		/// warning, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC
		/// </remarks>
		[Browsable(false)]
		[Description("warning, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC []")]
		public TamReadonlyRegister<Int32> Warning {
			get {
				IRegisterComponent node;
				TryGetNode("Warning", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.Crc"/> element.
		/// </summary>
		/// <remarks>
		/// crc, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC
		/// </remarks>
		[Browsable(false)]
		[Description("crc, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC []")]
		public TamReadonlyRegister<Int32> Crc {
			get {
				IRegisterComponent node;
				TryGetNode("Crc", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.Watchdog"/> element.
		/// </summary>
		/// <remarks>
		/// watchdog, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC
		/// </remarks>
		[Browsable(false)]
		[Description("watchdog, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC []")]
		public TamReadonlyRegister<Int32> Watchdog {
			get {
				IRegisterComponent node;
				TryGetNode("Watchdog", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.Timestamp"/> element.
		/// </summary>
		/// <remarks>
		/// timestamp, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC
		/// </remarks>
		[Browsable(false)]
		[Description("timestamp, bits: 0=Tcu, 1=BridgeA, 3=SafetyA, 4=SafetyB, 5=OptA, 6=OptB, 7=MotTemp, 8=BridgeB, 9=BridgeC []")]
		public TamReadonlyRegister<Int32> Timestamp {
			get {
				IRegisterComponent node;
				TryGetNode("Timestamp", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.Pad"/> element.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Description("pad []")]
		public TamReadonlyRegister<Int32> Pad {
			get {
				IRegisterComponent node;
				TryGetNode("Pad", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsSafetyAB"/> element.
		/// </summary>
		/// <remarks>
		/// merged errors from all safety monitors
		/// </remarks>
		[Browsable(false)]
		[Description("merged errors from all safety monitors []")]
		public TamReadonlyRegister<Int32> ErrorsSafetyAB {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsSafetyAB", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}

		/// <summary>
		/// Register <see cref="MonitorSummary.ErrorsBridgeAB"/> element.
		/// </summary>
		/// <remarks>
		/// merged errors from all bridge monitors
		/// </remarks>
		[Browsable(false)]
		[Description("merged errors from all bridge monitors []")]
		public TamReadonlyRegister<Int32> ErrorsBridgeAB {
			get {
				IRegisterComponent node;
				TryGetNode("ErrorsBridgeAB", out node);
				return node as TamReadonlyRegister<Int32>;
			}
		}


		/// <summary>
		/// Gets the offset of the shadow of this <see cref="MonitorSummary"/>.
		/// </summary>
		public override uint ShadowOffset {
			get {
				IRegisterComponent shadow = this.shadow;
				return shadow.Offset;
			}
		}

		/// <summary>
		/// Gets true if it is possible to write values to this record instance.
		/// </summary>
		public override bool IsCommittable { get { return this != shadow; } }

		#endregion // Properties

	} // MonitorSummary

} // Melbenex.Tam.Rlid19
