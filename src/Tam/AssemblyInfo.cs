using System.Reflection;

[assembly: AssemblyTitle("Tam")]
[assembly: AssemblyVersion("12.0.0.0")]

[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

// Tam.UI (021) is built on Tam internals (Performer, MagnitudeAttribute, ResourceFinderDummy).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tam.UI")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("tamac")]

// The settings whose preferences the preferences dialog (Tam.UI's PreferencesDialog) shows.
[assembly: Melbenex.Configuration.Preferences(typeof(Melbenex.Configuration.Preferences.PreferenceSettings))]
[assembly: Melbenex.Configuration.Preferences(typeof(Melbenex.Properties.Settings))]
[assembly: Melbenex.Configuration.Preferences(typeof(Melbenex.Configuration.WorkspaceConfiguration.WorkspaceConfigurationSettings))]
[assembly: Melbenex.Configuration.Preferences(typeof(Melbenex.Configuration.WorkspaceConfiguration.UpgradableWorkspaceSettings))]
[assembly: Melbenex.Configuration.Preferences(typeof(Melbenex.Configuration.WorkspaceConfiguration.WorkspaceSettings))]
[assembly: Melbenex.Configuration.Preferences(typeof(Melbenex.Tam.Configuration.Workspace.WorkspaceSettings))]
[assembly: Melbenex.Configuration.Preferences(typeof(Melbenex.Firmware.Properties.Settings))]
