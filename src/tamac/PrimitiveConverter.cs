/*
 * Reinterprets floating-point values as their raw IEEE 754 bits so they can be stored in unsigned
 * words. For a float, the struct overlays a uint and a float at offset 0, so writing the float and
 * reading the uint gives its bits, e.g. 1.0f gives 0x3F800000. Doubles go through BitConverter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Melbenex.Tama.Compiler {
    [StructLayout(LayoutKind.Explicit)]
    struct PrimitiveConverter {
        [FieldOffset(0)]
        uint uintValue;

        [FieldOffset(0)]
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields", Justification = "False positive because of explicit struct layout.")]
        float floatValue;

        internal static UInt32 Convert(Single floatValue) {
            PrimitiveConverter converter = new PrimitiveConverter();
            converter.floatValue = floatValue;
            return converter.uintValue;
        }

        internal static UInt64 Convert(Double doubleValue) {
            return (UInt64)BitConverter.DoubleToInt64Bits(doubleValue);
        }
    }
}
