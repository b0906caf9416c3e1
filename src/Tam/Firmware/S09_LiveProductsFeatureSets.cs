using System;
using System.Globalization;

namespace Melbenex.Firmware {
    /// <summary> Cached information about product types. </summary>
    internal sealed class S09_LiveProducts {
        /// <summary> Hardware ID of the product. </summary>
        public string HWID { get; set; }

        public string Product { get; set; }

        public string StationType { get; set; }

        public string Manufacturer { get; set; }

        public string Description { get; set; }

        public bool AllowUpdateWhenOperational { get; set; }

        /// <summary>
        /// HWID is parsed as hexandecimal without a prefix. A null, empty or non-hex value throws,
        /// and a value above uint.MaxValue overflows.
        /// </summary>
        public uint GetKey() => uint.Parse(HWID, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
    }

    /// <summary> Association of hardware ID to firmware type and product revision. </summary>
    internal sealed class S09_LiveProdRevs {
        /// <summary>
        /// Revision and absence are kept as raw strings, as they are read from the table.
        /// </summary>
        public string Product { get; set; }
        public string ProdRevMajor { get; set; }
        public string FwType { get; set; }
        public string Absence { get; set; }
    }

    /// <summary> Mapping of product revision to FS string and FS identifier. </summary>
    internal sealed class S09_LiveFeatureSets {
        public string Product { get; set; }

        /// <summary>
        /// A byte holds identifiers from 0 to 255.
        /// </summary>
        public byte FeatureSetId { get; set; }

        /// <summary> Field replaced by <see cref="S09_LiveFamilies"/>. </summary>
        [Obsolete("Use the S09_LiveFeatureSets table")]
        public string Family { get; set; }

        public string FeatureSet { get; set; }

        public bool Protected { get; set; }
    }

    /// <summary>Mapping of feature sets to product families.</summary>
    /// <remarks>
    /// This superseded the column 'Family' in <see cref="S09_LiveFeatureSets"/> so this is a
    /// trailing entry <em>after</em> the columns already used for serialization by
    /// <see cref="ProductFirmwareFixture.TestSerialization"/>. If the format of this file changes,
    /// it'll need to accept the extra columns in a constructor, whose signature could also be used
    /// for serialization, as the string data is represented as a parameter array.
    /// </remarks>
    internal sealed class S09_LiveFamilies {
        /// <summary>
        /// The key is Product plus ProdRevMajor, which match the "R" format of ProductInfo.
        /// </summary>
        public string Product { get; set; }
        public string ProdRevMajor { get; set; }
        public string Family { get; set; }
    }

    /// <summary>
    /// Dependency of a firmware type on a master firmware type, for a product and major revision.
    /// </summary>
    internal sealed class S09_LiveFirmwareDependencies {
        public string Product { get; set; }

        public string ProdRevMajor { get; set; }

        public string FwType { get; set; }

        /// <summary>
        /// Hardware compatibility level as a byte, 0 to 255.
        /// </summary>
        public byte HwCompat { get; set; }

        public string MasterFwType { get; set; }
    }

    /// <summary>
    /// Family name paired with a version kept as a string.
    /// </summary>
    internal sealed class T01Families {
        public string Family { get; set; }
        public string Version { get; set; }
    }
}
