/*
 * Describes XML-serializable register settings for FPGA periphery devices, each keyed by device
 * type, device index and register address. The static Create methods build these settings from a
 * persistence store or from a single cache entry, picking the subclass by the runtime type of the
 * cached register. Match compares a set of configured registers against the owner's caches, in
 * both directions, and adds a mismatch to the accumulator for each side that lacks a register.
 * Apply looks up the cache for each configured register, has the subclass write its value, and
 * then synchronizes that address on the device.
 */
namespace Melbenex.Tam.Periphery.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Xml.Serialization;
    using Melbenex.Configuration;
    using Melbenex.Tam.Configuration;
    using Melbenex.Uma.Configuration;

    /// <summary>
    ///   Represents a FPGA IO register with its address.
    /// </summary>
    public abstract class PeripheryConfiguration
    {
        /// <summary>
        ///   The type of the peripheral device that holds a particular register.
        /// </summary>
        [XmlAttribute]
        public PeripheryDeviceIdentification Device { get; set; }

        /// <summary>
        ///   The index of the peripheral device of its <see cref="Device"/> type if there are multiple of them.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(0)]
        public int Index { get; set; }

        /// <summary>
        ///   Gets or sets index of this peripheral IO register in its parent <see cref="Device"/>.
        /// </summary>
        [XmlIgnore]
        public uint Address { get; set; }

        /// <summary>
        ///   Whether only read operations are expected for this register.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(false)]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Address itself is ignored by XML; this property stores it under the attribute name
        /// "Address" as an invariant decimal string. Parsing throws on text that is not a number or
        /// that is out of range, for example "-1" or "4294967296".
        /// </summary>
        [XmlAttribute(nameof(Address))]
        public string SerializedAddress {
            get => Address.ToString(CultureInfo.InvariantCulture);
            set => Address = uint.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///   User name of this element.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(null)]
        public string Description { get; set; }

        internal PeripheryAccess Access => IsReadOnly ? PeripheryAccess.ReadOnly : PeripheryAccess.Normal;

        /// <summary>
        /// Picks the first device of this Device type whose Index matches; First throws
        /// InvalidOperationException when there is no such device.
        /// </summary>
        internal PeripheryDevice GetDevice(PeripheryCache cache) =>
            cache[Device].Where(device => device.Index == Index).First();

        /// <summary>
        /// Overrides cast the cache's register to their own register type and write Value; Apply
        /// calls this before it synchronizes the address.
        /// </summary>
        protected abstract void ApplyTo(PeripheryCache pair);

        #region Overall Configuration
        /// <summary>
        /// Takes each device's Words and Floats values, converts each one with Create, and drops
        /// the null results so that only supported register types remain.
        /// </summary>
        internal static PeripheryConfiguration[] Create(PeripheryPersistence peripheryStore) => (
            from device in peripheryStore
            from items in new[] {device.Words, device.Floats}
            from item in items.Values
            let peripheryConfiguration = Create(item)
            where peripheryConfiguration != null
            select peripheryConfiguration
            ).ToArray();

        /// <summary>
        /// The first case that matches the runtime type of Cache wins, so the order of the cases
        /// matters if these register types derive from one another.
        /// </summary>
        internal static PeripheryConfiguration Create(PeripheryCache pair) {
            switch (pair.Cache) {
                case PeripheryFloat @float:
                    return new PeripheryFloatConfiguration {
                        Device = pair.Device.DeviceIdentification,
                        Index = pair.Device.Index,
                        SerializedAddress = @float.Address.ToString(CultureInfo.InvariantCulture),
                        IsReadOnly = @float.Access == PeripheryAccess.ReadOnly,
                        Value = @float.Value,
                    };
                case PeripheryInt @int:
                    return new PeripheryIntConfiguration {
                        Device = pair.Device.DeviceIdentification,
                        Index = pair.Device.Index,
                        SerializedAddress = @int.Address.ToString(CultureInfo.InvariantCulture),
                        IsReadOnly = @int.Access == PeripheryAccess.ReadOnly,
                        Value = @int.Value,
                    };
                // The value is written as "0" followed by eight hex digits, for example 255
                // becomes "0000000ff"; the leading zero does not change the value that the UInt
                // setter parses.
                case PeripheryUInt @uint:
                    return new PeripheryUIntConfiguration {
                        Device = pair.Device.DeviceIdentification,
                        Index = pair.Device.Index,
                        SerializedAddress = @uint.Address.ToString(CultureInfo.InvariantCulture),
                        IsReadOnly = @uint.Access == PeripheryAccess.ReadOnly,
                        SerializedValue = '0' + @uint.Value.ToString("x8", CultureInfo.InvariantCulture),
                    };
                // Type patterns never match null, so this case is reached only when the entry has
                // no register, and the error names its device, index and address.
                case null:
                    throw new BadPeripheryOperationException(PeripheryOperation.Configuring, pair.Device.DeviceIdentification, pair.Device.Index, pair.Address);
            }
            // Register types not handled above give null, which the store overload filters out.
            return null;
        }

        /// <summary>
        /// Reports each configured register that has no hardware counterpart as
        /// ErrorPeripheryItemMissing1, and each hardware register that has no configured
        /// counterpart as ErrorPeripheryItemMissing2. For example, configured {(A,0,5)} against
        /// hardware {(A,0,5),(A,0,6)} adds one failure, for address 6.
        /// </summary>
        internal static void Match(IEnumerable<PeripheryConfiguration> peripherals, IPeripheryLayoutOwner owner, ITamConfigurationNode configuration, MatchResult resultAccumulator) {
            if (peripherals == null) {
                throw new ArgumentNullException(nameof(peripherals));
            }
            if (configuration == null) {
                throw new ArgumentNullException(nameof(configuration));
            }
            if (resultAccumulator == null) {
                throw new ArgumentNullException(nameof(resultAccumulator));
            }
            // With no configured registers the comparison is skipped, so hardware registers go
            // unreported.
            if (peripherals.Any()) {
                PeripheryCache[] peripheryCaches = owner.PeripheryCaches;
                // Entries without a register are left out of the comparison. The query is lazy, so
                // it is evaluated again by every Any call and by the second loop.
                var hardware = from pair in peripheryCaches
                               where pair.Cache != null
                               let device = pair.Device
                               select new {
                                   device.Index,
                                   device.DeviceIdentification,
                                   pair.Address
                               };

                
                // A configured register listed twice and missing from hardware is reported twice.
                foreach (var register in peripherals) {
                	if (!hardware.Any(item => item.DeviceIdentification == register.Device && item.Index == register.Index && item.Address == register.Address)) {
                		resultAccumulator.Failures.Add(new ConfigurationMismatch        		
                		                           (ConfiguredFpgaDevices.Strings.ErrorPeripheryItemMissing1, @MatchCategories.Peripheral, configuration,
                		                            register.Device, register.Index, register.Address));
                	}
                }
                foreach (var item in hardware) {
                	if (!peripherals.Any(register => register.Device == item.DeviceIdentification && register.Index == item.Index && register.Address == item.Address)) {
                		resultAccumulator.Failures.Add(new ConfigurationMismatch        		
                		                           (ConfiguredFpgaDevices.Strings.ErrorPeripheryItemMissing2, @MatchCategories.Peripheral, configuration,
                		                            item.DeviceIdentification, item.Index, item.Address));
                	}
                }
            }
        }

        internal static void Apply(PeripheryConfiguration[] peripherals, IPeripheryLayoutOwner owner) {
            if (peripherals == null) {
                throw new ArgumentNullException(nameof(peripherals));
            }
            // Configurations are applied in array order. If no cache matches, First throws and
            // stops the loop, and the writes already made stay in place.
            if (peripherals.Any()) {
                PeripheryCache[] caches = owner.PeripheryCaches;
                foreach (var configuration in peripherals) {
                    PeripheryCache cache = caches.First(pair => pair.Device.DeviceIdentification == configuration.Device && pair.Device.Index == configuration.Index && pair.Address == configuration.Address);
                    // The write comes first, and Synchonize then runs for that same address.
                    configuration.ApplyTo(cache);
                    cache.Device.Synchonize(cache.Address);
                }
            }
        }
        #endregion
    }

    /// <summary>
    ///   Convenient base class to avoid casting to the specialized <see cref="PeripheryConfiguration"/>s.
    /// </summary>
    /// <typeparam name="T">The expected type of the value register.</typeparam>
    public abstract class PeripheryConfiguration<T> : PeripheryConfiguration
    {
        /// <summary>
        ///   The value to write to this IO register when configuration is applied or
        ///   the value read while inspecting the device.
        /// </summary>
        [XmlAttribute]
        public T Value { get; set; }
    }
}
