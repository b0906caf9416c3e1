using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Melbenex.Configuration;
using Melbenex.TriaLink;
using Melbenex.Firmware;
using System.ComponentModel;

namespace Melbenex.Tam.Firmware
{
#pragma warning disable 1591
    /// <summary>
    /// Contains essential device information available in stand-by and firmware-update mode.
    /// </summary>
    [TypeConverter("Melbenex.Tam.Firmware.ProductInfoConverter, Tam.UI")]
    public sealed class ProductInfo : FirmwareUnit
    {
        /// <summary>
        /// Contains the positions of the product's modules.
        /// </summary>
        internal static class Position
        {
            /// <summary>
            /// The position of the primary module.
            /// </summary>
            public const string Main = "Main";
            /// <summary>
            /// Returns the position of a hardware option slot.
            /// </summary>
            /// <param name="index">The index of the option slot.</param>
            public static string HardwareOption(int index) => "Option" + index;
        }

        /// <summary>
        /// Gets the short string with which products of the family appear, for example in firmware images.
        /// </summary>
        /// <value>The short string with which family products appear.</value>
        [Browsable(false)]
        public string Name => Product.Name;

        /// <summary>
        /// Gets the low-order word of serialized firmware revision,
        /// as it appears in <see cref="FirmwareRelease"/> and firmware packages.
        /// </summary>
        /// <returns>The low-order word of serialized firmware revision.</returns>
        /// <remarks><para>This value contains the revision  and patch levels.</para>
        /// <seealso cref="FormatMinorRevision"/></remarks>
        [DisplayName("Product revision"), Description("The product revision number"), NonAdvanced]
        public string Revision => FirmwareRelease == null ? null : $"{Firmware.FirmwareRelease.MajorRevision}.{((byte)FirmwareRelease.MinorRevision).ToString("X2")}.{FormatMinorRevision(FirmwareRelease.MinorRevision)}";

		static class Props
		{
			public const string  Ethercat = "E";
		}
		/// <summary>
		/// The actual revision value stored in the flash memory.
		/// </summary>
		/// <param name="raw">The raw revision value.</param>
		internal static ushort DeserializeMajorRevision(ushort raw)
		{
			// A stored zero is read as revision 1.00.
			if (raw == 0)
				return 0x100;
			// A value with an empty high byte is shifted up to become the major revision. For
			// example, 0x0005 gives 0x0500.
			if ((raw & 0xFF00) == 0)
				return (ushort)(raw << 8);

			return raw;
		}

		internal static string DeserializeRevision(ushort raw)
		{
			var productRevision = DeserializeMajorRevision(raw);
			// The high byte is the major revision and the low byte is the minor, in two hex
			// digits. For example, 0x0112 gives "1.12", and 0x0500 gives "5.000" through the
			// zero-minor format.
			var minor = productRevision & 0xff;
			return string.Format(CultureInfo.InvariantCulture,
				minor == 0 ? "{0}.0{1}" : "{0}.{1}", 
				productRevision >> 8, 
				((byte)minor).ToString("X2"));
		}

		/// <summary>
		/// Gets the string with which products of the family appear, for example in firmware images.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="formatProvider">The format provider.</param>
		/// <returns>A string that represents the current product name.</returns>
		public override string ToString(string format, IFormatProvider formatProvider)
			=> !(formatProvider is ProductFormatProvider) || FirmwareRelease == null
				? Product.Name
				: formatProvider.ToString(this, format, formatProvider);

		/// <summary>
		/// Gets the string with which products of the family appear, for example in firmware images.
		/// </summary>
		/// <returns>A string used as ToString</returns>
		public override string ToString() => ToString("G");

		/// <summary>
		/// Formats the minor revision.
		/// </summary>
		/// <param name="minor">The minor revision.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string FormatMinorRevision(int minor)
			=> $"{(((byte)minor).ToString("x1"))}.{((byte)minor).ToString("x2")}";

		/// <summary>
		/// Gets a value indicating whether this product is an EtherCAT device.
		/// </summary>
		public bool IsEthercat => AttributeValue(Props.Ethercat) != null;

		/// <summary>
		/// An empty list gives an empty string, whatever the value of aggressively.
		/// </summary>
		protected override string EnumeratePeripherals(bool aggressively)
		{
			var results = new List<string>();
			var result = string.Join(Environment.NewLine, results);
			return result;
		}

        /// <summary>
        /// Gets a value indicating whether a firmware update is allowed in operational state.
        /// </summary>
        [DisplayName("Allow update when operational"), Description("Whether a firmware update is allowed to be performed in operational state."), NonAdvanced]
        public bool AllowUpdateWhenOperational => false;

        /// <summary>
        /// Gets the currently running firmware release (information).
        /// </summary>
        [DisplayName("Firmware release"), Description(@"The identifier of the firmware currently running on this product, or ""<undefined>"" if an incoherent firmware is operating on the product."), NonAdvanced]
        public IFirmwareRelease FirmwareRelease
            => Firmware.FirmwareRelease;

        /// <summary>
        /// Gets the manufacturer of the primary product.
        /// </summary>
        [Description("Product manufacturer."), NonAdvanced]
        public string Manufacturer
            => base.Product.Manufacturer;

        /// <summary>
        /// Gets the first option module.
        /// </summary>
        [DisplayName("Option A"), Description("Shows details about the first option module."), NonAdvanced
        ]
        public OptionModuleInfo OptionA
        {
            get
			{
				// Option A is slot 1 and option B is slot 2. An empty slot gives null, not an
				// empty info object.
				var optionTransfer = base.ClaimTransferFor(Position.HardwareOption(1));
				return optionTransfer == null ? null : new OptionModuleInfo(optionTransfer);
            }
        }

        /// <summary>
        /// Gets the secondary option module.
        /// </summary>
        [DisplayName("Option B"), Description("Shows details about the second option module."), NonAdvanced]
        public OptionModuleInfo OptionB
        {
            get
            {
                var optionTransfer = base.ClaimTransferFor(Position.HardwareOption(2));
                return optionTransfer == null ? null : new OptionModuleInfo(optionTransfer);
            }
        }
	}
}
#pragma warning restore

namespace Melbenex.Tam.Firmware
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class OptionModuleInfo : IFormattable
	{
		public string ToString(string format, IFormatProvider formatProvider)
			=> null;
		public override string ToString() => ToString(null, null);
	}
}
