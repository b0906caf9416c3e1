/*
 * Internal, unsealed subclass of Slide whose only member is an empty constructor that is never
 * inlined.
 */
using System.Runtime.CompilerServices;

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
    internal class SlideLicenseWrapper : Slide
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SlideLicenseWrapper()
        {
        }
    }
}
