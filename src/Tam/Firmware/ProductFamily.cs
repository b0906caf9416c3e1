using System.Linq;
using Melbenex.Firmware.Composition;

namespace Melbenex.Firmware
{
    /// <summary>
    /// Describes the product family of a smart drive controller.
    /// </summary>
    sealed class ProductFamily
    {
        /// <summary>
        /// The family used when it could not be determined.
        /// </summary>
        public static readonly ProductFamily Default = new ProductFamily(string.Empty);

        // Constructor cannot be public: this is on purpose because then you can't inherit from this.
        private ProductFamily(string name) => Name = name;

        /// <summary>
        /// Retrieves the <see cref="ProductFamily"/> for a <see cref="ProductConfiguration"/>.
        /// </summary>
        /// <param name="configuration">Defines static product configuration.</param>
        /// <param name="db">Defines the overall identity of the firmware a product is flashed with.</param>
        /// <returns>A <see cref="ProductFamily"/>.</returns>
        public static ProductFamily Create(ProductConfiguration configuration, FirmwareDatabase db)
        {
            // Only the first family row is used; with none, the shared Default with an empty name
            // is returned.
            var family =
                configuration
                    .Filter<S08Family>(db)
                    .FirstOrDefault();
            if (family == null)
                return Default;
            return new ProductFamily(family.Family);
        }

        /// <summary>
        /// The name of the family.
        /// </summary>
        public string Name { get; }
    }
}
