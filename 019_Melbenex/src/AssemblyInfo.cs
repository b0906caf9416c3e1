using System.Reflection;

[assembly: AssemblyTitle("Tam")]
[assembly: AssemblyVersion("12.0.0.0")]

[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

// Tam.UI (021) is built on Tam internals (Performer, MagnitudeAttribute, ResourceFinderDummy).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tam.UI")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("tamac")]
