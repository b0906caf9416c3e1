using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;

namespace Melbenex.Tam.Registers {
	/// <summary>
	/// Base class of TAM objects with an offset.
	/// </summary>
	/// <remarks>
	/// Implements <see cref="IRegisterComponent"/>, <see cref="ITamDeviceComponent"/>, and <see cref="ITamNode"/>.
	/// </remarks>
	[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedRegisterComponent")]
	public abstract partial class RegisterComponent : IRegisterComponent, ITamDeviceComponent, ITamNode, ITamNode<IRegisterParent> {
		/// <summary>
		/// An offset of 0 is the marker for an invalid offset.
		/// </summary>
		internal const uint InvalidOffset = 0;

		/// <summary> Size of register word </summary>
		public const uint BYTES_PER_REGISTER_WORD = 4;

		#region Commit

		// Behavior
		/// <summary> Register tag. </summary>
		public const string CommitSwitchKey = "CommitSwitch";
		/// <summary> Register tag. </summary>
		public const string CommitGroupKey = "commitGroup";

		#endregion // Commit

		/// <summary> The unit used if none is specified. </summary>
		public const string DefaultUnit = "-";

		#region Instance

		#region Member

		IDevice _device;

		#endregion // Member

		#region Construction and Setup

		internal virtual string AddressString => null;

		#endregion // Construction and Setup

		#region Public

		/// <summary>
		/// Size of this <see cref="RegisterComponent"/>.
		/// </summary>
		[Category("Characteristics")]
		[Description("The size of this register component, in bytes, including the size of shadow instances of this component and its nested components.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public abstract uint Size { get; }

		/// <summary>
		/// Gets the shadow offset or regular offset.
		/// </summary>
		[Category("Identification")]
		[Description("The shadow register offset, in bytes, if there is one, or otherwise the register offset.")]
		[DisplayName("Shadow offset")]
		[TypeConverter("Melbenex.ComponentModel.IntegralToHexTypeConverter, Tam.UI")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public abstract uint ShadowOffset { get; }

		/// <summary>
		/// Single size of this <see cref="RegisterComponent"/>,
		/// taking into account all potential shadow register instances (committable).
		/// </summary>
		[Category("Characteristics")]
		[Description("The size of this register component, in bytes, including all its nested components, but no shadow instances.")]
		[DisplayName("Single size")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public abstract uint SingleSize { get; }

		/// <summary>
		/// Gets a value indicating whether this register is committable.
		/// </summary>
		/// <value>Value indicating committability of this register.</value>
		[Category("Behavior"),
		Description("A committable register belongs to one or more commit groups (see Tags) and has a shadow register on the device where to write to. " +
			"A commit switch register is used to trigger taking over the values of all shadow registers in a group."),
		DisplayName("Is committable"),
		NonAdvanced]
		public abstract bool IsCommittable { get; }

		/// <summary>
		/// Gets a value if this register is enumeration or some other non-primitive-struct type.
		/// </summary>
		/// <value>Value indicating enumeration or complexity of this register.</value>
		[Category("Characteristics")]
		[Description("Indicates if this register is of an enumeration type.")]
		[DisplayName("Is enumerated")]
		public abstract bool IsEnum { get; }

		/// <summary>
		/// Indicates if this register is saved and loaded by default.
		/// </summary>
		[Category("Behavior")]
		[Description("Whether this register is included when saving register values to a file.")]
		[DisplayName("Is persistent")]
		public abstract bool IsPersistent { get; }

		/// <summary>
		/// Sets register to default value.
		/// </summary>
		public abstract void Revert();
		#endregion // Public

		#region Internal

		/// <summary>
		/// Gets the total offset from device root to this register.
		/// </summary>
		protected internal uint TotalOffset => Offset + (Parent?.TotalOffset ?? 0);

		/// <summary>
		/// Gets the tags passed on from the parent.
		/// </summary>
		internal IEnumerable<RegisterTagAttribute> ElementTags => Tags.Where(tag => tag.Inheritance == RegisterTagInheritance.Parent);

		/// <summary>
		/// Returns a single attribute handing the respective key-value pair correctly.
		/// </summary>
		/// <param name="key">Key of tag.</param>
		/// <param name="value">Value of tag, may be null in case of empty values.</param>
		/// <returns>Found attribute, may be null if not found.</returns>
		protected RegisterTagAttribute GetTag(object key, object value) {
			// The tag must match both key and value exactly. A null value matches only tags that
			// have no value, because both sides are compared as strings.
			foreach(var tag in Tags) {
				if(tag.TagName == key?.ToString() && tag.TagValue == value?.ToString()) {
					return tag;
				}
			}
			return null;
		}

		/// <summary>
		/// Throws instead of returning null, and separates "not found" from "found but of another
		/// type".
		/// </summary>
		internal TRegister FindTaggedComponent<TRegister>(object key, object value)
		where TRegister : class, IRegisterComponent {
			var result = FindTaggedComponent(key?.ToString(), value?.ToString());
			if(result is TRegister register) {
				return register;
			} else if(result == null) {
				throw new RegisterNotFoundException(key, value);
			} else {
				var type = typeof(TRegister);
				throw new InvalidCastException($"Found part of wrong type. Expected <{type.Namespace}.{type.Name}>. Found <{result.GetType().Namespace}.{result.GetType().Name}>.");
			}
		}

		#endregion // Internal

		#endregion // Instance

		#region Commit

		/// <summary> Commits the <see cref="IRegisterComponent"/>s. </summary>
		/// <param name="registers"> Registers to commit. </param>
		/// <exception cref="ArgumentNullException"> .<paramref name="registers" /> is null. </exception>
		public static void Commit(System.Collections.IEnumerable registers) {
			if(registers == null) {
				throw new ArgumentNullException(nameof(registers));
			}
			foreach(IRegisterComponent register in registers) {
				register.Commit();
			}
		}

		/// <summary>
		/// Commit with handshake the <see cref="IRegisterComponent"/>s.
		/// This means that after the commit happened, read back the value to make
		/// sure that the code on the device accessed the new values.
		/// </summary>
		/// <param name="registers"> Registers to commit. </param>
		public static void CommitWithHandshake(System.Collections.IEnumerable registers) {
			if(registers == null) {
				throw new ArgumentNullException(nameof(registers));
			}
			foreach(IRegisterComponent register in registers) {
				register.Commit();
				// Readability is taken from the top-level register. Composite children are
				// rewritten only when the composite itself is ReadWrite.
				var readable = register.Access == RegisterAccess.ReadWrite;
				if(IsComposite(register)) {
					var rcr = register as RegisterComposite;
					// Only direct children of a composite are handled. Deeper levels are not
					// visited.
					for(var i = 0; i < rcr.Count; i++) {
						readWriteRegister(rcr[i], readable);
					}
				} else {
					readWriteRegister(register, readable);
				}
			}

			// Reading a value and writing it straight back is the handshake. Only bool, byte,
			// short and int registers take part; others are silently skipped.
			void readWriteRegister(IRegisterComponent register, bool readable) {
				if(readable) {
					if(register is ITamRegister<bool> reg) {
						reg.Value = reg.Value;
					} else if(register is ITamRegister<byte> reg8) {
						reg8.Value = reg8.Value;
					} else if(register is ITamRegister<short> reg16) {
						reg16.Value = reg16.Value;
					} else if(register is ITamRegister<int> reg32) {
						reg32.Value = reg32.Value;
					}
				}
			}
		}
		#endregion // Commit

		#region Instance Methods

		#region Public

		/// <summary>
		/// Gets a value indicating whether the register component passed in is a <see cref="RegisterComposite"/>.
		/// </summary>
		/// <returns>True if the register passed in is a composite, false otherwise. </returns>
		public static bool IsComposite(IRegisterComponent register) =>
			register.GetType().IsSubclassOf(typeof(RegisterComposite));

		/// <summary>
		/// Gets the parent register component.
		/// </summary>
		/// <value>The parent register component, or null if this register has not been added to a register parent.</value>
		[Browsable(false), XmlIgnore]
		public RegisterComposite Parent => (RegisterComposite)_registerParent;

		/// <summary>
		/// Gets the offset within in the parent register component.
		/// </summary>
		[Category("Identification")]
		[Description("The register offset, in bytes.")]
		[TypeConverter("Melbenex.ComponentModel.IntegralToHexTypeConverter, Tam.UI")]
		[NonAdvanced]
		public uint Offset { get; }

		/// <summary>
		/// Gets a value indicating whether this register is an array.
		/// </summary>
		/// <value>Value indicating this register is an array.</value>
		[Category("Characteristics"),
		Description("Indicates if this register is an array."),
		DisplayName("Is array")]
		public virtual bool IsArray => false;

		/// <summary>
		/// Gets the access rights of this register.
		/// </summary>
		/// <value>The access rights of this register.</value>
		[Category("Behavior"),
		Description("A register can have write access or be read only.")]
		public RegisterAccess Access { get; }

		/// <summary>Gets all tags associated with this register component.</summary>
		/// <value>Tags associated with this register component.</value>
		[Category("Identification"),
		TypeConverter(typeof(RegisterTagConverter)),
		Description("Tags are string keys or key/value pairs attached to a register."),
		NonAdvanced, XmlIgnore]
		public IEnumerable<RegisterTagAttribute> Tags { get; }

		/// <summary>
		/// Conveter used to convert the value of the register.
		/// </summary>
		[Browsable(false)]
		public RegisterValueConverter Converter { get; set; }

		/// <summary>
		/// Finds the tag count of the register component.
		/// </summary>
		public int FindTagCount(object key) {
			var count = 0;
			var keyString = key?.ToString();
			foreach(var tag in Tags) {
				if(tag.TagName == keyString) {
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Finds the tag count of the register component.
		/// </summary>
		public int FindTagCount(object key, object value) {
			var count = 0;
			var keyString = key == null ? null : key.ToString();
			var valueString = value == null ? null : value.ToString();
			foreach(var tag in Tags) {
				if(tag.TagName == keyString && tag.TagValue == valueString) {
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Finds commit groups of this register component.
		/// </summary>
		public string[] FindCommitGroups() {
			var found = new List<string>();
			foreach(RegisterTagAttribute tag in Tags) {
				if(tag.TagName == CommitGroupKey) {
					found.Add(tag.TagValue);
				}
			}
			return found.ToArray();
		}

		/// <summary>
		/// Finds register components having the key-value-association passed in.
		/// </summary>
		public void FindTaggedComponents(object key, ICollection<IRegisterComponent> foundComponents) {
			if(foundComponents == null) {
				throw new ArgumentNullException(nameof(foundComponents));
			}
			var keyString = key?.ToString();
			foreach(var tag in Tags) {
				if(tag.TagName == keyString) {
					foundComponents.Add(this);
				}
			}
		}

		/// <summary>
		/// Finds register components having the key-value-association passed in.
		/// </summary>
		public virtual void FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents) {
			if(foundComponents == null) {
				throw new ArgumentNullException(nameof(foundComponents));
			}
			// Unlike the key-only overload, a null key throws NullReferenceException here.
			var keyString = key.ToString();
			var valueString = value == null ? null : value.ToString();
			foreach(var tag in Tags) {
				if(tag.TagName == keyString && tag.TagValue == valueString) {
					// Each matching tag adds this component again, so duplicate tags produce
					// duplicate entries.
					foundComponents.Add(this);
				}
			}
		}

		/// <summary>
		/// Finds a register component by its key-value associations.
		/// </summary>
		public IRegisterComponent FindTaggedComponent(string key) => FindTaggedComponent(key, null);

		/// <summary>
		/// Finds a register component by its key-value associations.
		/// </summary>
		public IRegisterComponent FindTaggedComponent(string key, string value) {
			var foundList = new List<IRegisterComponent>();
			FindTaggedComponents(key, value, foundList);
			// Returns null when nothing matches and throws when more than one component matches,
			// so callers only ever get an unambiguous result.
			return
				foundList.Count == 0 ? null :
				foundList.Count == 1 ? foundList[0] :
				throw new RegisterValueException(
					Name + ": AMBIGUOUS REGISTER FOUND, searching for [" + key + ";" + value + "] found [" + foundList.Count + "]");
		}

		/// <summary>
		/// Gets the first ancestor, which is an element in an array.
		/// </summary>
		/// <returns>This register, if it is an element of an array, or the first ancestor register being part of an array, or <see langword="null"/>.</returns>
		public RegisterComposite FindAncestorArrayElement() {
			// The search starts at this component, so it is returned itself when it is an array element.
			for(var current = this as RegisterComposite ?? Parent; current != null; current = current.Parent) {
				if(current is RegisterArrayElement) {
					return current;
				}
			}
			return null;
		}

		/// <summary>
		/// Commits the values of this register if it is committable.
		/// <para>
		/// This operation is only valid for <see cref="IsCommittable"/> because the commit action is triggered
		/// by a commit switch register, which associates all committable registers within a group.
		/// </para>
		/// </summary>
		/// <exception cref="ArgumentException">
		/// .<see cref="IRegisterComponent.IsCommittable"/> == <see langword="false"/>.
		/// </exception>
		public void Commit() {
			foreach(var commitGroup in FindCommitGroups()) {
				Commit(commitGroup);
			}
		}

		/// <summary>
		/// Commits this register, if it is committable.
		/// </summary>
		/// <exception cref="ArgumentException">
		/// .<see cref="IRegisterComponent.IsCommittable"/> == <see langword="false"/>.
		/// </exception>
		public void Commit(string commitGroup) {
			// An unknown commit group is ignored without any error.
			if(CommitSwitches.TryGetValue(commitGroup, out var commitSwitch)) {
				Debug.TraceEvent(
					TraceEventType.Log,
					Debug.Facilities.Committing,
					"Commit group <{0}> with register {1}.",
					commitGroup,
					Name
				);
				commitSwitch.NotifyCommitReceiver();
			}
		}

		#endregion // Public

		#endregion // Instance Methods

		#region ITreeNode Members
		#region ITreeNode<IDevice>

		/// <summary> Gets the <see cref="ITamDevice"/> this node is associated with. </summary>
		/// <value> Device node this node is associated with. </value>
		[Browsable(false)]
		public ITamDevice Device => (ITamDevice)_device ?? Parent?.Device;

		#endregion // ITreeNode<IDevice>

		#region ITreeNode<ITreeNodeComposite<ITreeNode>>

		#region Member

		IRegisterParent _registerParent;

		#endregion

		#region ITreeNode<ITreeNodeComposite<ITreeNode>> portion

		IRegisterParent ITamNode<IRegisterParent>.ParentNode => _registerParent;

		#endregion // ITreeNode<ITreeNodeComposite<ITreeNode>> portion

		#region ITreeNode<ITreeNodeComposite> portion

		void OnNameChanged() =>
			NameChanged?.Invoke(this, EventArgs.Empty);

		/// <summary> Occurs when <see cref="Name"/> was changed. </summary>
		public event EventHandler NameChanged;

		/// <summary> Gets the <see cref="ITamNodeComposite"/> parenting this node. </summary>
		/// <value> The <see cref="ITamNodeComposite"/> parenting this <see cref="ITamNode"/>. </value>
		[Browsable(false)]
		public ITamNodeComposite ParentNode => _registerParent;

		#endregion // ITreeNode<IChildComposite> portion

		#region ITreeNodeChild<ITreeNodeComposite>

		/// <summary> Gets whether user may change the name of this node. </summary>
		[Browsable(false)]
		public bool CanEditName => _registerParent != null;

		/// <summary>
		/// Gets the name of this object.
		/// </summary>
		/// <value>The name of this object.</value>
		[Category("Identification")]
		[Description("The name of the register.")]
		[ReadOnly(true)]
		[NonAdvanced]
		public string Name {
			get => name;
			set {
				// A component without a parent must be renamed through SetName.
				if(!CanEditName) {
					throw new InvalidOperationException($"It is not possible to change the name of a register if it doesn't have a parent. Please use {nameof(SetName)}.");
				}
				name = value;
				OnNameChanged();
			}
		}

		#endregion
		#endregion // ITreeNode<ITreeNodeComposite<ITreeNode>>

		#region INode<T>

		/// <summary>
		/// Gets a descriptive string of this node.
		/// </summary>
		/// <value>Descriptive string of this node.</value>
		[Browsable(false)]
		public virtual string ShortDescription => Name;

		/// <summary>
		/// Returns <see cref="ShortDescription"/>or <see cref="ITamNode.Name"/> if it is not available.
		/// </summary>
		[Browsable(false)]
		public string ShortDescriptionOrName => ShortDescription ?? Name;

		/// <summary>
		/// Gets a string that can be used to refer to this object.
		/// </summary>
		/// <value>In this format: {DeviceGuid:DeviceAddress}Offset component:Offset component....child: total offset</value>
		[Browsable(false)]
		public System.Uri Address {
			get {
				var address = new ItamNodeAddress(this);
				return address.Uri;
			}
		}

		/// <summary>
		/// Gets a register component corresponding to the address passed in.
		/// </summary>
		/// <returns>The requested <see cref="RegisterComponent"/>.</returns>
		public ITamNode FindTamNode(Uri address) {
			var registerAdress = new ItamNodeAddress(address);

			// The device must be known before the local path can be resolved on its root register.
			var tamDevice = registerAdress.Device.FindTamNode<TamDevice>();
			if(tamDevice == null) {
				throw new RegisterNotFoundException("Device not found, searching for '" + address + "' while submitting to '" + this + "'");
			}

			ITamNode tamNode = tamDevice.RootRegister.FindTamNode(registerAdress.LocalPath, Seek.OffsetOrName);

			if(tamNode == null) {
				throw new RegisterNotFoundException("unknown register " + "'" + registerAdress + "'");
			} else {
				return tamNode;
			}
		}

		/// <summary>
		/// Gets whether this register component is a descendant of the given ancestor.
		/// </summary>
		/// <returns>True if <paramref name="ancestor"/> is a parent or further ancestor of this component.</returns>
		[Obsolete("Please implement your own helper function if needed.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool IsDescendantOf(IRegisterComponent ancestor) {
			if(ancestor == null) {
				throw new ArgumentNullException(nameof(ancestor));
			}
			var parent = Parent;
			return parent == ancestor || (parent != null && parent.IsDescendantOf(ancestor));
		}

		/// <summary>
		/// Sets the name of this register.
		/// </summary>
		/// <param name="name">The name to set. May be null to erase any name set.</param>
		void SetName(string name) {
			// A null or empty name is ignored, so an existing name is never erased here.
			if(string.IsNullOrEmpty(name)) {
				return;
			}
			if(CanEditName) {
				Name = name;
			} else {
				((ITamNode)this).Name = name;
			}
		}

		#endregion // INode<T>

		#endregion // ITreeNode Members

		#region IFileSourceProvider Members

		/// <summary>
		/// Load the register descriptors from the given source file.
		/// </summary>
		public void Load(string path) => this.LoadFromXmlFile(path);

		/// <summary>
		/// Save the register descriptors to the given source file.
		/// </summary>
		public void Save(string path) => this.SaveToXmlFile(path);

		#endregion // IFileSourceProvider Members

		#region Register Operation And Data Access

		/// <summary>
		/// Gets a object containing the current state of this IRegisterComponent instance.
		/// </summary>
		/// <returns>A serializable object containing the current state of this IRegisterComponent instance.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual object CreateConfiguration(TamSerializer serializer) {
			if(serializer == null) {
				throw new ArgumentNullException(nameof(serializer));
			}
			var configuration = serializer.CreateConfiguration<RegisterConfigurationBase>(this);
			configuration.HasCachedTime = true;
			configuration.CachedTime = DateTime.Now;
			configuration.Name = Name;
			// RegisterOffset receives the relative offset, TotalRegisterOffset the total offset.
			configuration.RegisterOffset = Offset;
			configuration.TotalRegisterOffset = TotalOffset;
			configuration.RegisterSize = Size;
			configuration.RegisterType = GetType().ToString();
			configuration.Domains = null;
			configuration.IsArray = IsArray;
			configuration.IsEnum = IsEnum;
			// Marked as a descendant only when the parent itself has a parent, meaning the
			// component sits deeper than the root's direct children.
			configuration.IsDescendant = (_registerParent?.Parent != null);
			configuration.IsPersistent = IsPersistent;
			configuration.Access = Access;
			configuration.IsCommittable = IsCommittable;
			// Non-committable components are recorded as primitive.
			configuration.IsPrimitive = !IsCommittable;
			return configuration;
		}

		#endregion // Register Operation And Data Access

		#region Overrides

		/// <summary> Returns a string that represents the <see cref="RegisterComponent"/>. </summary>
		/// <returns>A string that represents the <see cref="RegisterComponent"/>.</returns>
		public override string ToString() => Name;

		#endregion // Overrides

		#region Service

		/// <summary>
		/// Factory method that create a readonly list of the registers.
		/// </summary>
		/// <param name="registers">The registers to add to the created list.</param>
		/// <returns>A list containing all the registers in <paramref name="registers"/>.</returns>
		/// <remarks> This factory method does not create an <see cref="IRegisterParent"/>.
		/// The <see cref="ITamReadonlyRegisterList"/> item is useful if working on backup-snapshot parents who only provide the registers absolute indexing.
		/// Therefore the parent allows registers to be written but does not put them back to the <see cref="ITamDevice"/> directly.
		/// </remarks>
		public static ITamReadonlyRegisterList CreateReadonlyRegisterListFrom(params ITamReadonlyRegister[] registers) {
			return new ReadonlyRegisterList(registers);
		}

		/// <summary>
		/// Factory method that create a readonly list of the registers.
		/// </summary>
		/// <param name="registers">The registers to add to the created list.</param>
		/// <returns>A list containing all the registers in <paramref name="registers"/>.</returns>
		/// <remarks> This factory method does not create an <see cref="IRegisterParent"/>.
		/// The <see cref="ITamReadonlyRegisterList"/> item is useful if working on backup-snapshot parents who only provide the registers absolute indexing.
		/// Therefore the parent allows registers to be written but does not put them back to the <see cref="ITamDevice"/> directly.
		/// </remarks>
		public static ITamRegisterList CreateRegisterListFrom(params ITamRegister[] registers) {
			return new RegisterList(registers);
		}
		#endregion // Service
		#region Obsolete

		/// <summary>
		/// Factory method that create a readonly list of the registers.
		/// </summary>
		/// <param name="readShadow">NOT SUPPORTED use <paramref name="registers"/> constructing factory method instead.</param>
		/// <param name="registers">The registers to add to the created list.</param>
		/// <returns>A list containing all the registers in <paramref name="registers"/>.</returns>
		/// <remarks> This factory method does not create an <see cref="IRegisterParent"/>.
		/// The <see cref="ITamReadonlyRegisterList"/> item is useful if working on backup-snapshot parents who only provide the registers absolute indexing.
		/// Therefore the parent allows registers to be written but does not put them back to the <see cref="ITamDevice"/> directly.
		/// </remarks>
		[Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits. Use the constructor/factory with one argument.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static ITamReadonlyRegisterList CreateReadonlyRegisterListFrom(bool readShadow, params ITamReadonlyRegister[] registers) => CreateReadonlyRegisterListFrom(registers);

		#endregion // Obsolete
	}
}
