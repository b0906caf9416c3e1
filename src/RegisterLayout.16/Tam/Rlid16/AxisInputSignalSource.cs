using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Rlid16
{
    /// <summary>
    /// Specifies the input signal source for a specific axis. 
    /// </summary>
    [Description("Selector for axis input signal source.")]
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    public enum AxisInputSignalSource
    {
        [Description("No input signal connected.")]
        None = 0,

        [Description("The assigned PathPlanner/Integrator output is connected to the input.")]
        PathPlanner = 1,

        [Description("The assigned Encoder output is connected to the input.")]
        Encoder = 2,

        [Description("The other Controllers output is connected to the input.")]
        Controller = 3,

        [Description("the AnalogInput 1 is connected to the input.")]
        AnalogInput1 = 4,

        [Description("the AnalogInput 2 is connected to the input.")]
        AnalogInput2 = 5,

        [Description("the AnalogInput 3 is connected to the input.")]
        AnalogInput3 = 6,

        [Description("the AnalogInput 4 is connected to the input.")]
        AnalogInput4 = 7,
    }
}
