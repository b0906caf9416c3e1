/*
 * Extends the CCI metadata host with Tama compile settings, such as the Vmid, its namespace,
 * Optimize and IgnoreEsi, and with callbacks that report compilations and messages.
 */
namespace Melbenex.Tama.Compiler {
    using Microsoft.Cci;

    interface ITamaHost : IMetadataHost {
        uint Vmid { get; }

        string VmidNamespace { get; }

        AssemblyIdentity TamaAssemblySymbolicIdentity { get; }

        ISourceLocationProvider SourceLocationProvider { get; }

        bool Optimize { get; }

        bool IgnoreEsi { get; }

        void ReportCompilation(string assembly, string source);

        void ReportMessage(string message);
    }
}
