using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Melbenex.Tam.Registers;
namespace Melbenex.Tam.Rlid17 {
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[RegisterLayout(17, 46860)]
	public sealed class Register: RegisterComposite {
		Register shadow;
		internal Register(ITamDevice device)  : base(device, 0, RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent, EditorBrowsableState.Always, "Register", string.Empty, "Register layout"){
			var fromShadow = shadow != null;
			shadow = fromShadow ? shadow : this;
			var rapidLinkAccess = RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent;
			var general = Melbenex.Tam.Rlid17.General.CreateGeneral(this, fromShadow ? shadow.General : null, fromShadow, ComponentOffset, rapidLinkAccess & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "General", "-", "General registers used for the whole drive");
			AddComponent(general);
			var axes = AxisArray.CreateAxisArray(this, fromShadow ? shadow.Axes : null, fromShadow, ComponentOffset, (int)MaximumNumberOfAxesOnThisDriveType, rapidLinkAccess & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Axes", "-", "Array of axis registers", new RegisterTagAttribute("Axes", null, RegisterTagInheritance.None));
			AddComponent(axes);
			var application = Melbenex.Tam.Rlid17.Application.CreateApplication(this, fromShadow ? shadow.Application : null, fromShadow, ComponentOffset, rapidLinkAccess & (RegisterAccess.Read | RegisterAccess.Write | RegisterAccess.Persistent), EditorBrowsableState.Always, "Application", "-", "Application Specific ");
			AddComponent(application);
			var sentinel = AddTamReadonlyRegister<int>(fromShadow ? shadow.Sentinel : null, fromShadow, rapidLinkAccess & RegisterAccess.Read, EditorBrowsableState.Never, "Sentinel", "-", "Used for fool-proof register-layout check. Always contains the value 0x4c617374 (\"Last\")", new RegisterTagAttribute("__sentinel"));
			if (sentinel != null) {
				sentinel.Converter = new HexRegisterValueConverter(sentinel);
			}
		}

		/// <summary> General Register Block </summary>
		[Browsable(false), Description("General registers used for the whole drive")]
		public General General {
			get {
				return this[0] as General;
			}
		}

		/// <summary> array of Axis RegisterBlock </summary>
		[Browsable(false), Description("Array of axis registers")]
		public AxisArray Axes {
			get {
				return this[1] as AxisArray;
			}
		}

		/// <summary> Register block for application specific registers </summary>
		[Browsable(false), Description("Application Specific ")]
		public Application Application {
			get {
				return this[2] as Application;
			}
		}

		/// <summary> Must always contain the value 0x4c617374 ("Last") to be able to check correct RegisterLayout</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("Used for fool-proof register-layout check. Always contains the value 0x4c617374 (\"Last\")")]
		public TamReadonlyRegister<int> Sentinel {
			get {
				return this[3] as TamReadonlyRegister<int>;
			}
		}

		public override uint ShadowOffset {
			get {
				return (shadow as IRegisterComponent).Offset;
			}
		}

		public override bool IsCommittable {
			get {
				return this != shadow;
			}
		}

		public const uint RegisterLayoutId = 17;
		public const uint MaximumNumberOfAxesOnThisDriveType = 2;
		public const uint CODE_SIZE = 10000;
		public const uint MaximumNumberOfSubscriptions = 16;
		public const uint MaximumValuesPerSubscription = 5;
		public const uint NumberOfWordsInTransportMsg = 6;
		public const uint HighSpeedSubscriptionBufferSize = 320;
		public const uint NumberOfBiquadFilters = 5;
		public const uint NumberOfLocalbusParameters = 8;
		public const uint NumberOfOptionAnalogInputs = 4;
		public const uint NumberOfApplicationVarInt = 8;
		public const uint NumberOfApplicationVarFloat = 32;
		public const uint NumberOfApplicationVarDouble = 8;
		public const uint NumberOfApplicationParInt = 16;
		public const uint NumberOfApplicationParFloat = 256;
		public const uint NumberOfApplicationParDouble = 8;
	}
}
