using System.Reflection;

[assembly: AssemblyTitle("Tam.UI")]

// Tam.Modules (014) builds on the chart wrappers, the settings and the timers of this assembly, which are internal.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tam.Modules")]

// The settings whose preferences the preferences dialog shows.
[assembly: Melbenex.Configuration.Preferences(typeof(Melbenex.Tam.UI.Properties.Settings))]

// The tests drive the scope through its internal graph.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tam.Tests")]
