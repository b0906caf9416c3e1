/*
 * Members take implicit values 0 through 9 in declaration order, so reordering them changes those
 * numbers.
 */
namespace Melbenex.Configuration
{
    /// <summary>
    /// Order matters.
    /// </summary>
    enum WorkspaceArtifactType
    {
        MiscellaneousConfiguration,
        TamConfiguration,
        ScopeConfiguration,
        Tama,
        Firmware,
        CpuFimware,
        FpgaFimware,
        WorkspaceConfiguration,
        Measurement,
        Log
    }
}
