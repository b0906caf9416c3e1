using System;
using System.ComponentModel;

namespace Melbenex.Firmware {
	/// <summary>
	/// Represents a query to be registered in <see cref="FirmwareCatalog"/>.
	/// </summary>
	public sealed class FirmwareFileQuery {
		readonly string _area;
		readonly string _extension;
		readonly string _pattern;
		readonly Type _settingArtifactType;
		readonly FirmwareFileQuery _next;

		/// <summary>
		/// Initializes an instance of the type.
		/// </summary>
		/// <param name="area">The flash area name for which the firmware applies.</param>
		/// <param name="extension">The file extension.</param>
		/// <param name="pattern">The file seach pattern.</param>
		/// <param name="settingArtifactType">The respective setting artifact type.</param>
		/// <param name="next">The next query or <c>null</c> if none.</param>
		public FirmwareFileQuery(
			string area,
			string extension,
			string pattern,
			Type settingArtifactType,
			FirmwareFileQuery next
		) {
			// Null arguments fall back to defaults, so every property except Next is never null.
			_area = area ?? "Unknown";
			_extension = extension ?? FirmwareDownloader.DefaultFileExtension;
			_pattern = pattern ?? "*";
			_settingArtifactType = settingArtifactType ?? DefaultSettingsArtifactType;
			_next = next;
		}

		/// <summary>
		/// The flash area name for which the firmware applies.
		/// </summary>
		public string Area => _area;

		/// <summary>
		/// The firmware file extension.
		/// </summary>
		public string Extension => _extension;

		/// <summary>
		/// The firmware file seach pattern.
		/// </summary>
		public string Pattern => _pattern;

		/// <summary>
		/// Gets the default setting aritifact type for firmware files.
		/// </summary>
		public static readonly Type DefaultSettingsArtifactType = typeof(IFlashArea);

		/// <summary>
		/// Gets the setting artifacts type for which the firmware applies.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Type SettingArtifactType => _settingArtifactType;

		/// <summary>
		/// The next query on refinement.
		/// </summary>
		public FirmwareFileQuery Next => _next;

		/// <summary>
		/// Gets the closure of all areas of this query and those of its descendents in a unix like notation.
		/// </summary>
		public string AreaClosure {
			get {
				var result = _area;
				if (_next != null) {
					// Recurses along the chain, so areas "A", "B", "C" give "A/B/C"; a cyclic
					// chain would never end.
					result += "/" + _next.AreaClosure;
				}
				return result;
			}
		}
	}
}
