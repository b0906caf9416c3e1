using System;
namespace Melbenex.Tama {
	/// <summary>
	/// Represents a program a Tama machine can load and execute.
	/// </summary>
	/// <content>
	/// Contains the tools to cooperate with the Tama compiler.
	/// </content>
	public static class TamaProgram {
		/// <summary>
		/// Gets the file extension for programs loadable by a Tama machine as binary data.
		/// </summary>
		public const string BinaryFileExtension = "tama";
		/// <summary>
		/// Gets the file extension for intermediate assembler files.
		/// </summary>
		public const string IntermediateFileExtension = "asm";
		/// <summary>
		/// Gets the name expected by the compiler for project resources.
		/// </summary>
		/// <param name="tamaProgramType">the type to get the binary file name for. Should not be <see langword="null"/>.</param>
		/// <returns>The name. Does not return <see langword="null"/>.</returns>
		public static string GetBinaryFileName(Type tamaProgramType) {
			// Checked up front so a null type fails with the parameter name rather than a null
			// reference on the Assembly access below.
			if (tamaProgramType == null) {
				throw new ArgumentNullException("tamaProgramType");
			}

			// Full name has the form "Name, Version=..., Culture=..., PublicKeyToken=...", so the
			// text before the first comma is the short name; e.g. an assembly "Foo" and type
			// "Bar.Baz" give "Foo.Bar.Baz.tama".
			var assemblyName = tamaProgramType.Assembly.FullName;
			var shortAssemblyName = assemblyName.Substring(0, assemblyName.IndexOf(','));
			return shortAssemblyName + "." + tamaProgramType.FullName + "." + BinaryFileExtension;
		}
	}
}
