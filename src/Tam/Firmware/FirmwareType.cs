using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Melbenex.Diagnostics;

namespace Melbenex.Firmware
{
    /// <summary>
    /// Represents a <see cref="T01Firmware"/>.
    /// </summary>
    public sealed class FirmwareType
    {
        // Constructor cannot be public: this is on purpose because then you can't inherit from this.
        private FirmwareType(T01Firmware record, bool isFallback)
        {
            Name = record.FwType;
            IsFallback = isFallback;
        }

        /// <summary>
        /// Attempts to determine the base firmware type for the specified value.
        /// </summary>
        /// <param name="value">Any of the <c>primary-firmware-ids</c> in the in-controller property database.</param>
        /// <param name="db">The firmware database to consult.</param>
        /// <returns>Alays gives you an object.</returns>
        public static FirmwareType Create(uint value, FirmwareDatabase db)
        {
            if (db == null)
                throw new ArgumentNullException(nameof(db));

            // Starts as null so that a failed query and an absent row both fall through to the
            // fallback record below.
            var record = default(T01Firmware);
            bool identified;
            try
            {
                record = db.Query<T01Firmware>().FirstOrDefault(r => r.Id == value);
            }
            catch (DbException ex)
            {
                // A database failure is logged but not rethrown, so callers always get a type,
                // only marked as a fallback.
                Log.Complain("Failed to determine firmware name.", ex);
                record = null;
            }
            if (record == null)
            {
                identified = false;
                // The fallback name is the id in uppercase hex without a prefix, e.g. 0x1A2B gives
                // "1A2B firmware"; IsFallback is then true.
                record = new T01Firmware() { FwType = FormattableString.Invariant($"{value:X} firmware"), Id = value };
            }
            else
            {
                identified = true;
            }
            return new FirmwareType(record, !identified);
        }

        /// <summary>
        /// The firmware type's name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Whether <see cref="Name"/> was synthesized from a hardware id.
        /// </summary>
        public bool IsFallback { get; }

        /// <summary>
        /// Retrieves information about the option module if there is one.
        /// </summary>
        /// <param name="db">The firmware database with the description.</param>
        /// <param name="name">Gets populated to the name of the option module if <paramref name="db"/> defines one and <c>null</c> otherwise.</param>
        /// <param name="description">Gets populated to the description of the option module if <paramref name="db"/> defines one and <c>null</c> otherwise.</param>
        /// <param name="category">Gets populated to the category of the option module if <paramref name="db"/> defines one and <c>null</c> otherwise.</param>
        public void DescribeOptionModule(FirmwareDatabase db, out string name, out string description, out string category)
        {
            if (db == null)
                throw new ArgumentNullException(nameof(db));

            // Only the first matching option module row is used; the out values stay null when no
            // row has this firmware type.
            var prop = db.QueryScript<S08OptionModule>().Where(o => o.FwType == Name).FirstOrDefault();
            if (prop != null)
            {
                name = prop.Property;
                description = prop.Description;
                category = prop.Category;
            }
            else
            {
                name = null;
                description = null;
                category = null;
            }
        }
    }
}
