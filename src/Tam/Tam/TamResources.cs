namespace Melbenex.Tam {
	/// <summary>
	/// Messages of the TAM core. Format items are filled in by the callers with
	/// <see cref="string.Format(System.IFormatProvider, string, object[])"/>.
	/// </summary>
	internal static class TamResources {
		/// <summary>{0} layout kind, {1} layout id, {2} assembly name.</summary>
		internal static string NoLayoutAssembly => "The assembly {2} providing {0} layout {1} could not be found.";

		/// <summary>{0} layout kind, {1} layout id, {2} assembly name.</summary>
		internal static string InvalidLayoutAssembly => "The assembly {2} providing {0} layout {1} could not be loaded.";

		/// <summary>{0} layout kind, {1} layout id.</summary>
		internal static string UnknownLayout => "The {0} layout {1} is unknown.";

		/// <summary>{0} layout kind, {1} factory type.</summary>
		internal static string InvalidLayoutAssemblyFactory => "The {0} layout factory {1} could not be created.";

		/// <summary>Without format items.</summary>
		internal static string AllChangingNodesMustBeDefined => "All changing nodes must be defined.";

		/// <summary>{0} current state.</summary>
		internal static string CantBeginTamaDownload => "Cannot begin a Tama download in state {0}.";

		/// <summary>{0} current state.</summary>
		internal static string CantEndTamaDownload => "Cannot end a Tama download in state {0}.";

		/// <summary>Without format items.</summary>
		internal static string CantEndTamaDownloadWithDifferentHandle => "Cannot end a Tama download with another handle than the one that began it.";
	}
}
