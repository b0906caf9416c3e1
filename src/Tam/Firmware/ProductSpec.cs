using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Diagnostics;

namespace Melbenex.Firmware
{
    /// <summary>
    /// Name and identity of a motion product.
    /// </summary>
    public sealed class ProductSpec
    {
        /// <summary>
        /// An identity for unknown products.
        /// </summary>
        public static readonly ProductSpec Default = new ProductSpec(0, "Default", null, "<Unknown manufacturer>", false);

        /// <summary>
        /// Ids handed out by name-only registration start here and grow by one per new name.
        /// </summary>
        private const uint AdhocStart = 0xAD0C;
        /// <summary>
        /// Both maps are seeded with Default, so id 0 and the name "Default" can never be
        /// registered ad hoc.
        /// </summary>
        static readonly IDictionary<uint, ProductSpec> AdhocValues = new Dictionary<uint, ProductSpec>
        {
            { Default.Identity, Default }
        };
        static readonly IDictionary<string, ProductSpec> AdhocNames = new Dictionary<string, ProductSpec>
        {
            { Default.Name, Default }
        };
        static uint _adhocCount = 0;

        private ProductSpec(uint id, string name, string stationType, string manufacturer, bool allowUpdateWhenOperational) {
            Identity = id;
            Name = name;
            StationType = stationType;
            Manufacturer = manufacturer;
            AllowUpdateWhenOperational = allowUpdateWhenOperational;
        }

        private ProductSpec(uint identity, IdDeserialize record)
            : this(identity, record.Name, record.StationType, "Melbenex Motion AG", record.AllowUpdateWhenOperational) { }

        /// <summary>
        /// Gets an existing adhoc identity if any, otherwise <see cref="Default"/>.
        /// </summary>
        /// <param name="value">Defines ad-hoc products.</param>
        /// <returns>Something meaningful.</returns>
        public static ProductSpec QueryAdhoc(uint value) {
            ProductSpec product;
            // Id 0 always maps to Default without a lookup.
            if (value == 0) {
                product = null;
            } else {
                // AdhocNames is the single lock for both maps and the counter; every access to
                // them must take it.
                lock (AdhocNames) {
                    AdhocValues.TryGetValue(value, out product);
                }
            }

            return product ?? Default;
        }

        /// <summary>
        /// Gets a product spec for a specific identity.
        /// </summary>
        /// <param name="productId">The id of the product.</param>
        /// <param name="db">The database with the property identities.</param>
        /// <returns>An object representing the spec of the product.</returns>
        public static ProductSpec Query(uint productId, FirmwareDatabase db) {
            if (db == null)
                throw new ArgumentNullException(nameof(db));
            // Only the row at position 0 identifies the product; without it the ad-hoc registry is
            // consulted, falling back to Default.
            var record = db.Query<IdDeserialize>(productId, 0L)
                .FirstOrDefault(s => s.Pos == 0);
            return record != null ? new ProductSpec(productId, record) : QueryAdhoc(productId);
        }

        /// <summary>
        /// Creates the meta data for an ad-hoc product.
        /// </summary>
        /// <param name="id">The unique identity of the product.</param>
        /// <param name="name">The name of the product.</param>
        /// <param name="stationType">The type of plant.</param>
        /// <param name="manufacturer">The manufacturer of the product.</param>
        /// <param name="allowUpdateWhenOperational">Whether the plant may be updated while it is operational.</param>
        /// <returns>The ad-hoc product.</returns>
        /// <remarks>In the case of identity or name clash, the new product is returned without being registered.</remarks>
        public static ProductSpec CreateAdhoc(uint id, string name, string stationType, string manufacturer, bool allowUpdateWhenOperational) {
            var adhoc = new ProductSpec(id, name, stationType, manufacturer, allowUpdateWhenOperational);
            lock (AdhocNames)
            {
                // A name clash is checked before an id clash; either way the new object is
                // returned but not registered, so later lookups find the earlier entry.
                if (AdhocNames.ContainsKey(name))
                {
                    Log.Warn(FormattableString.Invariant(
                        $"Ignoring 0x{id:X8}={name} since {name}==0x{AdhocNames[name].Identity:X8}."));
                }
                else if (AdhocValues.ContainsKey(id))
                {
                    Log.Warn(FormattableString.Invariant(
                        $"Ignoring 0x{id:X8}={name} since {AdhocValues[id].Name}==0x{id:X8}."));
                }
                else
                {
                    AdhocNames.Add(name, adhoc);
                    AdhocValues.Add(id, adhoc);
                }
            }

            return adhoc;
        }

        private static ProductSpec CreateAdhoc(uint id, string productName) {
            var stationType = "Drive";
            var manufacturer = "Unknown";
            const bool allowUpdateWhenOperational = false;
            return CreateAdhoc(id, productName, stationType, manufacturer, allowUpdateWhenOperational);
        }

        /// <summary>
        /// Creates an adhoc product identity for any kind of product, named by <paramref name="prefix"/> followed by the
        /// hexadecimal <paramref name="id"/>.
        /// </summary>
        /// <param name="prefix">The prefix to prepend.</param>
        /// <param name="id">The identity of the product spec.</param>
        /// <returns>An adhoc product identity.</returns>
        public static ProductSpec CreateAdhoc(string prefix, uint id) {
            ProductSpec record;
            lock (AdhocNames)
            {
                // An already registered id wins, even when its name does not match prefix plus hex
                // id.
                if (!AdhocValues.TryGetValue(id, out record))
                {
                    // For example, prefix "Adhoc-" and id 0x2F give the name "Adhoc-2F".
                    var productName = FormattableString.Invariant($"{prefix}{id:X}");
                    record = CreateAdhoc(id, productName);
                }
            }
            return record;
        }

        /// <summary>
        /// Creates an adhoc product identity.
        /// </summary>
        /// <param name="id">The identity of the product spec.</param>
        /// <returns>An adhoc product identity.</returns>
        public static ProductSpec CreateAdhoc(uint id) => CreateAdhoc("Adhoc-", id);

        /// <summary>
        /// Creates an adhoc product identity.
        /// </summary>
        /// <param name="productName">The name of the product spec.</param>
        /// <returns>An adhoc product identity.</returns>
        public static ProductSpec CreateAdhoc(string productName) {
            ProductSpec record;
            lock (AdhocNames) {
                if (!AdhocNames.TryGetValue(productName, out record)) {
                    // The counter increments even when registration then fails on an id clash, so
                    // that id is skipped for good.
                    uint id = AdhocStart + _adhocCount++;
                    record = CreateAdhoc(id, productName);
                }
            }
            return record;
        }

        /// <summary>
        /// The name of the product.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Name of the manufacturer of this product.
        /// </summary>
        public string Manufacturer { get; }

        /// <summary>
        /// Whether the process of updating the product is permitted when the plant is operational.
        /// </summary>
        public bool AllowUpdateWhenOperational { get; }

        /// <summary>
        /// The unique identity of the product.
        /// </summary>
        public uint Identity { get; }

        /// <summary>
        /// The category of motion plant type.
        /// </summary>
        /// <remarks>See the documentation of the <c>fw-flash</c> command for values in this field.</remarks>
        public string StationType { get; }

        /// <inheritdoc/>
        public override string ToString() => Name;
    }
}
