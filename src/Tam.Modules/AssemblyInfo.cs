using System.Reflection;

[assembly: AssemblyTitle("Tam.Modules")]

// ModuleManager registers the TamModule types only of assemblies that carry this attribute once.
[assembly: Melbenex.Tam.Modules.TamModuleCatalog]

// The tests run a Bode measurement through the internal response definitions.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tam.Tests")]
