/*
 * CCI metadata host that loads one assembly, attaches PDB symbols when a .pdb file sits beside it,
 * and drives the MSIL-to-Tama conversion over it. Main creates it with an assembly path, sets
 * Optimize and the verbose reporter, and then calls Compile, which dispatches an
 * MsilToTamaConverter over the loaded unit with this host as its ITamaHost. Through that interface
 * the converter reads settings and the Tama assembly identity, and it reports each produced
 * assembly and source pair, which the host records. Errors are raised synchronously on the Errors
 * event, and Dispose closes the symbol provider and the PDB stream.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.Cci;
using Melbenex.CommandLine;
using Melbenex.Tama.Compiler.Errors;
using ErrorEventArgs = Microsoft.Cci.ErrorEventArgs;

namespace Melbenex.Tama.Compiler {
  using Microsoft.Cci.MetadataReader;

  sealed class TamaCompiler : PeReader.DefaultHost, ITamaHost {

    #region Private Fields
    readonly AggregatingSourceLocationProvider sourceLocationProvider;
    readonly string location;
    readonly IUnit unit;
    readonly Stream pdbStream;
    readonly List<string> producedAssemblies = new List<string>();
    readonly List<string> producedSources = new List<string>();
    #endregion

    #region Construction
    /// <summary>
    /// Loads the unit at location and the core assembly up front. If no PDB exists, the unit is
    /// mapped to a null provider inside the aggregating provider.
    /// </summary>
    internal TamaCompiler(string location) {
      this.location = location;
      this.unit = LoadUnitFrom(location);
      LoadUnit(this.CoreAssemblySymbolicIdentity);
      PdbReader pdbReader = null;
      var symbolLocation = Path.ChangeExtension(unit.Location, "pdb");
      if (File.Exists(symbolLocation)) {
        this.pdbStream = File.OpenRead(symbolLocation);
        pdbReader = new PdbReader(pdbStream, this);
      }
      var pdbLocationProviders = new Dictionary<IUnit, ISourceLocationProvider> {
        { unit, pdbReader }
      };
      this.sourceLocationProvider = new AggregatingSourceLocationProvider(pdbLocationProviders);
    }

    public void Dispose() {
      if (sourceLocationProvider != null) {
        sourceLocationProvider.Dispose();
      }
      if (this.pdbStream != null) {
        this.pdbStream.Close();
      }
      base.Dispose();
    }
    #endregion

    #region Methods

    public ErrorReporter VerboseMessageReporter { get; set; }
    
    /// <summary>
    /// Walks the loaded assemblies and returns the identity of the first one whose own name
    /// matches. Failing that, it returns the resolved identity of the first matching assembly
    /// reference found along the way, and it returns the shared dummy identity when nothing
    /// matches.
    /// </summary>
    AssemblyIdentity GetAssemblyIdentityFromUnits(string assemblyName) {
      AssemblyIdentity desiredAssemblyIdentity = Dummy_AssemblyIdentity;
      foreach (IUnit unit in LoadedUnits) {
        IAssembly localAssembly = unit as IAssembly;
        if (localAssembly == null) continue;
        var matchingReference = Dummy.AssemblyReference;
        var assemblyNameNode = NameTable.GetNameFor(assemblyName);
        int compareKey = assemblyNameNode.UniqueKey;
        if (unit.Name.UniqueKey == compareKey) {
          desiredAssemblyIdentity = UnitHelper.GetAssemblyIdentity(localAssembly);
          break;
        } else {
          matchingReference = localAssembly.AssemblyReferences.FirstOrDefault(assemblyReference => assemblyReference.Name.UniqueKey == compareKey);
          if (matchingReference != null) {
            desiredAssemblyIdentity = matchingReference.ResolvedAssembly.AssemblyIdentity;
            break;
          }
        }
      }
      return desiredAssemblyIdentity;
    }

    public void Compile() {
      // A null or dummy unit means loading failed, so an illegal-assembly error naming the
      // location is reported instead of converting.
      if (unit == null || unit == Dummy.Unit || unit == Dummy.Module || unit == Dummy.Assembly || unit.Name == Dummy.Name) {
        ReportError(new TamaCompilerErrorMessage(sourceLocationProvider, this, Enumerable.Empty<ILocation>(),
          ErrorCode.MSBuildTaskIllegalAssembly, this.location
        ));
        return;
      }
      unit.Dispatch(new MsilToTamaConverter(this));
    }

    public string[] GetProducedAssemblies() {
      return producedAssemblies.ToArray();
    }

    public string[] GetProducedAssemblerSources() {
      return producedSources.ToArray();
    }

    #endregion

    #region Implementation of TamaHost

    public uint Vmid { get { return Vmid5.TamaAttribute.VirtualMachineId; } }
    /// <summary>
    /// An id of 12, for example, gives the name Vmid12.
    /// </summary>
    public string VmidNamespace { get { return "Vmid" + Vmid.ToString(CultureInfo.InvariantCulture); } }

    public AssemblyIdentity TamaAssemblySymbolicIdentity {
      get {
        // Resolved lazily; a failed lookup leaves the dummy in place, so the search runs again on
        // the next read.
        if (this.tamaAssemblySymbolicIdentity == Dummy_AssemblyIdentity) {
          this.tamaAssemblySymbolicIdentity = this.GetAssemblyIdentityFromUnits("Tama");
        }
        return tamaAssemblySymbolicIdentity;
      }
    }

    public ISourceLocationProvider SourceLocationProvider {
      get { return this.sourceLocationProvider; }
    }

    public bool Optimize { get; set; }

    public bool IgnoreEsi { get; set; }

    /// <summary>
    /// Adds one entry to each of the two lists per produced pair, keeping them parallel, and echoes
    /// both paths only when verbose reporting is on.
    /// </summary>
    void ITamaHost.ReportCompilation(string assembly, string source) {
      producedAssemblies.Add(assembly);
      producedSources.Add(source);
      ReportMessage("produced " + source);
      ReportMessage("produced " + assembly);
    }

    public void ReportMessage(string message) {
      if (VerboseMessageReporter != null) {
        VerboseMessageReporter(message);
      }
    }

    #endregion

    #region Overrides of DefaultHost

    /// <summary>
    /// Raises the Errors handlers on the calling thread, so they have run before the reporting call
    /// returns.
    /// </summary>
    public override void ReportErrors(ErrorEventArgs errorEventArguments) {
      this.SynchronousReportErrors(errorEventArguments);
    }

    protected override IPlatformType GetPlatformType() {
      return new TamaPlatformType(this);
    }

    AssemblyIdentity tamaAssemblySymbolicIdentity = TamaCompiler.Dummy_AssemblyIdentity;
    /// <summary>
    /// Redirects any identity whose name matches the cached Tama identity to that identity. Until
    /// TamaAssemblySymbolicIdentity has resolved it, the cached value is the dummy, so only names
    /// equal to Dummy.Name match.
    /// </summary>
    public override AssemblyIdentity UnifyAssembly(AssemblyIdentity assemblyIdentity) {
      if (assemblyIdentity.Name == this.tamaAssemblySymbolicIdentity.Name) {
        return this.tamaAssemblySymbolicIdentity;
      }
      return base.UnifyAssembly(assemblyIdentity);
    }

    static AssemblyIdentity dummy_assemblyIdentity;
    /// <summary>
    /// Created once on demand; CompareExchange keeps the first stored instance when callers race,
    /// so every caller gets the same object.
    /// </summary>
    static AssemblyIdentity Dummy_AssemblyIdentity {
      get {
        if (TamaCompiler.dummy_assemblyIdentity == null)
          Interlocked.CompareExchange(ref TamaCompiler.dummy_assemblyIdentity, new AssemblyIdentity(Dummy.Name, "", new Version(0, 0), Enumerable.Empty<byte>(), ""), null);
        return TamaCompiler.dummy_assemblyIdentity;
      }
    }
    #endregion

  }
}
