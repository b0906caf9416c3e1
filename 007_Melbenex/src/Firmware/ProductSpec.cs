using System.Diagnostics.CodeAnalysis;
using Melbenex.Numeric;
using static Melbenex.Numeric.Hex;

namespace Melbenex.Firmware {
    /// <summary>Key details in the hardware to discriminate applicable firmwares from others.</summary>
    public sealed partial class ProductSpec {
        /// <summary>Gets the default product.</summary>
        public static readonly ProductSpec Default =
            CreateAdhoc(CommonProduct.DefaultId, CommonProduct.DefaultName, CommonProduct.DefaultStationType, CommonProduct.DefaultManufacturer, false);

        /// <summary>Creates a new product which doesn&apos;t have a corresponding entry in any known database.</summary>
        /// <param name="value">The value of the non-volatile Modular identifier.</param>
        public static ProductSpec QueryAdhoc(uint value) => CreateAdhoc(value);

        /// <summary>Gets a predefined product by its bit layout.</summary>
        /// <param name="productId">Predefined magic value, assembled out of multiple parts.</param>
        /// <returns>The instance which corresponds to the given product id, or an adhoc product.</returns>
        public static ProductSpec Query(uint productId) => CreateAdhoc(productId);

        /// <summary>Get the name of the product, as stored on the device.</summary>
        public string Name { get; }

        /// <summary>The WES name of the manufacturer.</summary>
        public string Manufacturer { get; }

        /// <summary>The WES name of the station type.</summary>
        public string StationType { get; }

        /// <summary>
        /// Gets whether the target device allows updates when in an operational state,
        /// e.g. a running tuning process.
        /// </summary>
        public bool AllowUpdateWhenOperational { get; }

        /// <summary>Create a product which doesn&apos;t have a corresponding entry in any known database.</summary>
        public static ProductSpec CreateAdhoc(uint id, string name, string stationType, string manufacturer, bool allowUpdateWhenOperational) =>
            new ProductSpec(id, name, stationType, manufacturer, allowUpdateWhenOperational);

        /// <summary>Gets a new adhoc instance of <see cref="ProductSpec"/>.</summary>
        /// <param name="prefix">Standard three character code of the product, e.g. "ST1xy".</param>
        /// <param name="id">Miscellaneous information to uniquely identify the hardware.</param>
        /// <returns>A hardware description.</returns>
        public static ProductSpec CreateAdhoc(string prefix, uint id) => CreateAdhoc(id, prefix, CommonProduct.DefaultStationType, CommonProduct.DefaultManufacturer, false);

        /// <summary>Creates a new adhoc instance of <see cref="ProductSpec"/>.</summary>
        /// <param name="id">The serialized hardware ID.</param>
        public static ProductSpec CreateAdhoc(uint id) => CreateAdhoc(id, CommonProduct.DefaultName, CommonProduct.DefaultStationType, CommonProduct.DefaultManufacturer, false);

        /// <summary>
        /// Creates a new adhoc instance of <see cref="ProductSpec"/> with <see langword="default"/> station type.
        /// </summary>
        /// <param name="productName">The name of the product.</param>
        public static ProductSpec CreateAdhoc(string productName) => CreateAdhoc(CommonProduct.DefaultId, productName, CommonProduct.DefaultStationType, CommonProduct.DefaultManufacturer, false);

        /// <summary>Gets the serialized hardware ID.</summary>
        public uint Identity { get; }

        /// <summary>
        /// The identity is shown in uppercase hex, for example "Name (0x1A2B)".
        /// </summary>
        public override string ToString() => $"{Name} (0x{Identity:X})";
    }
}
