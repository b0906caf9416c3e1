namespace Melbenex.TriaLink
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Melbenex.Diagnostics;
    using Melbenex.Firmware;

    /// <summary>
    /// Identifies a type of product.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [TypeConverter(typeof(ProductTypeConverter))]
    [DebuggerDisplay("{Name}")]
    public sealed class ProductType
    {
        private static readonly IDictionary<uint, ProductType> Values
            = new Dictionary<uint, ProductType>();
        private static readonly IDictionary<string, ProductType> Names
            = new Dictionary<string, ProductType>();
        private readonly ICollection<MotorBaseConfiguration>
            _supportedMotorBaseConfigurations;
        private readonly IEnumerable<BreakingProductChange> _breakingChanges;

        private const string IllegalDeprecation = "Use Melbenex.Firmware.ProductSpec.Default";

        #region Initialization

        /// <summary>
        /// Unknown must exist before any other registration, because Register and RegisterSpec
        /// compare against it and every failed lookup returns it.
        /// </summary>
        static ProductType()
        {
            // Must set value in static constructor before registering unknown
            // product type, otherwise the value would be reset by the
            // registration.
            Unknown = Create(ProductSpec.Default);
            // Unknown is registered first so that predefined or user types with the same value or
            // name overwrite it in both dictionaries.
            Register(Unknown);
            // Embedded types are registered before user types, so a user definition with the same
            // name or value replaces the embedded one.
            RegisterPredefinedTypes();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductType"/> class.
        /// </summary>
        /// <param name="name">The name of the product type.</param>
        /// <param name="value">The value.</param>
        /// <param name="stationType">Defines the station type.</param>
        /// <param name="description">The description of the type.</param>
        /// <param name="manufacturer">The manufacturer.</param>
        /// <param name="supportedMotorBaseConfigurations">The supported motor base configurations.</param>
        public ProductType(
            string name,
            uint value,
            StationType stationType,
            string description,
            string manufacturer,
            ICollection<MotorBaseConfiguration> supportedMotorBaseConfigurations)
        {
            Name = name;
            Value = value;
            StationType = stationType;
            Description = description;
            Manufacturer = manufacturer;
            // The collection is stored by reference, so changes the caller makes later are visible
            // through this instance.
            _supportedMotorBaseConfigurations = supportedMotorBaseConfigurations;

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductType"/> class.
        /// </summary>
        /// <param name="name">The name of the product type.</param>
        /// <param name="value">The value.</param>
        /// <param name="stationType">Defines the station type.</param>
        /// <param name="description">The description of the type.</param>
        /// <param name="manufacturer">The manufacturer.</param>
        /// <param name="supportedMotorBaseConfigurations">The supported motor base configurations.</param>
        /// <param name="dependsOnSto">If <see langword="true"/>, this product type depends on the STO feature of the ASIC.</param>
        /// <param name="dependentUponProductTypes">The product types on which this product depends.</param>
        /// <param name="allowUpdateWhenOperational">if set to <see langword="true"/> [allow update when operational].</param>
        /// <param name="breakingChanges">The breaking changes.</param>
        public ProductType(
            string name,
            uint value,
            StationType stationType,
            string description,
            string manufacturer,
            ICollection<MotorBaseConfiguration> supportedMotorBaseConfigurations,
            bool dependsOnSto,
            ICollection<string> dependentUponProductTypes,
            bool allowUpdateWhenOperational,
            IEnumerable<BreakingProductChange> breakingChanges)
            : this(name, value, stationType, description, manufacturer, supportedMotorBaseConfigurations)
        {
            _dependsOnSto = dependsOnSto;
            _dependentUponProductTypes = dependentUponProductTypes;
            AllowUpdateWhenOperational = allowUpdateWhenOperational;
            _breakingChanges = breakingChanges;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductType"/> class.
        /// </summary>
        /// <param name="name">The name of the product type.</param>
        /// <param name="value">The value.</param>
        /// <param name="stationType">Defines the station type.</param>
        /// <param name="description">The description of the type.</param>
        /// <param name="manufacturer">The manufacturer.</param>
        /// <param name="supportedMotorBaseConfigurations">The supported motor base configurations.</param>
        /// <param name="compliantProductTypes">The product types that are compliant with this product type.</param>
        /// <param name="dependsOnSto">If <see langword="true"/>, this product type depends on the STO feature of the ASIC.</param>
        /// <param name="dependentUponProductTypes">The product types on which this product depends.</param>
        /// <param name="allowUpdateWhenOperational">if set to <see langword="true"/> [allow update when operational].</param>
        /// <param name="breakingChanges">The breaking changes.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ProductType(
            string name,
            uint value,
            StationType stationType,
            string description,
            string manufacturer,
            ICollection<MotorBaseConfiguration> supportedMotorBaseConfigurations,
            ICollection<string> compliantProductTypes,
            bool dependsOnSto,
            ICollection<string> dependentUponProductTypes,
            bool allowUpdateWhenOperational,
            IEnumerable<BreakingProductChange> breakingChanges)
            : this(name, value, stationType, description, manufacturer, supportedMotorBaseConfigurations, dependsOnSto, dependentUponProductTypes, allowUpdateWhenOperational, breakingChanges)
        {
        }

#pragma warning disable 618
        private static void RegisterSpec(ProductType type)
        {
            // The default spec is never registered again as an ad hoc spec.
            if (type == Unknown)
            {
                return;
            }

            // Every registered type is mirrored into the firmware spec registry, so both
            // registries agree on name, station type and manufacturer.
            ProductSpec.CreateAdhoc(type.Value, type.Name, type.StationType.ToString(), type.Manufacturer, type.AllowUpdateWhenOperational);
        }

        /// <summary>
        /// A null or unregistered name yields Unknown rather than throwing, so callers always get
        /// an instance back.
        /// </summary>
        internal static ProductType FromNameInternal(string name)
        {
            lock (Values)
            {
                return name != null && Names.ContainsKey(name)
                    ? Names[name]
                    : Unknown;
            }
        }

        /// <summary>
        /// Builds a type for a hardware ID that is not registered. Only the low 16 bits are used,
        /// so two IDs that differ only in option bits get the same name.
        /// </summary>
        internal static ProductType GetOrCreateAdHoc(uint hardwareId, string prefix)
        {
            // The default identity maps straight to Unknown without a registry lookup or an ad hoc
            // name.
            if (hardwareId == ProductSpec.Default.Identity)
            {
                return Unknown;
            }

            var result = GetProductTypeFromHardwareIdInternal(hardwareId);
            if (result == Unknown)
            {
                var typeWithOptions = HardwareIdentification.GetTypeWithoutOptions(hardwareId);
                // The ad hoc type is returned but not registered, so each call creates a new
                // instance. For example, prefix "adhoc-" and type 0x1A2 give the name
                // "adhoc-01A2".
                result = new ProductType(prefix + typeWithOptions.ToString("X4", CultureInfo.InvariantCulture), typeWithOptions, Melbenex.TriaLink.StationType.Station, null, null, null);
            }

            return result;
        }

        /// <summary>
        /// A type without a configuration list supports nothing, rather than everything.
        /// </summary>
        internal bool SupportsInternal(MotorBaseConfiguration motorBaseConfiguration) =>
            _supportedMotorBaseConfigurations?.Contains(motorBaseConfiguration) ?? false;

        /// <summary>
        /// An update is refused when it crosses any breaking change in either direction. For
        /// example, with a change at 100, going from 99 to 100 or from 100 to 99 is refused, while
        /// 100 to 150 is allowed. Base updates compare against the base firmware ID, and all other
        /// updates against the firmware ID.
        /// </summary>
        internal bool UpdateIsPossible(uint currentFwid, uint targetFwid, bool isBase) => _breakingChanges == null ||
            !_breakingChanges.Any(breakingChange => isBase ? currentFwid < breakingChange.BaseFirmwareId && targetFwid >= breakingChange.BaseFirmwareId || targetFwid < breakingChange.BaseFirmwareId && currentFwid >= breakingChange.BaseFirmwareId : currentFwid < breakingChange.FirmwareId && targetFwid >= breakingChange.FirmwareId || targetFwid < breakingChange.FirmwareId && currentFwid >= breakingChange.FirmwareId);

        /// <summary>
        /// Registers the specified product type.
        /// </summary>
        /// <param name="type">The specified product type.</param>
        /// <exception cref="ArgumentNullException"><paramref name="type"/> is <see langword="null"/>.</exception>
        public static void Register(ProductType type)
        {
            // A null type would fail on the dictionary lookups below, so it is rejected first.
            if (type is null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // Both dictionaries are guarded by the one lock on Values. Lookups elsewhere take
            // this lock too.
            lock (Values)
            {
                var newValue = type.Value;
                var newName = type.Name;
                var nameExists = Names.ContainsKey(newName);
                var valueExists = Values.ContainsKey(newValue);

                bool renamed;
                ProductType registeredType;

                // A type counts as re-registered unchanged only when the value's current owner has
                // the same name. The name alone existing under another value is a rename.
                if (nameExists && valueExists)
                {
                    var registeredName = Values[newValue].Name;
                    if (registeredName == newName)
                    {
                        // Same definition
                        renamed = false;
                        // Re-registration merges the two definitions. Null fields in the new type
                        // keep the current values, but flags and the station type always come from
                        // the new type.
                        var currentDefinition = Values[newValue];
                        registeredType = new ProductType(
                            type.Name,
                            type.Value,
                            type.StationType,
                            type.Description ?? currentDefinition.Description,
                            type.Manufacturer ?? currentDefinition.Manufacturer,
                            type._supportedMotorBaseConfigurations ?? currentDefinition._supportedMotorBaseConfigurations,
                            type._dependsOnSto,
                            type._dependentUponProductTypes ?? currentDefinition._dependentUponProductTypes,
                            type.AllowUpdateWhenOperational,
                            type._breakingChanges ?? currentDefinition._breakingChanges);
                    }
                    else
                    {
                        // Both changed.
                        renamed = true;
                        registeredType = type;
                    }
                }
                else if (nameExists)
                {
                    renamed = false;
                    registeredType = type;
                    // A name that moves to a new value leaves its old value still mapped to the
                    // previous definition.
                    Log.Warn("Redefined product type \"{0}\" from 0x{1:X4} to 0x{2:X4}.", newName, Names[newName].Value, newValue);
                }
                else
                {
                    // A new name on a used value is a rename. The old name stays in Names,
                    // pointing to the old definition.
                    renamed = valueExists;
                    registeredType = type;
                }

                if (renamed)
                {
                    Log.Warn("Renamed product type \"{0}\" (0x{1:X4}) to \"{2}\".", Values[newValue].Name, newValue, newName);
                }

                // Keep existing registrations of renamed products for lookups.
                Values[newValue] = registeredType;
                // Both maps are written, so a name or value always resolves to the most recent
                // definition registered for it.
                Names[newName] = registeredType;

                // This runs inside the lock, so specs are created in the same order as
                // registrations.
                RegisterSpec(registeredType);
            }
        }

        /// <summary>
        /// Determines whether the specified product supports the specified motor base configuration.
        /// </summary>
        /// <param name="product">The name of the product.</param>
        /// <param name="motorBaseConfiguration">The motor base configuration.</param>
        /// <returns>
        ///   <see langword="true" /> if the specified product supports the specified motor base configuration; otherwise, <see langword="false" />.
        /// </returns>
        public static bool Supports(string product, MotorBaseConfiguration motorBaseConfiguration)
            => FromNameInternal(product)._supportedMotorBaseConfigurations?.Contains(motorBaseConfiguration) ?? false;

        /// <summary>
        /// Determines whether this product type is compliant with the other one.
        /// </summary>
        /// <param name="otherProductType">The other product type.</param>
        /// <returns>
        ///   <see langword="true"/> if this product type  complies with the other one; otherwise, <see langword="false"/>.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsCompliantWith(ProductType otherProductType) => true;

        /// <summary>
        /// Gets the product type identified by the specified hardware ID.
        /// </summary>
        /// <param name="hardwareId">Generally, the controller components can determine their environment including various optional features. The hardware ID indicates those features.</param>
        /// <returns>The product type if known. If unknown, <see cref="Unknown"/> is returned.</returns>
        public static ProductType GetProductTypeFromHardwareIdInternal(uint hardwareId)
        {
            // Option bits above the low 16 bits are ignored, so one type matches every combination
            // of node number, controller flag and doubles flag.
            var key = hardwareId & HardwareIdentification.TypeWithoutOptionsMask;
            lock (Values)
            {
                return !Values.ContainsKey(key)
                    ? Unknown
                    : Values[key];
            }
        }
#pragma warning restore 618

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString() => Name;

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj) => obj is ProductType productType && productType.Name == Name;

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() => Name.GetHashCode();
        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the product type.
        /// </summary>
        /// <value>The name of the product type.</value>
        public string Name { get; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public uint Value { get; }

        /// <summary>
        /// Gets the type of the station.
        /// </summary>
        /// <value>The type of the station.</value>
        public StationType StationType { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; }

        /// <summary>
        /// Gets the manufacturer.
        /// </summary>
        /// <value>The manufacturer.</value>
        public string Manufacturer { get; }

        /// <summary>
        /// Product type if product unknown.
        /// </summary>
        public static ProductType Unknown { get; }

        /// <summary>
        /// Gets the registered product types.
        /// </summary>
        /// <value>The registered types.</value>
        public static ICollection<ProductType> RegisteredTypes => Names.Values;

        /// <summary>
        /// Gets the value that indicates whether the service interface update is possible.
        /// </summary>
        public bool AllowUpdateWhenOperational { get; }

        #endregion

        /// <summary>
        /// Runs from the static constructor. An error in the embedded XML or in user settings makes
        /// the type initializer fail and the whole class unusable.
        /// </summary>
        private static void RegisterPredefinedTypes()
        {
            // Register hard coded product types.
            var ser = new XmlSerializer(typeof(ProductTypeConfiguration[]), "http://schemas.melbenex.com/Tam/ProductType.xsd");
            using (var reader = new StringReader(Properties.Resources.ProductTypes))
            {
                // AsReadonly is applied to each configuration before it is registered.
                Array.ForEach((ProductTypeConfiguration[])ser.Deserialize(reader), config => Register(config.AsReadonly()));
            }

            // Register custom product types.
            Array.ForEach(Properties.Settings.Instance.UserProductTypes, config => Register(config.AsReadonly()));
        }

#pragma warning disable 618
        /// <summary>
        /// The lookup uses the exact value without masking, unlike the lookup from a hardware ID.
        /// </summary>
        private static ProductType GetProductTypeInternal(uint productId)
        {
            lock (Values)
            {
                return !Values.TryGetValue(productId, out var result)
                    ? Unknown
                    : result;
            }
        }

        internal static ProductSpec ToSpec(uint productId)
        {
            ProductType result = GetProductTypeInternal(productId);
            if (result == Unknown)
            {
                // An unknown ID still gets a spec that carries only the ID, so callers never
                // receive null.
                return ProductSpec.CreateAdhoc(productId);
            }

            return ProductSpec.CreateAdhoc(productId, result.Name, result.StationType.ToString(), result.Manufacturer, result.AllowUpdateWhenOperational);
        }

        internal static string Deserialize(uint productId)
        {
            ProductType result = GetProductTypeInternal(productId);
            if (result == Unknown)
            {
                // Unknown IDs become a hex name. For example, 0x1F2 gives "Adhoc-1F2".
                return FormattableString.Invariant($"Adhoc-{productId:X}");
            }

            return result.Name;
        }

        #region Obsolete

        private readonly bool _dependsOnSto;
        private readonly ICollection<string> _dependentUponProductTypes;

        /// <summary>
        /// Gets a value indicating whether this instance depends on the STO state.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the static " + nameof(IsStoDependent) + " method.")]
        public bool DependsOnSto => _dependsOnSto;

        /// <summary>
        ///     Indicates whether the specified product depends on the STO state.
        /// </summary>
        /// <param name="product">The name of the product.</param>
        /// <returns>
        ///     <see langword="true" /> if the specified product depends on the STO state; otherwise, <see langword="false" />.
        /// </returns>
        public static bool IsStoDependent(string product) => FromNameInternal(product)._dependsOnSto;

        /// <summary>
        /// Gets the product types this type depends upon.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the static " + nameof(Dependencies) + " method.")]
        public IEnumerable<ProductType> DependentUpon
            => (_dependentUponProductTypes ?? Enumerable.Empty<string>()).Select(FromName);

        /// <summary>
        ///     Gets the dependent product names of the specified product.
        /// </summary>
        /// <param name="product">The name of the product.</param>
        /// <returns>The names of dependent products.</returns>
        public static IEnumerable<string> Dependencies(string product)
            => FromNameInternal(product)._dependentUponProductTypes ?? Enumerable.Empty<string>();

        /// <summary>
        ///     Gets the product type for the specified name.
        /// </summary>
        /// <param name="name">The name of the product type.</param>
        /// <returns>
        ///     The product type for the specified name. Or if no product type   with the specified name exists, <see cref="Unknown"/> is returned.
        /// </returns>
        /// <remarks>
        ///     This method can be used to get product types defined by Tam, third parties and dynamically
        ///     registered by third parties.
        /// </remarks>
        [Obsolete("Use one of the newly introduced static methods to get the desired information.")]
        public static ProductType FromName(string name) => FromNameInternal(name);

        /// <summary>
        /// Marked as an error, so any use fails at compile time. Access through reflection throws.
        /// </summary>
        [Obsolete(IllegalDeprecation, true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static ProductType Illegal
            => throw new NotSupportedException("This function is now obsolete. " + IllegalDeprecation);

        /// <summary>
        /// Determines whether the specified motor base configuration is supported.
        /// </summary>
        /// <param name="motorBaseConfiguration">The motor base configuration.</param>
        /// <returns>
        ///   <see langword="true"/> if this instance supports the specified motor base configuration; otherwise, <see langword="false"/>.
        /// </returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the static Supports method on this or the " + nameof(HardwareIdentification) + " types.")]
        public bool Supports(MotorBaseConfiguration motorBaseConfiguration) => SupportsInternal(motorBaseConfiguration);

        /// <summary>
        /// Gets the product type identified by the specified hardware ID.
        /// </summary>
        /// <param name="hardwareId">Generally, the controller components can determine their environment including various optional features. The hardware ID indicates those features.</param>
        /// <returns>The product type if known. If unknown, <see cref="Unknown"/> is returned.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("There is no longer a public API to do this.")]
        public static ProductType GetProductTypeFromHardwareId(uint hardwareId) => GetProductTypeFromHardwareIdInternal(hardwareId);

        /// <summary>
        /// Gets the product type registered for the specified product ID.
        /// </summary>
        /// <param name="productId">The product ID.</param>
        /// <returns>The product type if known. If unknown, <see cref="Unknown"/> is returned.</returns>
        [Obsolete("Connect to the FirmwareDatabase and Query a ProductSpec.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static ProductType GetProductType(uint productId) => GetProductTypeInternal(productId);
        #endregion

#pragma warning restore 618
        private static ProductType Create(ProductSpec spec)
        {
            // A station type string that does not parse leaves the default enum value, and no
            // error is raised.
            Enum.TryParse(spec.StationType, out StationType stationType);

            // The description is empty rather than null, so a later merge in Register does not
            // take over a registered description for Unknown.
            return new ProductType(spec.Name, spec.Identity, stationType, string.Empty, spec.Manufacturer, null, false, null, spec.AllowUpdateWhenOperational, null);
        }
    }
}
