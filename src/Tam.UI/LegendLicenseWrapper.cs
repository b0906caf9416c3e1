/*
 * Internal, unsealed subclass of Legend whose only addition is an empty constructor that is never
 * inlined.
 */
using System.Runtime.CompilerServices;

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
    internal class LegendLicenseWrapper : Legend
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LegendLicenseWrapper()
        {
        }
    }
}
