using System;
using System.Configuration;
using System.Drawing.Design;
using Melbenex.Configuration.WorkspaceConfiguration;
using Melbenex.Diagnostics;
namespace Melbenex.Configuration {
	/// <summary>
	/// WorkspaceUpdate mode when leveraging custom assets for synthesis.
	/// </summary>
	public enum WorkspaceUpdate {
		/// <summary>
		/// Do a full leveraging.
		/// </summary>
		Full,
		/// <summary>
		/// Cancel the synthesis without leveragig.
		/// </summary>
		[Obsolete("Leveraging a workspace can no longer be cancelled.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		Cancel,
		/// <summary>
		/// Continue synthesis without leveraging custom assets.
		/// </summary>
		Ignore,
	}

	/// <summary>
	/// Defines additional services that can be registered by UserSettings.
	/// </summary>
	[Flags]
	enum UserSettingsServices {
		/// <summary>
		/// Don't register for additional services.
		/// </summary>
		None = 0,
		/// <summary>
		/// Automatically save settings.
		/// </summary>
		AutoSave = 1 << 0,
		/// <summary>
		/// Upgrade settings once.
		/// </summary>
		/// <remarks>
		/// If the assembly is entirely reinstalled, settings
		/// won't be automatically upgraded again.
		/// </remarks>
		UpgradeOnce = 1 << 1,
		/// <summary>
		/// Register for all available additional services
		/// </summary>
		All = AutoSave | UpgradeOnce,
	}
}
