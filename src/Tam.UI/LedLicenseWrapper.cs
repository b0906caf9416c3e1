/*
 * Internal sealed subclass of Led that adds only an empty constructor, which the JIT never
 * inlines.
 */
using System.Runtime.CompilerServices;

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
    internal sealed class LedLicenseWrapper : Led
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LedLicenseWrapper()
        {
        }
    }
}
