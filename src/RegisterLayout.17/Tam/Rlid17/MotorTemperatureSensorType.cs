namespace Melbenex.Tam.Rlid17
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;


    [GeneratedCode("RegistersToCsharp.xsl", "24974")]
    [Description("Type of the motor temperature sensor")]
    public enum MotorTemperatureSensorType
    {
        [Description("None")]
        None = 0,
        [Description("KTY84")]
        KTY84 = 1,
        [Description("PT1000")]
        PT1000 = 2,
        [Description("PT100")]
        PT100 = 3,
    }
}
