using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Database;
using Melbenex.Diagnostics;
using Melbenex.Firmware.Properties;
using Melbenex.IO;

namespace Melbenex.Firmware
{
    /// <summary>
    /// Describes (almost) all aspects of a Melbenex drive controller configuration.
    /// </summary>
    public sealed class ProductConfiguration
    {
        readonly S08PropRev[] _properties;

        // Constructor cannot be public: this is on purpose because then you can't inherit from this.
        private ProductConfiguration(IEnumerable<IdDeserialize> properties, IEnumerable<(string line, ushort prop)> majorRevisions)
        {
            // Each property takes the revision of the first line whose name is an ordinal prefix
            // of its Position; with no match the default tuple gives revision 0.
            _properties = properties.Select(prop =>
            {
                var majorRevision = majorRevisions
                    .FirstOrDefault(rev => prop.Position.StartsWith(rev.line, StringComparison.Ordinal))
                    .prop;
                return new S08PropRev(prop.Name, majorRevision);
            }).ToArray();
        }

        /// <summary>
        /// Queries substantially all available details for a hardware id.
        /// </summary>
        /// <param name="hardwareId">Any multi-axis hardware id.</param>
        /// <param name="featureFlags">A bit vector where the index determines the feature number. Set to <c>0</c> to ge only props that have no features.</param>
        /// <param name="majorRevisions">Props for which to apply a revision, indexed by position line name.</param>
        /// <param name="db">Defines the hardware properties.</param>
        /// <returns>A configuration for the specified parameters.</returns>
        public static ProductConfiguration Create(uint hardwareId, ulong featureFlags, IEnumerable<(string line, ushort prop)> majorRevisions, FirmwareDatabase db)
        {
            if (majorRevisions == null)
                throw new ArgumentNullException(nameof(majorRevisions));
            if (db == null)
                throw new ArgumentNullException(nameof(db));

            // Sorted by Pos so that _properties keeps the database position order no matter how
            // the query returns its rows.
            var properties = db.Query<IdDeserialize>(hardwareId, featureFlags).OrderBy(prop => prop.Pos).ToArray();

            return new ProductConfiguration(properties, majorRevisions);
        }

        /// <summary>
        /// Determines the name of a plant by its hardware id.
        /// </summary>
        /// <param name="hardwareId">Any multi-axis hardware id.</param>
        /// <param name="db">Defines the mapping of hardware ids to names.</param>
        /// <returns>A human readable plant name if there is one for <paramref name="hardwareId"/> in <paramref name="db"/>; <c>null</c> otherwise.</returns>
        public static string GetLegacyProductName(uint hardwareId, FirmwareDatabase db)
        {
            // Passes feature flags 0, so only rows without features are considered, and the first
            // of them names the product.
            return (db ?? throw new ArgumentNullException(nameof(db))).Query<IdDeserialize>(hardwareId, 0)
                .FirstOrDefault()?.Name;
        }

        /// <summary>
        /// Determines whether this configuration defines a specific property.
        /// </summary>
        /// <param name="name">The name of the property.</param>
        /// <returns>True if this configuration defines the property with the name; false otherwise.</returns>
        public bool HasProperty(string name) => _properties.Any(p => p.Prop == name);

        /// <summary>
        /// Restricts a query on T to the properties and revisions of this configuration.
        /// </summary>
        internal IQueryable<T> Filter<T>(FirmwareDatabase db) => db.Join<S08PropRev, T>(_properties);
    }
}
