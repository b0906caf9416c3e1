using System.Reflection;
using Melbenex.Configuration;

[assembly: AssemblyTitle("TAM System Explorer")]
[assembly: AssemblyProduct("TAM System Explorer")]
[assembly: AssemblyVersion("12.0.0.0")]

// The explorer's preferences and the telemetry switch are listed in the preferences dialog.
[assembly: Preferences(typeof(Melbenex.Tam.UI.Explorer.Properties.Settings))]
[assembly: Preferences(typeof(Melbenex.Telemetry.TelemetrySettings))]
