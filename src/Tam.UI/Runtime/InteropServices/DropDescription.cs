/*
 * Sequential Unicode interop struct: an int, then two inline 260-character buffers, giving 4 + 520
 * + 520 = 1044 bytes.
 */
using System.Runtime.InteropServices;

namespace Melbenex.Runtime.InteropServices
{
    [StructLayout(LayoutKind.Sequential, Size = 1044, CharSet = CharSet.Unicode)]
    struct DropDescription
    {
        public int type;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szMessage;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szInsert;
    }
}
