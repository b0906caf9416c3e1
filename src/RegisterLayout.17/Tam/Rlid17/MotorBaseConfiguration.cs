#pragma warning disable 0618, 1591, 0169
namespace Melbenex.Tam.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;
    
    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    [Description("Connected motor type")]
    public enum MotorBaseConfiguration
    {
        [Description("The unspecified configuration.")]
        NoMotor = 0,
        [Description("DC motor connected between lines A and B (h-bridge).")]
        DCMotor = 1,
        [Description("Synchronous 3-phase motor connected at lines A, B, and C.")]
        SynchronousACMotor = 2,
        [Description("Synchronous 2-phase motor connected at lines AB and CB.")]
        SynchronousTwoPhaseACMotor = 3,
        [Description("Asynchronous 3-phase motor connected at lines A, B, and C.")]
        AsynchronousACMotor = 4,
        [Description("Asynchronous 2-phase motor connected at lines AB and CB.")]
        AsynchronousTwoPhaseACMotor = 5,
    }
}
#pragma warning restore 0618, 1591, 0169
