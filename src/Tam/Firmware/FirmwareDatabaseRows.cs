/*
 * Property-only row types that firmware database queries return. FirmwareType,
 * ProductConfiguration and ProductSpec read some of them and turn the matching rows into their own
 * objects.
 */
using System;
using Melbenex.Database;

namespace Melbenex.Firmware {
    /// <summary>
    /// FirmwareType.Create takes the first row whose Id equals the requested value. When no row
    /// matches, it builds one whose FwType is the value in hex followed by " firmware", so 0x1A2
    /// gives "1A2 firmware".
    /// </summary>
    internal sealed class T01Firmware {
        public uint Id { get; set; }

        public string FwType { get; set; }
    }

    internal sealed class T02FeatureSet {
        public byte FeatureSetId { get; set; }

        public string Family { get; set; }

        public string FeatureSet { get; set; }
    }

    internal class T01Family {
        public string Family { get; set; }
    }

    internal class T03AllowUpdateWhenOperational {
        public string Property { get; set; }
    }

    internal class T02Property {
        public string Name { get; set; }

        public string Description { get; set; }

        public string Category { get; set; }
    }

    /// <summary>
    /// FirmwareType.DescribeOptionModule takes the first row whose FwType equals the type's name
    /// and copies out Property, Description and Category. With no such row, all three come back
    /// null.
    /// </summary>
    internal sealed class S08OptionModule {
        public string FwType { get; set; }

        public string Property { get; set; }

        public string Description { get; set; }

        public string Category { get; set; }
    }

    /// <summary>
    /// Unlike the other rows this one is immutable. ProductConfiguration builds one per property
    /// row and passes the array to db.Join to filter other queries.
    /// </summary>
    internal class S08PropRev {
        public S08PropRev(string prop, ushort propRevMajor) {
            Prop = prop;
            PropRevMajor = propRevMajor;
        }

        public string Prop { get; }

        /// <summary>
        /// Zero when no revision line prefixes the property's Position, because FirstOrDefault over
        /// the tuples yields a default tuple.
        /// </summary>
        public ushort PropRevMajor { get; }
    }

    /// <summary>
    /// ProductConfiguration sorts these rows by Pos. ProductSpec.Query uses only the row with Pos 0
    /// for a product's name, station type and update permission.
    /// </summary>
    internal sealed class IdDeserialize {
        public int Pos { get; set; }

        /// <summary>
        /// Matched by ordinal prefix against the line names given to ProductConfiguration.Create,
        /// so Position "X1.2" takes the revision for line "X1". The first matching line wins.
        /// </summary>
        public string Position { get; set; }

        public string Name { get; set; }

        public string StationType { get; set; }

        public bool AllowUpdateWhenOperational { get; set; }
    }

    internal sealed class S08FlashAreaAbsence {
        public string FwType { get; set; }

        public byte HwCompat { get; set; }

        public string Absence { get; set; }

        public string Prop { get; set; }

        public ushort PropRevMajor { get; set; }
    }

    internal sealed class S08FwDependency {
        public string PropRevGroup { get; set; }

        public string PropRevGroup2 { get; set; }

        public string FwType { get; set; }

        public byte HwCompat { get; set; }

        public string MasterFwType { get; set; }
    }

    internal sealed class S08Version {
        public string Version { get; set; }
    }

    internal sealed class T01Position {
        public string Series { get; set; }

        public int Position { get; set; }

        public string Id { get; set; }

        public string Name { get; set; }

        public uint HwidMask { get; set; }

        public ulong FeatureMask { get; set; }

        public string Type { get; set; }
    }

    internal sealed class T01FlashArea {
        public string FlashArea { get; set; }

        public string Absence { get; set; }
    }

    internal class T02HwCompat {
        public string FwType { get; set; }

        public byte HwCompat { get; set; }

        public string FlashArea { get; set; }
    }

    internal sealed class T02FlashAreaDependency {
        public string FlashArea { get; set; }

        public string MasterFlashArea { get; set; }
    }

    internal sealed class T04PropRevFirmware {
        public string Prop { get; set; }

        public int PropRevMajor { get; set; }

        public string FwType { get; set; }

        public byte HwCompat { get; set; }
    }

    internal sealed class T03PropSerialize {
        public string Name { get; set; }

        public string Series { get; set; }

        public string Position { get; set; }

        public uint HWID { get; set; }

        public ulong feature { get; set; }
    }

    internal sealed class T03PropStationType {
        public string Property { get; set; }

        public string StationType { get; set; }
    }

    internal sealed class TQuery : IQueryStore {
        public string Name { get; set; }

        public string Query { get; set; }
    }
}
