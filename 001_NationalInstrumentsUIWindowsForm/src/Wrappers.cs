/*
 * Six National Instruments Windows Forms controls are subclassed here without new behavior. Each
 * subclass declares only an empty parameterless constructor that runs its base constructor and is
 * kept out of JIT inlining, so that call stays its own frame belonging to the wrapper type.
 */
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
    /// <summary>
    /// Unlike the sealed wrappers below, this one can still be subclassed.
    /// </summary>
    internal class LegendLicenseWrapper : Legend  
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LegendLicenseWrapper()
        {
        }
    }

    internal sealed class ScatterGraphLicenseWrapper : ScatterGraph 
    {   
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ScatterGraphLicenseWrapper()
        {
        }
    }
    
    internal sealed class LedLicenseWrapper : Led 
    {   
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LedLicenseWrapper()
        {
        }
    }
    
    internal sealed class SlideLicenseWrapper : Slide 
    {   
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SlideLicenseWrapper()
        {
        }
    }
    
    internal sealed class NumericEditLicenseWrapper : NumericEdit 
    {   
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NumericEditLicenseWrapper()
        {
        }
    }
    
    /// <summary>
    /// Public and unsealed, unlike the internal wrappers, so other assemblies can reference it and
    /// derive from it.
    /// </summary>
    public class WaveformGraphLicenseWrapper : WaveformGraph
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WaveformGraphLicenseWrapper()
        {
        }
    }
}
