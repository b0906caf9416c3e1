using System.Reflection;

[assembly: AssemblyTitle("Tam.Modules")]

// ModuleManager registers the TamModule types only of assemblies that carry this attribute once.
[assembly: Melbenex.Tam.Modules.TamModuleCatalog]
