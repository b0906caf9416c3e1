using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Melbenex.Configuration;
using Melbenex.Tam.UI.Properties;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// File names and filters of the files configurations are saved to, and the dialog to choose one.
	/// </summary>
	internal static class SaveDialog {
		/// <summary>
		/// Extension of files whose type names none.
		/// </summary>
		const string DefaultExtension = "xml";

		/// <summary>
		/// Gets the <see cref="SerializedFileExtensionAttribute"/> of a type, its base types or its
		/// interfaces; or <see langword="null"/>.
		/// </summary>
		static SerializedFileExtensionAttribute GetExtensionAttribute(Type type) {
			for (var current = type; current != null; current = current.BaseType) {
				var attribute = current.GetCustomAttribute<SerializedFileExtensionAttribute>(false);
				if (attribute != null) {
					return attribute;
				}
			}
			return type.GetInterfaces()
				.Select(face => face.GetCustomAttribute<SerializedFileExtensionAttribute>(false))
				.FirstOrDefault(attribute => attribute != null);
		}

		/// <summary>
		/// Gets the human readable name of the files of a type: its description, else its name.
		/// </summary>
		static string GetDescription(Type type) {
			var description = TypeDescriptor.GetAttributes(type)[typeof(DescriptionAttribute)] as DescriptionAttribute;
			return string.IsNullOrEmpty(description?.Description) ? type.Name : description.Description;
		}

		/// <summary>
		/// Gets the default extension and the file dialog filter of the files of a type.
		/// </summary>
		/// <param name="type">The type whose instances are stored in the files.</param>
		/// <returns>The extension (without dot) as key; the filter as value.</returns>
		/// <example>
		/// A type with <c>[SerializedFileExtension("TAMcfg", "xml"), Description("TAM configuration")]</c> gives
		/// "TAMcfg" and "TAM configuration (*.TAMcfg;*.xml)|*.TAMcfg;*.xml|All files (*.*)|*.*".
		/// </example>
		public static KeyValuePair<string, string> ReflectExtensionAndFilter(Type type) {
			if (type == null) {
				throw new ArgumentNullException(nameof(type));
			}
			var extensions = GetExtensionAttribute(type)?.GetExtensions() ?? new[] { DefaultExtension };
			var patterns = string.Join(";", extensions.Select(extension => "*." + extension));
			return new KeyValuePair<string, string>(
				extensions[0],
				GetDescription(type) + " (" + patterns + ")|" + patterns + "|All files (*.*)|*.*");
		}

		/// <summary>
		/// Proposes a file name, without extension, for a file of a type.
		/// </summary>
		/// <param name="proposedFileName">A name to start from; or <see langword="null"/>.</param>
		/// <param name="type">The type whose instance is stored in the file.</param>
		public static string ProposeFileName(string proposedFileName, Type type) {
			var name = string.IsNullOrEmpty(proposedFileName)
				? GetDescription(type)
				: Path.GetFileNameWithoutExtension(proposedFileName);
			var invalid = Path.GetInvalidFileNameChars();
			return new string(name.Where(c => Array.IndexOf(invalid, c) < 0).ToArray()).Trim();
		}

		/// <summary>
		/// Lets the user choose the file to save an artifact of a type to, starting in the folder
		/// last used for it.
		/// </summary>
		/// <param name="type">The type whose instance is stored in the file.</param>
		/// <param name="proposedFileName">A name to propose; or <see langword="null"/>.</param>
		/// <returns>The chosen path; or <see langword="null"/> if the user canceled.</returns>
		public static string ShowSaveDialog(Type type, string proposedFileName) {
			using (var dialog = new SaveFileDialog()) {
				var formatAndFilter = ReflectExtensionAndFilter(type);
				dialog.FileName = ProposeFileName(proposedFileName, type) + "." + formatAndFilter.Key;
				dialog.DefaultExt = formatAndFilter.Key;
				dialog.Filter = formatAndFilter.Value;
				dialog.RestoreDirectory = true;
				dialog.OverwritePrompt = true;
				dialog.CustomPlaces.Add(new FileDialogCustomPlace(Settings.Instance.GetDefaultPath(type)));
				dialog.InitialDirectory = Settings.Instance.GetLastPath(type);
				if (dialog.ShowDialog() != DialogResult.OK) {
					return null;
				}
				Settings.Instance.SetLastPath(type, Path.GetDirectoryName(dialog.FileName));
				return dialog.FileName;
			}
		}
	}
}
