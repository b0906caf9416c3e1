namespace Melbenex.Tam.Registers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Xml.Serialization;
    using Configuration;
    using Melbenex.Diagnostics;
    using Esi;
    using Melbenex.Collections;
    using Melbenex.Configuration;
    using Melbenex.Tam.Configuration;
    using TriaLink;

    /// <summary>
    /// Represents a register component of a TAM device.
    /// </summary>
    [XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedRegisterComponent")]
    public abstract class RegisterComponent : IRegisterComponent, ITamDeviceComponent, ITamNode, ITamNode<IRegisterParent>
    {
        internal const uint InvalidOffset = 0u;

        /// <summary>
        /// The number of bytes per register word.
        /// </summary>
        public const uint BYTES_PER_REGISTER_WORD = 4u;

        /// <summary>
        /// The key used to store the switch register of a commit group.
        /// </summary>
        public const string CommitSwitchKey = "CommitSwitch";

        /// <summary>
        /// The key used to define commit groups.
        /// </summary>
        /// <remarks>See <see cref="FindCommitGroups"/>.</remarks>
        public const string CommitGroupKey = "commitGroup";

        /// <summary>
        /// Used if no unit is specified in the constructor.
        /// </summary>
        public const string DefaultUnit = "-";

        private static readonly TimeSpan MaximumCommitTime = TimeSpan.FromMilliseconds(1400);
        private readonly IRegisterParent _parentNode;
        private readonly string _name;
        private readonly Lazy<object> _unit;
        private IEnumerable<RegisterTagAttribute> _tags;
        private bool _inheritedTagsAdded;
        private Dictionary<string, CommitSwitch> _commitSwitchCache;
        private readonly EditorBrowsableState _browsableState;

        /// <summary>
        /// Gets a value indicating whether some part of this object has not yet its offset assigned.
        /// </summary>
        /// <value><c>true</c> if some of the totalOffsets must be still determined</value>
        private bool OffsetDetermined
        {
            // uint.MaxValue marks "not yet known". The constructor sets a real offset only when no
            // ESI description supplies it. Otherwise TotalOffset resolves the offset lazily on
            // first access.
            get { return _totalOffset != uint.MaxValue; }
        }

        internal virtual string AddressString
        {
            get
            {
                // A component without a parent node has no address string. Address below would
                // then be built from a null string.
                if (_parentNode == null)
                {
                    return null;
                }
                var parent = Parent;
                // An array element takes its address base from the array's parent, not from the
                // array itself, because the element's Name already carries the "[i]" index.
                var parentReference = parent != null && parent.IsArray
                    ? _parentNode.ParentNode
                    : _parentNode;
                return parentReference.ChildrenBaseAddress + Name;
            }
        }

        /// <summary>
        /// Gets the offset of the register component.
        /// </summary>
        /// <value>The offset.</value>
        [Category("Identification")]
        [Description("The register offset, in bytes.")]
        [TypeConverter("Melbenex.ComponentModel.IntegralToHexTypeConverter, Tam.UI")]
        [NonAdvanced]
        public virtual uint Offset => TotalOffset;

        /// <summary>
        /// Gets the shadow register offset, in bytes, if there is one, or otherwise the register offset.
        /// </summary>
        /// <value>The shadow offset.</value>
        [Category("Identification")]
        [Description(
            "The shadow register offset, in bytes, if there is one, or otherwise the register offset.")]
        [DisplayName("Shadow offset")]
        [TypeConverter("Melbenex.ComponentModel.IntegralToHexTypeConverter, Tam.UI")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public abstract uint ShadowOffset { get; }

        /// <summary>
        /// Gets the size of this register component, in bytes, including the size of shadow instances
        /// of this component and its nested components.
        /// </summary>
        /// <value>The size.</value>
        [Category("Characteristics")]
        [Description(
            "The size of this register component, in bytes, " +
            "including the size of shadow instances of this component and its nested components.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public abstract uint Size { get; }

        /// <summary>
        /// Gets the size of this register component, in bytes, including all its nested componets, but no shadow instances.
        /// </summary>
        /// <value>The size.</value>
        [Category("Characteristics")]
        [Description(
            "The size of this register component, in bytes, " +
            "including all its nested components, but no shadow instances.")]
        [DisplayName("Single size")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public abstract uint SingleSize { get; }

        /// <summary>
        /// Gets the unit of the register.
        /// </summary>
        /// <value>The unit.</value>
        [Category("Characteristics")]
        [Description("The physical unit of the register.")]
        [DefaultValue(DefaultUnit)]
        [NonAdvanced]
        public string Unit => _unit.Value.ToString();

        /// <summary>
        /// Gets the description of the register.
        /// </summary>
        /// <value>The description.</value>
        [Category("Characteristics")]
        [Description("The description of the register.")]
        [NonAdvanced]
        public string Description { get; }

        /// <summary>
        /// Gets the padding used to properly align this register, in bytes.
        /// </summary>
        /// <value>The padding.</value>
        [Category("Characteristics")]
        [Description("The padding used to properly align this register, in bytes.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual uint Padding => 0;

        /// <summary>
        /// Gets a value indicating whether committing makes sense for this register.
        /// </summary>
        /// <value><c>true</c> if this register is committable; <c>false</c> if committing doesn't make sense for this register.</value>
        [Category("Behavior")]
        [Description(
            "A committable register belongs to one or more commit groups (see Tags) and has a shadow register on the device where to write to. " +
            "A commit switch register is used to trigger taking over the values of all shadow registers in a group.")]
        [DisplayName("Is committable")]
        [NonAdvanced]
        public abstract bool IsCommittable { get; }

        /// <summary>
        /// Indicates if this register is of an enumeration type.
        /// </summary>
        [Category("Characteristics")]
        [Description("Indicates if this register is of an enumeration type.")]
        [DisplayName("Is enumerated")]
        public abstract bool IsEnum { get; }

        /// <summary>
        /// Gets whether to include this register when saving register values to a file. Registers with this flag set to <c>true</c>
        /// will be stored to the device configuration and recovered when a TAM device is (re)loaded.
        /// </summary>
        [Category("Behavior")]
        [Description("Whether this register is included when saving register values to a file.")]
        [DisplayName("Is persistent")]
        public abstract bool IsPersistent { get; }

        /// <summary>
        /// Resets the value of this register to its <see cref="Tags">default value</see>.
        /// </summary>
        /// <remarks>
        /// This command should be used with caution since it overrides any previously assigned
        /// values of this register and all its children registers (if it has any).
        /// </remarks>
        public abstract void Revert();

        /// <summary>
        /// Gets the preferred predefined image used when this node is displayed in a treeview.
        /// </summary>
        /// <value>The image.</value>
        /// <remarks>
        /// If this value is not <see cref="TamNodeImage.None"/>, then it has precedence over
        /// any image returned by the <see cref="CustomImage"/> property.
        /// </remarks>
        [Browsable(false)]
        public virtual TamNodeImage PredefinedImage => TamNodeImage.None;

        /// <summary>
        /// Gets the preferred custom image used when this node is displayed in a treeview.
        /// </summary>
        /// <value>The image.</value>
        /// <remarks>
        /// This value has lower precedence than what may be returned by the <see cref="PredefinedImage"/> property.
        /// </remarks>
        [Browsable(false)]
        public Image CustomImage => null;

        /// <summary>
        /// Represents the editor state of the node.
        /// </summary>
        [Browsable(true)]
        public EditorBrowsableState BrowsableState =>
            Melbenex.Tam.Registers.RegisterExtensions.GetEffectiveBrowsableState(this, _browsableState);

        /// <summary>
        /// Gets or sets an object that contains data about the register.
        /// Use this property to store arbitrary data in a register instance.
        /// </summary>
        /// <value>An optional arbitrary object that you can use to store custom data about the register.
        /// The default value is a null.
        /// </value>
        [Browsable(false)]
        public object Tag { get; set; }

        /// <summary>
        /// Gets the display name of the register.
        /// </summary>
        /// <value>The display name.</value>
        [Category("Appearance")]
        [Description("The display name of the register.")]
        public virtual string DisplayName
        {
            // Elements directly inside an array show a singularized name with their index, for
            // example "Axis 0" instead of "Axes[0]".
            get
            {
                var parent = Parent;
                return parent != null && parent.IsArray ? GetElementDisplayName(Name) : Name;
            }
        }

        /// <summary>
        /// Gets the index postfix of the element represented by the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="lastIndex">The index of the last character before the opening bracket.</param>
        /// <returns>The index postfix.</returns>
        private static string GetElementIndexPostfix(string name, int lastIndex)
        {
            // Strips the leading "[" and trailing "]" and prefixes a space. For example, with name
            // "Axes[1]" the bracket is at 4 and lastIndex is 3, so this returns " 1". The name
            // must contain brackets; with no "[" lastIndex is -2 and Substring throws.
            return " " + name.Substring(lastIndex + 2, name.Length - 1 - (lastIndex + 2));
        }

        /// <summary>
        /// Gets the display name of the element represented by the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>The display name.</returns>
        internal static string GetElementDisplayName(string name)
        {
            string displayName;
            // lastIndex points at the last character of the array name before "[". Each branch
            // below turns that plural name into a singular one and appends the index with a space.
            int lastIndex = name.IndexOf('[') - 1;
            // A name ending in "sses" loses its final "es", so "Classes[2]" becomes "Class 2".
            // This branch is checked before the "xes" and "s" branches because those would match
            // the same ending with a different result.
            if (lastIndex >= 3 && name[lastIndex] == 's' && name[lastIndex - 1] == 'e' &&
                name[lastIndex - 2] == 's' && name[lastIndex - 3] == 's')
            {
                displayName = name.Substring(0, lastIndex - 1) + GetElementIndexPostfix(name, lastIndex);
            }
            else if (lastIndex >= 2 && name[lastIndex] == 's' && name[lastIndex - 1] == 'e' &&
                     name[lastIndex - 2] == 'x')
            {
                displayName = name.Substring(0, lastIndex - 1) + "is" + GetElementIndexPostfix(name, lastIndex);
            }
            else if (lastIndex >= 2 && name[lastIndex - 2] == 'i' && name[lastIndex - 1] == 'e' &&
                     name[lastIndex] == 's')
            {
                displayName = name.Substring(0, lastIndex - 2) + "y" + GetElementIndexPostfix(name, lastIndex);
            }
            else if (lastIndex >= 2 && name[lastIndex] == 's' && name[lastIndex - 1] != 'u' && name[lastIndex - 1] != 's')
            {
                displayName = name.Substring(0, lastIndex) + GetElementIndexPostfix(name, lastIndex);
            }
            else
            {
                // No plural ending was recognized, so the whole name is kept and only the index
                // postfix is added.
                displayName = name.Substring(0, lastIndex + 1) + GetElementIndexPostfix(name, lastIndex);
            }
            return displayName;
        }

        /// <summary>
        /// Gets or sets the value converter that allows conversion of the subcomponent value to
        /// a display value.
        /// </summary>
        [Browsable(false)]
        public RegisterValueConverter Converter { get; set; }

        #region Protected Memebers

        /// <summary>
        /// The object to synchronize multi-threaded access to internal structures of a composite register.
        /// </summary>
        private readonly object _cacheLock = new object();

        /// <summary>
        /// The total offset of this  register.
        /// </summary>
        /// <value>The total offset.</value>
        private uint _totalOffset = uint.MaxValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterComponent"/> class.
        /// with specific offset size and name.
        /// </summary>
        /// <param name="device">The TAM device.</param>
        /// <param name="parent">The parent node in the tree of nested register components.</param>
        /// <param name="offset">The nonnegative register offset, in bytes, counting down the register tree.
        /// It is relative to the parent's register offset.</param>
        /// <param name="access">The register access permission.</param>
        /// <param name="browsableState">The <see cref="BrowsableState">browsable state</see> of this register.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="unit">The physical unit of the register.</param>
        /// <param name="description">Text used as short description of the register.</param>
        /// <param name="tags">Extra tags added to the register.</param>
        /// <remarks>Restricting the visibility to different target groups of advanced parameters is
        /// part of making device handling easy and safe.</remarks>
        private RegisterComponent(
            ITamDevice device,
            IRegisterParent parent,
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags)
        {
            Device = device;
            _parentNode = parent;
            Access = access;
            _name = name;
            _browsableState = browsableState;
            // The unit is created lazily because RegisterUnit.CreateUnit receives this instance
            // before construction has finished.
            _unit = new Lazy<object>(() => RegisterUnit.CreateUnit(this, unit));
            Description = description;

            // The offset given here is used only when no ESI source applies: either there is no
            // provider at all, or the provider is another node that has no ESI. In every other
            // case the offset stays undetermined until TotalOffset reads it from the ESI object
            // index.
            var esiProvider = this.GetEsiProvider();
            if (esiProvider == null || esiProvider != this && esiProvider.GetEsi() == null)
            {
                _totalOffset = offset;
            }

            // A null params array is treated as no tags, so the Where calls below do not throw.
            tags = tags ?? Array.Empty<RegisterTagAttribute>();
            // Separate tags from element tags
            _tags = tags.Where(tag => tag.Inheritance != RegisterTagInheritance.Element).ToArray();
            // Element tags are considered to be element tags and are only added to the arrays elements in AddInheritedTags
            ElementTags = tags.Where(tag => tag.Inheritance == RegisterTagInheritance.Element).ToArray();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterComponent"/> class
        /// with specific offset size and name.
        /// </summary>
        /// <param name="device">The TAM device.</param>
        /// <param name="offset">The nonnegative register offset, in bytes.</param>
        /// <param name="access">The register access permission.</param>
        /// <param name="browsableState">The <see cref="BrowsableState">browsable state</see> of this register.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="unit">The physical unit of the register.</param>
        /// <param name="description">Text used as short description of the register.</param>
        /// <param name="tags">Extra tags added to the register.</param>
        protected RegisterComponent(
            ITamDevice device,
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags)
            : this(device, device, offset, access, browsableState, name, unit, description, tags)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterComponent"/> class
        /// with specific offset size and name.
        /// </summary>
        /// <param name="parent">The parent node in the tree of nested register components.</param>
        /// <param name="offset">The nonnegative register offset,
        /// in bytes, relative to the parent's register offset.</param>
        /// <param name="access">The register access permission.</param>
        /// <param name="browsableState">The <see cref="BrowsableState">browsable state</see> of this register.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="unit">The physical unit of the register.</param>
        /// <param name="description">Text used as short description of the register.</param>
        /// <param name="tags">Extra tags added to the register.</param>
        /// <exception cref="ArgumentNullException">
        /// The value of <paramref name="parent" /> is null.
        /// </exception>
        /// <remarks>Restricting the visibility to different target groups of advanced parameters is
        /// part of making device handling easy and safe.</remarks>
        protected RegisterComponent(
            RegisterComposite parent,
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags)
            : this(
                CheckParent(parent).Device,
                parent,
                parent.GetEsiProvider() == null ? parent.TotalOffset + offset : InvalidOffset,
                access,
                browsableState,
                name,
                unit,
                description,
                tags)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisterComponent"/> class below a parent
        /// that is a register composite by interface only, such as a bit field register holding
        /// its fields.
        /// </summary>
        /// <param name="parent">The parent node in the tree of nested register components.</param>
        /// <param name="offset">The nonnegative register offset, in bytes, relative to the parent's register offset.</param>
        /// <param name="access">The register access permission.</param>
        /// <param name="browsableState">The <see cref="BrowsableState">browsable state</see> of this register.</param>
        /// <param name="name">The name of the register.</param>
        /// <param name="unit">The physical unit of the register.</param>
        /// <param name="description">Text used as short description of the register.</param>
        /// <param name="tags">Extra tags added to the register.</param>
        protected RegisterComponent(
            IRegisterComposite parent,
            uint offset,
            RegisterAccess access,
            EditorBrowsableState browsableState,
            string name,
            string unit,
            string description,
            params RegisterTagAttribute[] tags)
            : this(
                (parent ?? throw new ArgumentNullException(nameof(parent))).Device,
                parent,
                parent.GetEsiProvider() != null ? InvalidOffset
                    : (parent is RegisterComponent component ? component.TotalOffset : parent.Offset) + offset,
                access,
                browsableState,
                name,
                unit,
                description,
                tags)
        {
        }

        /// <summary>
        /// Calculates the total offset of a child register.
        /// </summary>
        /// <value>The total offset.</value>
        protected internal uint TotalOffset
        {
            // This getter is not locked. Concurrent first reads may each compute the ESI index,
            // and each one writes the same value.
            get
            {
                if (!OffsetDetermined)
                {
                    _totalOffset = this.GetEsiObjectIndex();
                }
                return _totalOffset;
            }
        }

        /// <summary>
        /// Gets a dictionary containing the tags used on this element that are inherited by array elements.
        /// </summary>
        internal IEnumerable<RegisterTagAttribute> ElementTags { get; }
        #endregion

        #region Private Methods

        /// <summary>
        /// Checks the specified parent.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>The parent itself if valid.</returns>
        /// <exception cref="ArgumentNullException">parent</exception>
        private static RegisterComposite CheckParent(RegisterComposite parent)
        {
            if (parent == null) throw new ArgumentNullException(nameof(parent));
            return parent;
        }

        /// <summary>
        /// Determines whether the specified collection of commit switches can be ignored in a commit handshake.
        /// </summary>
        /// <param name="switches">The switches to check.</param>
        /// <returns><see langword="true"/> if the commit handshake should wait for the reset of the switches; else, <see langword="false"/>.</returns>
        private static bool IgnorePendingCommitSwitches(IEnumerable<ITamRegister> switches)
        {
            // Additional workaround for old firmware devices: DUAL_DC_MOTORS and TWO_AXES ICC devices had no PathPlanners on the second axis.
            var device = switches.First().Device;
            var tamStation = device.Station;
            var cfg = device.ReadMotorBaseConfiguration();
            var name = tamStation.ProductInfo.Name;
            var supportsTwoDCs = ProductType.Supports(name, MotorBaseConfiguration.TwoBrushDCMotors);
            var supportsTwoAxes = ProductType.Supports(name, MotorBaseConfiguration.NoMotorTwoAxes);
            return switches.All(@switch =>
                @switch.Address.GetComponents(UriComponents.Path, UriFormat.SafeUnescaped).Contains("/Axes[1]/") &&
                (supportsTwoDCs | supportsTwoAxes) && (cfg != MotorBaseConfiguration.TwoBrushDCMotors && cfg != MotorBaseConfiguration.NoMotorTwoAxes)
                || @switch.Tags.First().TagValue == "PathPlanner");
        }

        /// <summary>
        /// Commits the registers.
        /// </summary>
        /// <param name="registers">The registers.</param>
        /// <returns>If the registers specified are commitable, a register list containing the commit switches.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="registers"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException">registers</exception>
        private static ITamRegisterList CommitCore(IEnumerable registers)
        {
            if (registers == null) throw new ArgumentNullException(nameof(registers));
            // A dictionary is used as a set, so a switch shared by several registers or groups is
            // written only once.
            var allSwitches = new Dictionary<ITamRegister<bool>, object>();
            foreach (IRegisterComponent register in registers)
            {
                if (register == null)
                {
                    throw new ArgumentNullException(nameof(registers), "All array elements must be defined.");
                }

                if (register.IsCommittable)
                {
                    // A committable register that is not a RegisterComponent makes component null,
                    // and the lock statement then throws ArgumentNullException.
                    var component = register as RegisterComponent;
                    lock (component._cacheLock)
                    {
                        foreach (var commitGroup in component.FindCommitGroups())
                        {
                            allSwitches[component.FindCommitSwitch(commitGroup).SwitchRegister] = null;
                        }
                    }
                }
            }

            // When no register was committable, nothing is written and null is returned. The
            // callers then skip the handshake.
            if (allSwitches.Count > 0)
            {
                var switches = allSwitches.Keys.ToArray();

                var switchList = CreateRegisterListFrom(switches);
                var buffer = switchList.CreateWriteBuffer();
                // Every switch is set to 1 in a single list write, so all groups are triggered
                // together. The handshake then waits for the device to reset them.
                for (var i = 0; i < buffer.Length; i++)
                {
                    buffer[i] = (TamValue32)1;
                }

                switchList.Write(buffer);
                return switchList;
            }
            return null;
        }

        /// <summary>
        /// Performs the commit handshake.
        /// </summary>
        /// <param name="switch">The switch register to monitor.</param>
        private static void CommitHandshake(ITamRegister<bool> @switch)
        {
            // The switch is polled at a quarter of the link's maximum round trip.
            var pollInterval = new TimeSpan(@switch.Device.Station.Link.MaxRoundtrip.Ticks / 4);
            var stopwatch = Stopwatch.StartNew();
            bool reset;
            var firstRead = true;
            while (true)
            {
                reset = @switch.Read();
                // The loop ends once the device clears the switch, or once the pending switch is
                // one the old-firmware rule allows to be ignored.
                if (!reset || IgnorePendingCommitSwitches(new ITamRegister<bool>[] { @switch }))
                {
                    break;
                }

                Thread.Sleep(pollInterval);
                // The timeout is checked only after at least one sleep. This way a single slow
                // first read does not count against MaximumCommitTime of 1400 ms.
                if (!firstRead && stopwatch.Elapsed > MaximumCommitTime)
                {
                    throw new TimeoutException("Commit switch " + @switch.Tags.First().TagValue + " not reset.");
                }
                firstRead = false;
            }
        }

        /// <summary>
        /// Performs the commit handshake.
        /// </summary>
        /// <param name="switches">The switches to monitor.</param>
        /// <param name="timeout">If <see langword="true"/> throw a <see cref="TimeoutException"/> when timeout.</param>
        private static void CommitHandshake(ITamRegisterList switches, bool timeout)
        {
            var link = switches[0].Device.Station.Link;
            var pollInterval = new TimeSpan(link.MaxRoundtrip.Ticks / 4);
            
            // With timeout false there is no stopwatch, and the loop waits without limit until
            // every switch is reset.
            var stopwatch = timeout ? Stopwatch.StartNew() : null;

            IEnumerable<ITamRegister> notReady;
            Melbenex.TriaLink.TamValue32[] values;
            var firstRead = true;
            while (true)
            {
                values = switches.Read();
                // notReady is re-evaluated lazily against the current values array, so the error
                // message below lists the switches from the last read.
                notReady = switches.Where(@switch => values[switches.GetResultIndex(@switch)].AsBoolean);
                // The ignore rule applies only when a timeout is requested. CommitWithHandshake
                // always waits for every switch.
                if (!notReady.Any() || timeout && IgnorePendingCommitSwitches(notReady))
                {
                    break;
                }

                Thread.Sleep(pollInterval);
                if (timeout && !firstRead && stopwatch.Elapsed > MaximumCommitTime)
                {
                    var errorMessage = "Commit switch " + string.Join(", ", notReady.Select(reg => reg.Tags.First().TagValue)) + " not reset.";
                    // Workaround for simulation: Switches are reset afterwards so no need to throw a timeout exception.
                    if ((link.Adapter as TamFullAdapter)?.IsSimulated ?? false)
                    {
                        Log.Talk(TraceEventType.Verbose, errorMessage);
                        return;
                    }
                    throw new TimeoutException(errorMessage);
                }
                firstRead = false;
            }
        }

        /// <summary>
        /// Gets the tag.
        /// </summary>
        /// <param name="key">The key, which must not be undefined.</param>
        /// <param name="value">The value the tag must have, if any.</param>
        /// <returns>The tag if found; otherwise <see langword="null"/>.</returns>
        /// <exception cref="ArgumentException"><paramref name="key"/> is <see langword="null"/>.</exception>
        protected RegisterTagAttribute GetTag(object key, object value)
        {
            // key is compared with Equals against each tag name. A null value matches any tag
            // value, and the first matching tag wins.
            if (key == null) throw new ArgumentNullException(nameof(key));
            RegisterTagAttribute tag = null;
            foreach (var each in Tags)
            {
                if (key.Equals(each.TagName))
                {
                    if (value == null || value.Equals(each.TagValue))
                    {
                        tag = each;
                        break;
                    }
                }
            }

            return tag;
        }

        /// <summary>
        /// Finds the commit switch with the specified commit group.
        /// </summary>
        /// <param name="commitGroup">The commit group.</param>
        /// <exception cref="ArgumentNullException"><paramref name="commitGroup"/> is <see langword="null"/>.</exception>
        private CommitSwitch FindCommitSwitch(string commitGroup)
        {
            // The exception names the commit group key rather than the parameter.
            if (commitGroup == null) throw new ArgumentNullException(CommitGroupKey);
            
            lock (_cacheLock)
            {
                if (_commitSwitchCache == null)
                {
                    _commitSwitchCache = new Dictionary<string, CommitSwitch>();
                }

                // Each group's CommitSwitch is created once and cached under _cacheLock. The read
                // after the lock relies on entries never being removed.
                if (!_commitSwitchCache.ContainsKey(commitGroup))
                {
                    _commitSwitchCache[commitGroup] = CommitSwitch.Create(this, commitGroup);
                }
            }
            return _commitSwitchCache[commitGroup];
        }

        internal TRegister FindTaggedComponent<TRegister>(object key, object value = null)
            where TRegister : class, IRegisterComponent
        {
            var foundComponents = new List<IRegisterComponent>(1);
            FindTaggedComponents(key, value, foundComponents);
            // UniqueOrDefault is used so that a missing match or several matches give a default
            // result instead of throwing. The as cast also yields null when the type does not
            // match.
            return foundComponents.UniqueOrDefault() as TRegister;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Gets the device.
        /// </summary>
        /// <value>The device.</value>
        [Browsable(false)]
        public ITamDevice Device { get; }

        IRegisterParent ITamNode<IRegisterParent>.ParentNode => Parent;

        /// <summary>
        /// Commits the specified register components. This method must block until the timing commit is done.
        /// </summary>
        /// <param name="registers">The components to commit, not containing null values.</param>
        /// <exception cref="ArgumentException">Not all elements of <paramref name="registers"/> support commit: all elements must return <see langword="true"/> for <see cref="IRegisterComponent.IsCommittable"/>.</exception>
        public static void Commit(IEnumerable registers)
        {
            var switches = CommitCore(registers);
            if (switches != null)
            {
                CommitHandshake(switches, true);
            }
        }

        /// <summary>
        /// Commits the specified register components. This method blocks until the commit switches are reset, without timeout.
        /// </summary>
        /// <param name="registers">The components to commit, not containing null values.</param>
        /// <exception cref="ArgumentException">Not all elements of <paramref name="registers"/> support commit: all elements must return <see langword="true"/> for <see cref="IRegisterComponent.IsCommittable"/>.</exception>
        public static void CommitWithHandshake(IEnumerable registers)
        {
            var switches = CommitCore(registers);
            if (switches != null)
            {
                CommitHandshake(switches, false);
            }
        }

        /// <summary>
        /// Determines whether the specified register is a composite register.
        /// </summary>
        /// <param name="register">The register.</param>
        /// <returns>
        ///   <c>true</c> if the specified register is a composite register; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsComposite(IRegisterComponent register)
        {
            return register is RegisterComposite;
        }

        /// <summary>
        /// Gets the parent of this register component if any making up a tree of register components.
        /// </summary>
        /// <value>The parent if any; otherwise <see langword="null"/>.</value>
        [Browsable(false)]
        [XmlIgnore]
        public RegisterComposite Parent => _parentNode as RegisterComposite;

        /// <summary>
        /// Indicates if this register is an array.
        /// </summary>
        [Category("Characteristics")]
        [Description("Indicates if this register is an array.")]
        [DisplayName("Is array")]
        public virtual bool IsArray => false;

        /// <summary>
        /// Gets the access permissions of this register component.
        /// </summary>
        /// <value>The access.</value>
        [Category("Behavior")]
        [Description("A register can have write access or be read only.")]
        public RegisterAccess Access { get; }

        /// <summary>
        /// Contains all tags for this register. Tags are strings keys and/or key-value-pairs attached to a register. 
        /// </summary>
        [Category("Identification")]
        [TypeConverter(typeof(RegisterTagConverter))]
        [Description("Tags are string keys or key/value pairs attached to a register.")]
        [NonAdvanced]
        [XmlIgnore]
        public IEnumerable<RegisterTagAttribute> Tags
        {
            get
            {
                if (!_inheritedTagsAdded)
                {
                    _tags = this.AddInheritedTags(_tags);
                    _inheritedTagsAdded = true;
                }
                return _tags;
            }
        }

        /// <summary>
        /// Indicates number of tags with the specified key.
        /// </summary>
        /// <param name="key">The key to search for.</param>
        /// <returns>The number of tags with the specified key.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.</exception>
        public int FindTagCount(object key)
        {
            return FindTagCount(key, null);
        }

        /// <summary>
        /// Indicates number of tags with the specified key and value.
        /// </summary>
        /// <param name="key">The key to search for.</param>
        /// <param name="value">The value the tag must have.</param>
        /// <returns>The number of tags with the specified key and value.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="key"/> is <see langword="null"/>.</exception>
        public int FindTagCount(object key, object value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            var count = 0;
            foreach (var each in Tags)
            {
                if (key.Equals(each.TagName))
                {
                    // Unlike GetTag, a null value here counts only tags whose value is null. It
                    // does not match any value.
                    if (value == null && each.TagValue == null ||
                        value != null && value.Equals(each.TagValue))
                    {
                        ++count;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Finds the commit groups of a committable register. A commit group is a tag with commitGroup key and value.
        /// </summary>
        /// <returns>Commit groups tagged on this register or a null.</returns>
        /// <remarks>A register must be committable to have a commit group, and thus a commit switch. Components having different shadow
        /// memory addresses need difference commit groups.</remarks>
        public string[] FindCommitGroups()
        {
            var result = new List<string>();
            foreach (var each in Tags)
            {
                if (CommitGroupKey == each.TagName)
                {
                    // Tags with the commitGroup key but no value are skipped. The result can be
                    // empty, but it is never null.
                    if (each.TagValue != null)
                    {
                        result.Add(each.TagValue);
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Finds the tagged components in the parent and all its descendants.
        /// </summary>
        /// <param name="key">The key of the tag, which must not be undefined.</param>
        /// <param name="foundComponents">The collection where to add the found tagged components.</param>
        /// <exception cref="ArgumentException">key is null.</exception>
        public void FindTaggedComponents(object key, ICollection<IRegisterComponent> foundComponents)
        {
            FindTaggedComponents(key, null, foundComponents);
        }

        /// <summary>
        /// Finds the tagged components in the parent and all its descendants.
        /// </summary>
        /// <param name="key">The key of the tag, which must not be undefined.</param>
        /// <param name="value">The value the tag has, or a null to match any value.</param>
        /// <param name="foundComponents">The collection where to add the found tagged components.</param>
        /// <exception cref="ArgumentNullException"><paramref name="foundComponents"/> (and probably other arguments) is <c>null</c>.</exception>
        public virtual void FindTaggedComponents(object key, object value, ICollection<IRegisterComponent> foundComponents)
        {
            if (foundComponents == null) throw new ArgumentNullException(nameof(foundComponents));
            var tag = GetTag(key, value);
            // Base components check only themselves. Composites override this to search their
            // descendants as well.
            if (tag != null) // this register component is tagged as specified
            {
                foundComponents.Add(this);
            }
        }

        /// <summary>
        /// Finds the required tagged registers component of the parent and all its descendents.
        /// Throws if not exactly one tagged component is found.
        /// </summary>
        /// <param name="key">The key of the tag to look for</param>
        /// <returns>The TaggedComponent found</returns>
        /// <exception cref="ArgumentException">key is null</exception>
        public IRegisterComponent FindTaggedComponent(string key)
        {
            return FindTaggedComponent(key, null);
        }

        /// <summary>
        /// Finds the required tagged register component of the parent and all its descendents.
        /// Throws when not exactly one tagged component is found.
        /// </summary>
        /// <param name="key">The key of the tag to look for.</param>
        /// <param name="value">The value the tag must have, or a null to match any value.</param>
        /// <returns>The TaggedComponent found.</returns>
        /// <exception cref="ArgumentException">key is null</exception>
        public IRegisterComponent FindTaggedComponent(string key, string value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            var foundComponents = new List<IRegisterComponent>();
            this.FindTaggedComponents(key, value, foundComponents);
            // Zero matches and several matches both raise TamException, with the count in the
            // message.
            if (foundComponents.Count == 1)
            {
                return foundComponents[0];
            }
            throw new TamException(string.Format(
                CultureInfo.InvariantCulture,
                "Expected exactly one register having tag {0}{1}. Instead, found {2} registers.",
                key,
                string.IsNullOrEmpty(value) ? String.Empty : " = " + value,
                foundComponents.Count));
        }

        /// <summary>
        /// Finds the ancestor array element.
        /// </summary>
        /// <returns>The parent array element if any; otherwise <see langword="null"/>.</returns>
        public RegisterComposite FindAncestorArrayElement()
        {
            var ancestor = this as RegisterComposite;
            // The loop climbs until the parent is an array or there is no parent, but only once
            // ancestor is a composite. The result is the topmost composite below the nearest
            // array, or the root composite when no array is above.
            for (var parent = Parent; parent != null && !parent.IsArray || ancestor == null; ancestor = parent, parent = ancestor.Parent)
            {
                ;
            }
            return ancestor;
        }

        /// <summary>
        /// Commits all commit groups on this register.
        /// </summary>
        /// <exception cref="ArgumentException">Component is not committable</exception>
        /// <remarks>Use <see cref="RegisterComponent.Commit(IEnumerable)" /> for more efficient committing of multiple registers. This
        /// method must block until the timing commit is done.</remarks>
        public void Commit()
        {
            // Groups are committed one at a time, each with its own write and handshake. The
            // static Commit triggers all switches in a single write.
            foreach (var commitGroup in FindCommitGroups())
            {
                Commit(commitGroup);
            }
        }

        /// <summary>
        /// Commits specific commit groups on this register.
        /// </summary>
        /// <param name="commitGroup">The commit group.</param>
        /// <exception cref="ArgumentNullException">commitGroup</exception>
        /// <remarks>This overload allows committing of one garoup of the register. A register must be committable to have a commit group, and thus a commit switch.</remarks>
        public void Commit(string commitGroup)
        {
            var commitSwitch = FindCommitSwitch(commitGroup);
            // Each switch write and handshake happens separately for this register.
            if (commitSwitch != null)
            {
                var switchRegister = commitSwitch.SwitchRegister;
                switchRegister.Write(true);
                CommitHandshake(switchRegister);
            }
        }

        /// <summary>
        /// Occurs when the name changes. TAM registers can not be renamed.
        /// </summary>
        public event EventHandler NameChanged
        {
            // The accessors are empty because the name never changes, so there is nothing to
            // raise.
            add { }
            remove { }
        }

        /// <summary>
        /// Gets the parent of this node if any to form a tree.
        /// </summary>
        /// <value>The parent.</value>
        [Browsable(false)]
        public ITamNodeComposite ParentNode => _parentNode;

        /// <summary>
        /// Determines whether the name can be edited. TAM registers can not be renamed.
        /// </summary>
        /// <value><see langword="true"/> if the name can be changed; otherwise, <see langword="false"/>.</value>
        [Browsable(false)]
        public bool CanEditName => false;

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        [Category("Identification")]
        [Description("The name of the register.")]
        [ReadOnly(true)]
        [NonAdvanced]
        public string Name
        {
            get { return _name; }
            // Name is immutable. The setter exists only to satisfy the interface and always
            // throws.
            set { throw new InvalidOperationException("Can't modify the name of a TAM register"); }
        }

        /// <summary>
        /// Gets the short description of this IEsiPropertyComponent.
        /// </summary>
        [Browsable(false)]
        public virtual string ShortDescription => Name;

        /// <summary>
        /// Gets the <see cref="ShortDescription"/>; if not available, <see cref="Name"/> instead.
        /// </summary>
        [Browsable(false)]
        public string ShortDescriptionOrName
        {
            get
            {
                // ShortDescription may query the device. On a timeout the name is used instead, so
                // the display does not fail.
                try
                {
                    return ShortDescription;
                }
                catch (TimeoutException)
                {
                    return Name;
                }
            }
        }

        /// <summary>
        /// Gets the address of the node relative to the root element.
        /// </summary>
        /// <value>The address.</value>
        [Browsable(false)]
        public Uri Address => new Uri(AddressString, UriKind.RelativeOrAbsolute);

        /// <summary>
        /// Finds the node at the specified relative address if it's a child of this node.
        /// </summary>
        /// <param name="address">The relative address like: <c>"Axes[0].TrajectoryGenerator"</c> </param>
        /// <returns>The TAM Node at the specified address; <see langword="null"/> if not found or address was invalid, empty or null.</returns>
        /// <exception cref="TamException" />
        public ITamNode FindTamNode(Uri address)
        {
            return TamNodeComposite<ITamNodeComposite, ITamNode>.FindNode(this, address);
        }

        /// <summary>
        /// Loads the configuration of this TAM Node object persisted within the given file.
        /// </summary>
        /// <param name="path">The file path to the configuration file.</param>
        public void Load(string path)
        {
            // Only persistent registers may be loaded, but the load itself covers the whole device
            // configuration from the file.
            if (!IsPersistent)
            {
                throw new TamException("This register cannot be loaded");
            }
            Device.Load(path);
        }

        /// <summary>
        /// Saves the configuration of this TAM Node Object to the given file.
        /// </summary>
        /// <param name="path">The file path to store to.</param>
        public void Save(string path)
        {
            if (!IsPersistent)
            {
                throw new ConfigurationException("This register is not configured to be persisted");
            }

            // The serializer is disposed after saving, even when Save throws.
            using (TamSerializer config = new TamSerializer(this))
            {
                config.Path = path;
                config.Save();
            }
        }

        /// <summary>
        /// Gets a serializable object that can be used to reproduce the current state of this TAM Node The object is TAMspecific and
        /// not defined by any specification. To restore the current state of this TAM Node use
        /// <see cref="TamSerializer" />.
        /// </summary>
        /// <param name="serializer">The serializer.</param>
        /// <returns>
        /// The serialized configuration of this register component.
        /// </returns>
        /// <exception cref="NotSupportedException">Cannot create configuration for this register component.</exception>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual object CreateConfiguration(TamSerializer serializer)
        {
            // Non-persistent components cannot produce a configuration and throw instead of
            // returning null.
            if (IsPersistent)
            {
                return new Configuration.RegisterComponentConfiguration(null, this as ITamRegister);
            }

            throw new NotSupportedException("Cannot create configuration for this register component.");
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.GetDescription();
        }

        /// <summary>
        /// Creates a read-only register list from the specified registers.
        /// </summary>
        /// <param name="registers">The registers.</param>
        /// <returns>The created read-only list of registers.</returns>
        public static ITamReadonlyRegisterList CreateReadonlyRegisterListFrom(params ITamReadonlyRegister[] registers)
        {
            return new TamReadonlyRegisterList(registers);
        }

        /// <summary>
        /// Create a read/write register list for the specified registers.
        /// </summary>
        /// <param name="registers">The registers.</param>
        /// <returns>The created standard list of registers.</returns>
        public static ITamRegisterList CreateRegisterListFrom(params ITamRegister[] registers)
        {
            return new TamRegisterList(registers);
        }

        /// <summary>
        /// Returns whether or not a parent node or the node itself equals a given node in the hierarchy.
        /// </summary>
        /// <param name="ancestor">A reference to the parent node.</param>
        /// <returns><see langword="true"/> if this component is a child of the given node; <see langword="false"/> if it is not.</returns>
        [Obsolete("Please implement your own helper function if needed.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsDescendantOf(IRegisterComponent ancestor)
        {
            IRegisterComponent current = this;
            // The walk ends at the ancestor or at the root. A null ancestor therefore always
            // returns true.
            while (current != ancestor && current != null)
            {
                current = current.Parent;
            }
            return current == ancestor;
        }

        /// <summary>
        /// (Deprecated) Create a read-only register list for the specified registers and the readShadow indicator.
        /// </summary>
        /// <param name="readShadow">
        /// If set to <see langword="true" />, read from the so called shadow registers (in case there are shadow registers and they were previously written), else read from the standard (non-shadowed) registers.
        /// </param>
        /// <param name="registers">The registers.</param>
        /// <returns>The created list of registers.</returns>
        /// <exception cref="NotSupportedException">This function is obsolete. See attribute.</exception>
        [Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits. Use the constructor/factory with one argument.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static ITamReadonlyRegisterList CreateReadonlyRegisterListFrom(bool readShadow, params ITamReadonlyRegister[] registers)
        {
            throw new NotSupportedException("This function is now obsolete. Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits. Use the constructor/factory with one argument.");
        }

        #endregion
    }
}
