namespace Melbenex.TriaLink
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using Melbenex.Firmware;

    /// <summary>
    /// Provides access to I/O addresses.
    /// </summary>
    /// <remarks>
    /// Values are taken from the MCI hardware ID, from the firmware
    /// ID and from the hardware ID of the modules.
    /// </remarks>
    [DebuggerDisplay("{ProductType} LN {LocalNodeNumber} C?{HasController}")]
    public sealed class HardwareIdentification
    {
        // Hardware IDs start with the firmware ID in the low bits and contain host information in the high bits:
        // Bit  | Information
        // 22   | If 1, supports doubles (see below).
        // 23   | If 1, MC controller present.
        // 24-31| Local node number.

        private const uint SupportsDoublesMask = 0x00400000;   // for legacy firmwares (ReSpecified for tic anyway).
        /// <summary>
        /// Type code compared against the low 16 bits in IsNewGenerationDrive.
        /// </summary>
        private const int Mci42 = 0x0400;   // Cannot use ProductSpec for dependency cycle reasons.
        private readonly bool _supportsDoubles;

        /// <summary>
        /// Matches a high nibble of 0xF, or a second nibble of 5 together with bits 0xA000 clear.
        /// For example, 0x0512 matches and 0x2512 does not.
        /// </summary>
        internal bool IsTdBus => (Id & 0xF000U) == 0xF000U || (Id & 0xF500U) == 0x0500U;
        internal const uint TypeWithoutOptionsMask = 0xFFFFU;
        internal bool SupportsFirmwareDeleteLength => _supportsDoubles;
        internal bool IsArm => _supportsDoubles; // identifies (perhaps old) ARM (not: NiosII, not: MC621)
        internal bool IsNewGenerationDrive => IsArm && TypeWithoutOptions != Mci42; // (maybe dram-less drive).
        /// <summary>
        /// Adapter cards take type codes 0x200 to 0x2FF.
        /// </summary>
        internal bool IsAdapterCard => this.TypeWithoutOptions >= 0x200 && this.TypeWithoutOptions < 0x300;
        internal bool SynchronizedTimestampWhenStandalone => IsArm; // NiosII does not have precise cycle counters.
        internal const uint ControllerPresentMask = 0x00800000;
        private const uint LocalNodeNumberMask = 0xFF000000;
        internal const int LocalNodeNumberOffset = 24;
        private readonly ProductType _productType;

        /// <summary>
        /// Gets a value indicating whether the controller firmware supports 64bit floating point values.
        /// </summary>
        [Description("Indicates whether the controller firmware supports 64bit floating point values.")]
        [DisplayName("Supports Doubles")]
        public bool SupportsDoubles => _supportsDoubles;

        /// <summary>
        /// Initializes a new instance of the <see cref="HardwareIdentification"/> class using a hardware ID.
        /// </summary>
        /// <param name="hardwareId">The generic hardware ID.</param>
        public HardwareIdentification(uint hardwareId)
        {
            this.Id = hardwareId;
            // This lookup may create an unregistered ad hoc type, named with the "adhoc-" prefix
            // and the hex type code.
            this._productType = ProductType.GetOrCreateAdHoc(hardwareId, "adhoc-");

            this.HasController = (hardwareId & ControllerPresentMask) != 0;
            // Bits 24 to 31 hold the node number. For example, 0x05800123 gives node 5, a
            // controller present and type 0x0123.
            this.LocalNodeNumber = unchecked((byte)((hardwareId & LocalNodeNumberMask) >> LocalNodeNumberOffset));

            this._supportsDoubles = (hardwareId & SupportsDoublesMask) != 0;
        }

        internal static ushort GetTypeWithoutOptions(uint id)
            => unchecked((ushort)(id & TypeWithoutOptionsMask));

        internal ushort TypeWithoutOptions => GetTypeWithoutOptions(Id);

        internal string LegacyName => _productType.Name;

        internal bool UpdateIsPossible(uint currentFwid, uint targetFwid, bool isBase)
            => this._productType.UpdateIsPossible(currentFwid, targetFwid, isBase);

        /// <summary>
        /// Gets the hardware ID.
        /// </summary>
        public uint Id { get; }

        [Obsolete("Use ProductInfo.Name to determine the product name. " +
                  "Use one of the new façades in this class for legacy purposes. " +
                  "This property only works correctly for a few legacy products.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ProductType ProductType => this._productType;

        /// <summary>
        /// Gets a value indicating whether the host processor is present.
        /// </summary>
        public bool HasController { get; }

        /// <summary>
        /// Gets the local station number.
        /// </summary>
        public byte LocalNodeNumber { get; }

        /// <summary>
        /// Given the product type, controller type, local node number and bus version, returns the generic hardware ID.
        /// </summary>
        /// <param name="productName">The name of the new product.</param>
        /// <returns>The hardware ID.</returns>
        public static uint CreateHardwareId(string productName)
        {
#pragma warning disable 618 // We don't want to make this change now.
            // This local is not used. The result depends only on ProductSpec.
            ProductType type = ProductType.Unknown;
#pragma warning restore 618
            // The default name maps to the default identity. Any other name gets an ad hoc spec's
            // identity.
            return productName == ProductSpec.Default.Name
                ? ProductSpec.Default.Identity
                : ProductSpec.CreateAdhoc(productName).Identity;
        }

        public static StationType GetStationType(string productName)
        {
#pragma warning disable 618 // We don't want to make this change now.
            ProductType type = ProductType.Unknown;
#pragma warning restore 618

            // A station type string that does not parse yields the default enum value.
            return productName == ProductSpec.Default.Name
                ? Enum.TryParse(ProductSpec.Default.StationType, out StationType product) ? product : default
                : Enum.TryParse(ProductSpec.CreateAdhoc(productName).StationType, out product) ? product : default;
        }

        /// <summary>
        /// Given the product type, controller type, local node number and bus version, returns the generic hardware ID.
        /// </summary>
        /// <param name="productName">The name of the new product.</param>
        /// <param name="hasController">Specify if controller present.</param>
        /// <param name="localNodeNumber">Specify the local node number.</param>
        /// <param name="supportsDoubles">Specify whether the controller firmware supports 64bit floating point values.</param>
        /// <returns>The hardware ID.</returns>
        public static uint CreateHardwareId(string productName, bool hasController, byte localNodeNumber, bool supportsDoubles)
        {
            uint typeId = CreateHardwareId(productName);

            // Only the type bits of the spec identity are kept, and the option bits are then
            // rebuilt from the arguments.
            var hardwareId = typeId & TypeWithoutOptionsMask;
            if (hasController)
            {
                hardwareId |= ControllerPresentMask;
            }

            if (supportsDoubles)
            {
                hardwareId |= SupportsDoublesMask;
            }

            // The node number fills bits 24 to 31. For example, node 3 adds 0x03000000.
            hardwareId |= unchecked((uint)localNodeNumber << LocalNodeNumberOffset);
            return hardwareId;
        }

        /// <summary>
        /// Determines whether the specified motor configuration is supported.
        /// </summary>
        /// <param name="configuration">The motor configuration.</param>
        /// <returns>
        ///   <see langword="true" /> if the specified configuration is supported; otherwise, <see langword="false" />.
        /// </returns>
        public bool Supports(MotorBaseConfiguration configuration) => this._productType.SupportsInternal(configuration);

        /// <summary>
        /// Given the product type, controller type, local node number and bus version, returns the generic hardware ID.
        /// </summary>
        /// <param name="type">The new product type.</param>
        /// <param name="hasController">Specify if controller present.</param>
        /// <param name="localNodeNumber">Specify the local node number.</param>
        /// <returns>The hardware ID.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Prefer the overload taking a product name")]
        public static uint CreateHardwareId(ProductType type, bool hasController, byte localNodeNumber)
        {
            // This overload never sets the doubles bit, so hardware IDs built with it always read
            // SupportsDoubles as false.
            uint hardwareId = type.Value & TypeWithoutOptionsMask;
            if (hasController)
            {
                hardwareId |= ControllerPresentMask;
            }

            hardwareId |= unchecked((uint)localNodeNumber << LocalNodeNumberOffset);
            return hardwareId;

        }
    }
}
