namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Register layout 19
	/// </summary>
	[global::Melbenex.Tam.Registers.RegisterLayoutAttribute(19,56832)]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public sealed class Register : global::Melbenex.Tam.Registers.RegisterComposite, global::Melbenex.Tam.Registers.Esi.IEsiProvider {

		/// <summary>
		/// Shared by every Register instance; set once by the first constructor and never reset.
		/// </summary>
		private static global::Melbenex.Tam.Registers.Esi.EtherCATDict _esiMap;

		/// <summary>
		/// Points to this instance when there is no separate shadow copy; IsCommittable and
		/// ShadowOffset depend on that.
		/// </summary>
		private Register shadow;

		/// <summary>
		/// Primary ID of the register layout.
		/// </summary>
		public const uint RegisterLayoutId = 19;

		/// <summary>
		/// Max. number of axes on this drive type.
		/// </summary>
		public const uint MaximumNumberOfAxesOnThisDriveType = 2;

		/// <summary>
		/// Size of the code area in registers.
		/// </summary>
		public const uint CODE_SIZE = 10000;

		/// <summary>
		/// defines how long the product string is
		/// </summary>
		public const uint StringLengthProduct = 7;

		/// <summary>
		/// length of the release string
		/// </summary>
		public const uint StringLengthRelease = 4;

		/// <summary>
		/// defines how long the factorytag string is
		/// </summary>
		public const uint StringLengthFactoryTag = 7;

		/// <summary>
		/// defines how long the encoder data-format string is
		/// </summary>
		public const uint StringLengthEncoderDataFormat = 4;

		/// <summary>
		/// defines how long the error message string is
		/// </summary>
		public const uint StringLengthErrorMessage = 24;

		/// <summary>
		/// defines how long the string DOMAIN-NAME is
		/// </summary>
		public const uint StringLengthDomainName = 6;

		/// <summary>
		/// max-per-drive
		/// </summary>
		public const uint MaximumNumberOfSubscriptions = 16;

		/// <summary>
		/// defines the number of sniffers
		/// </summary>
		public const uint NumberOfSniffers = 8;

		/// <summary>
		/// defines the number of 32 bit words needed to specify the assignment
		/// </summary>
		public const uint EcatPdoAssignLength = 4;

		/// <summary>
		/// defines the number of ecat extension interfaces per drive
		/// </summary>
		public const uint NumberOfEcatExtensions = 4;

		/// <summary>
		/// defines the offset of the fromMaster mappable registers
		/// </summary>
		public const uint OffsetEcatFromMaster = 9;

		/// <summary>
		/// defines the length of the cyclicfromMaster mapping register array
		/// </summary>
		public const uint NumberOfEcatFromMaster = 24;

		/// <summary>
		/// defines the length of the cyclicToMaster mapping register array
		/// </summary>
		public const uint NumberOfEcatToMaster = 32;

		/// <summary>
		/// max values per subscription
		/// </summary>
		public const uint MaximumValuesPerSubscription = 5;

		/// <summary>
		/// number of calculation units per drive
		/// </summary>
		public const uint NumberOfCalculationUnits = 8;

		/// <summary>
		/// number of words in a subscription output frame transporter message
		/// </summary>
		public const uint NumberOfWordsInTransportMsg = 6;

		/// <summary>
		/// defines the size of a buffer
		/// </summary>
		public const uint HighSpeedSubscriptionBufferSize = 160;

		/// <summary>
		/// only two position loops/branches supported
		/// </summary>
		public const uint NumberOfPositionControlBranches = 2;

		/// <summary>
		/// biquad filter (5 per axis)
		/// </summary>
		public const uint NumberOfBiquadFilters = 5;

		/// <summary>
		/// ab.localbus.para. (8 per axis)
		/// </summary>
		public const uint NumberOfLocalbusParameters = 8;

		public const uint NumberOfOptionAnalogInputs = 8;

		public const uint NumberOfChannelsA4 = 8;

		public const uint NumberOfChannelsA3 = 4;

		public const uint NumberOfOptionRawInputs = 5;

		public const uint NumberOfOptionAnalogOutputs = 4;

		public const uint NumberOfEthernetTriaLinkConnections = 4;

		public const uint NumberOfApplicationVarInt = 32;

		public const uint NumberOfApplicationVarBool = 32;

		public const uint NumberOfApplicationVarFloat = 32;

		public const uint NumberOfApplicationVarDouble = 8;

		public const uint NumberOfApplicationParBool = 8;

		public const uint NumberOfApplicationParInt = 16;

		public const uint NumberOfApplicationParFloat = 256;

		public const uint NumberOfApplicationParDouble = 8;

		/// <summary>
		/// Initializes a new instance of the <see cref="global::Melbenex.Tam.Rlid19.Register"/> class.
		/// </summary>
		internal Register(global::Melbenex.Tam.ITamDevice device, global::Melbenex.Tam.Registers.Esi.IEsiProvider esiProvider) : 
				base(device, 0, ((global::Melbenex.Tam.Registers.RegisterAccess)(7)), global::System.ComponentModel.EditorBrowsableState.Always, "Register", string.Empty, "Register layout", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] {
						}) {
			// The dictionary is static and loaded once for all instances of this layout. The type
			// lock makes concurrent first constructions load it only once. Only the first caller's
			// esiProvider is used; providers passed later are ignored.
			lock(typeof(Register)) {
				if ((_esiMap == null)) {
					_esiMap = global::Melbenex.Tam.Registers.Esi.EtherCATDict.Load(RegisterLayoutId, esiProvider);
				}
			}
			// The field has not been assigned yet when the constructor runs, so shadowing is false
			// here. shadow then refers to this, and each group gets a null shadow.
			bool shadowing = (this.shadow != null);
			this.shadow = (shadowing ? this.shadow : this);
			// Access 7 masked with 7 stays 7, so every group gets the same access as the layout
			// itself.
			global::Melbenex.Tam.Registers.RegisterAccess shadowAccess = (((global::Melbenex.Tam.Registers.RegisterAccess)(7)));
			// Groups are added in a fixed order: General, Gantry, Axes, Application.
			// base.ComponentOffset is read again for each group after the previous AddComponent
			// call.
			global::Melbenex.Tam.Rlid19.General General = global::Melbenex.Tam.Rlid19.General.CreateGeneral(this, (shadowing ? this.shadow.General : null), shadowing, base.ComponentOffset, (shadowAccess & ((global::Melbenex.Tam.Registers.RegisterAccess)(7))), global::System.ComponentModel.EditorBrowsableState.Always, "General", "-", "General registers used for the whole drive", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] {
						});
			base.AddComponent(General);
			global::Melbenex.Tam.Rlid19.Gantry Gantry = global::Melbenex.Tam.Rlid19.Gantry.CreateGantry(this, (shadowing ? this.shadow.Gantry : null), shadowing, base.ComponentOffset, (shadowAccess & ((global::Melbenex.Tam.Registers.RegisterAccess)(7))), global::System.ComponentModel.EditorBrowsableState.Always, "Gantry", "-", "Gantry registers", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] {
						});
			base.AddComponent(Gantry);
			// The axis count of 2 matches MaximumNumberOfAxesOnThisDriveType.
			global::Melbenex.Tam.Rlid19.AxisArray Axes = global::Melbenex.Tam.Rlid19.AxisArray.CreateAxisArray(this, (shadowing ? this.shadow.Axes : null), shadowing, base.ComponentOffset, 2, (shadowAccess & ((global::Melbenex.Tam.Registers.RegisterAccess)(7))), global::System.ComponentModel.EditorBrowsableState.Always, "Axes", "-", "Array of axis registers", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] {
						new global::Melbenex.Tam.Registers.RegisterTagAttribute("Axes", null, ((global::Melbenex.Tam.Registers.RegisterTagInheritance)(1)))});
			base.AddComponent(Axes);
			global::Melbenex.Tam.Rlid19.Application Application = global::Melbenex.Tam.Rlid19.Application.CreateApplication(this, (shadowing ? this.shadow.Application : null), shadowing, base.ComponentOffset, (shadowAccess & ((global::Melbenex.Tam.Registers.RegisterAccess)(7))), global::System.ComponentModel.EditorBrowsableState.Always, "Application", "-", "Application Specific ", new global::Melbenex.Tam.Registers.RegisterTagAttribute[] {
						});
			base.AddComponent(Application);
		}

		/// <summary>
		/// General registers used for the whole drive
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("General registers used for the whole drive")]

		public global::Melbenex.Tam.Rlid19.General General {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				// The result of TryGetNode is not checked. The getter returns null when no
				// "General" node exists or the node has another type.
				this.TryGetNode("General", out component);
				return (component as global::Melbenex.Tam.Rlid19.General);
			}
		}

		/// <summary>
		/// Gantry registers
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Gantry registers")]

		public global::Melbenex.Tam.Rlid19.Gantry Gantry {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				// Returns null if "Gantry" is missing or not a Gantry.
				this.TryGetNode("Gantry", out component);
				return (component as global::Melbenex.Tam.Rlid19.Gantry);
			}
		}

		/// <summary>
		/// Array of axis registers
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Array of axis registers")]

		public global::Melbenex.Tam.Rlid19.AxisArray Axes {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				// Returns null if "Axes" is missing or not an AxisArray.
				this.TryGetNode("Axes", out component);
				return (component as global::Melbenex.Tam.Rlid19.AxisArray);
			}
		}

		/// <summary>
		/// Application Specific 
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		[global::System.ComponentModel.DescriptionAttribute("Application Specific ")]

		public global::Melbenex.Tam.Rlid19.Application Application {
			get {
				global::Melbenex.Tam.Registers.IRegisterComponent component;
				// Returns null if "Application" is missing or not an Application.
				this.TryGetNode("Application", out component);
				return (component as global::Melbenex.Tam.Rlid19.Application);
			}
		}

		public override uint ShadowOffset {
			get {
				// With no separate shadow this is the layout's own Offset.
				global::Melbenex.Tam.Registers.IRegisterComponent shadow = this.shadow;
				return shadow.Offset;
			}
		}

		public override bool IsCommittable {
			get {
				// True only when a separate shadow instance exists; a layout that is its own
				// shadow has nothing to commit.
				return (this != this.shadow);
			}
		}

		/// <summary>
		/// gets the esi dictionary for the given register layout id
		/// </summary>
		/// <returns>esi dictionary and null if unavailable</returns>
		global::Melbenex.Tam.Registers.Esi.EtherCATDict global::Melbenex.Tam.Registers.Esi.IEsiProvider.GetEsi() {
			// The same static dictionary is returned for every instance. It is null if Load
			// returned null.
			return _esiMap;
		}
	}
}
