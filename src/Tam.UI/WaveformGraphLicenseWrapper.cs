/*
 * Public, unsealed subclass of WaveformGraph that adds just an empty constructor, which NoInlining
 * keeps as its own call frame.
 */
using System.Runtime.CompilerServices;

namespace NationalInstruments.UI.WindowsForms.Wrapper
{
	public class WaveformGraphLicenseWrapper : WaveformGraph
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaveformGraphLicenseWrapper() 
        {
        }
	}
}
