/*
 * Holds one dump-file column's source word and data type code, and derives the column's byte width
 * from that code.
 */
using System;

namespace Melbenex.Tam.Acquisitions {
	internal sealed class DumpFileColumnInfo {
		internal DumpFileColumnInfo(UInt32 source, UInt32 dataType) {
			Source = source;
			DataTypeCode = (DumpFileDataType)(Byte)dataType;
		}

		public UInt32 Source { get; }

		public DumpFileDataType DataTypeCode { get; }

		public Int32 ByteSize => ((DataTypeCode & DumpFileDataType.Wide) == 0) ? 4 : 8;
	}
}
