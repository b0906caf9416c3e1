/*
 * Internal sealed subclass of ScatterGraph whose sole member is an empty constructor that is never
 * inlined.
 */
using System.Runtime.CompilerServices;

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
    internal sealed class ScatterGraphLicenseWrapper : ScatterGraph
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScatterGraphLicenseWrapper()
        {
        }
    }
}
