using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Registers {

    ///<summary>
    /// Characterization of the selected filter
    ///</summary>
    [Description("Characterization of the selected filter")]
    [GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
    public enum FilterType {

        ///<summary>
        /// No filtering
        ///</summary>
        [Description("No filtering")]
        Bypassed = 0,

        ///<summary>
        /// 1st order low pass filter
        ///</summary>
        [Description("1st order low pass filter")]
        Lowpass1 = 1,

        ///<summary>
        /// 1st order high pass filter
        ///</summary>
        [Description("1st order high pass filter")]
        Highpass1 = 2,

        ///<summary>
        /// 1st order lead lag filter
        ///</summary>
        [Description("1st order lead lag filter")]
        LeadLag1 = 3,

        ///<summary>
        /// 2nd order low pass filter
        ///</summary>
        [Description("2nd order low pass filter")]
        Lowpass2 = 4,

        ///<summary>
        /// 2nd order high pass filter
        ///</summary>
        [Description("2nd order high pass filter")]
        Highpass2 = 5,

        ///<summary>
        /// 2nd order band pass filter
        ///</summary>
        [Description("2nd order band pass filter")]
        Bandpass2 = 6,

        ///<summary>
        /// 2nd order notch filter
        ///</summary>
        [Description("2nd order notch filter")]
        Notch2 = 7,
    }
}
