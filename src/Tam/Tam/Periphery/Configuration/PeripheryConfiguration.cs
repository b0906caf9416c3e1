/*
 * Maps a node's persisted periphery register values to XML-serializable records and back. Create
 * turns each non-default cache entry into a typed subclass chosen by register type, copying
 * device, index, address, access and description. Apply writes records back to the persistent
 * store by position, clears the remaining slots and writes the store. Match reports records that
 * name a peripheral device the owner does not have.
 */
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.TriaLink;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery.Configuration
{
    public abstract class PeripheryConfiguration
    {
        [XmlAttribute]
        public PeripheryDeviceIdentification Device { get; set; }

        [XmlAttribute]
        [DefaultValue(0)]
        public int Index { get; set; }

        [XmlIgnore]
        public uint Address { get; set; }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Address is written in hex with a 0x prefix, so 26 becomes 0x1a. Convert.ToUInt32 with
        /// base 16 accepts that prefix when the value is read back.
        /// </summary>
        [XmlAttribute(nameof(Address))]
        public string SerializedAddress
        {
            get => "0x" + Address.ToString("x", CultureInfo.InvariantCulture);
            set => Address = Convert.ToUInt32(value, 16);
        }

        [XmlAttribute]
        [DefaultValue(null)]
        public string Description { get; set; }

        /// <summary>
        /// The configuration of the node whose periphery holds this register value. Set when the
        /// node configuration takes its peripherals; not serialized.
        /// </summary>
        [XmlIgnore]
        public ITamConfigurationNode Parent { get; internal set; }

        /// <summary>
        /// Read-only records map to read access, all others to read-write.
        /// </summary>
        internal PeripheryAccess Access => IsReadOnly ? PeripheryAccess.Read : PeripheryAccess.ReadWrite;

        internal PeripheryDevice GetDevice(PeripheryCache cache)
        {
            return cache.Layout.GetDevice(Device, Index);
        }

        /// <summary>
        /// Creates an instance of <see cref="PeripheryConfiguration"/> based on the specified <paramref
        /// name="peripheryStore"/>. If <paramref
        /// name="peripheryStore"/> is empty <see langword="null"/> is
        /// returned.
        /// </summary>
        /// <param name="peripheryStore">
        /// A <see cref="PeripheryPersistence"/> object.
        /// </param>
        /// <returns>
        /// An array containing the created <see cref="PeripheryConfiguration"/> objects. <see
        /// langword="null"/> if no values are configured non-default.
        /// </returns>
        internal static PeripheryConfiguration[] Create(PeripheryPersistence peripheryStore)
        {
            // Default entries are skipped, so the records hold only values that differ from their
            // defaults. An all-default store gives null rather than an empty array.
            PeripheryCache[] array = peripheryStore.Where(item => !item.IsDefault).ToArray();
            if (array.Length == 0)
                return null;

            var result = new PeripheryConfiguration[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                result[i] = Create(array[i]);
            }
            return result;
        }

        /// <summary>
        /// Creates an instance of <see cref="PeripheryConfiguration"/> matching the specified stored <paramref name="pair" />.
        /// </summary>
        /// <param name="pair">
        /// The stored pair to convert.
        /// </param>
        /// <returns>
        /// The converted pair.
        /// </returns>
        internal static PeripheryConfiguration Create(PeripheryCache pair)
        {
            var register = pair.Register;
            var value = pair.Value;
            // PeripherySInt gives an int record, PeripheryFloat a float record, and every other
            // register an unsigned record. Each value is converted with the invariant culture.
            var result = register is PeripherySInt
                ? new PeripheryIntConfiguration { Value = value.ToInt32(CultureInfo.InvariantCulture) }
                : register is PeripheryFloat
                    ? new PeripheryFloatConfiguration { Value = value.ToSingle(CultureInfo.InvariantCulture) }
                    : (PeripheryConfiguration)(new PeripheryUIntConfiguration { Value = value.ToUInt32(CultureInfo.InvariantCulture) });

            result.Device = register.Device.Identification;
            result.Index = register.Device.Index;
            result.Address = register.Address;
            result.IsReadOnly = register.Access == PeripheryAccess.Read;
            result.Description = register.Description;

            return result;
        }

        /// <summary>
        /// Adds a single mismatch to resultAccumulator however many records name a missing device
        /// or index, and throws nothing. A null list passes.
        /// </summary>
        internal static void Match(IEnumerable<PeripheryConfiguration> peripherals, IPeripheryLayoutOwner owner, Tam.Configuration.ITamConfigurationNode configuration, MatchResult resultAccumulator)
        {
            if (peripherals != null && peripherals.Any(register => !owner.Periphery.Contains(register.Device, register.Index)))
                resultAccumulator.Add(new TamConfigurationMatchException(string.Format(CultureInfo.InvariantCulture, "{0} configures registers for peripheral devices which do not actually exist.", configuration.Address),
                    MismatchCode.InvalidPeripheryDevice, configuration, owner));
        }

        /// <summary>
        /// Records are applied by position: the i-th record goes to store slot i. With 2 records
        /// and 5 slots, slots 0 and 1 are set and slots 2 to 4 are cleared. A null array leaves the
        /// store untouched and unwritten. Write failures surface as ConfigurationException.
        /// </summary>
        internal static void Apply(PeripheryConfiguration[] peripherals, IPeripheryLayoutOwner owner)
        {
            if (peripherals is null)
                return;

            PeripheryPersistence store = owner.Periphery.PersistentRegisters;
            int i = 0;
            for (; i < peripherals.Length; i++)
            {
                var configuration = peripherals[i];
                configuration.ApplyTo(store[i]);
            }

            for (; i < store.Count; i++)
                store.ClearAt(i);

            try
            {
                store.Write();
            }
            catch (TamException ex)
            {
                throw new ConfigurationException("Could not write periphery configuration.", ex);
            }
        }

        /// <summary>
        /// Each typed subclass writes its Value into the given cache entry.
        /// </summary>
        protected abstract void ApplyTo(PeripheryCache pair);
    }

    /// <summary>
    /// Adds the typed register value, serialized as an XML attribute next to the base attributes.
    /// </summary>
    public abstract class PeripheryConfiguration<T> : PeripheryConfiguration
    {
        [XmlAttribute]
        public T Value { get; set; }
    }
}
