/*
 * Internal sealed subclass of NumericEdit that adds nothing but an empty constructor kept out of
 * inlining.
 */
using System.Runtime.CompilerServices;

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
    internal sealed class NumericEditLicenseWrapper : NumericEdit
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumericEditLicenseWrapper()
        {
        }
    }
}
