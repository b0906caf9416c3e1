using Melbenex.CommandLine;

namespace Melbenex.Tama.Compiler {
	/// <summary>
	/// The switches both ways of calling the compiler share.
	/// </summary>
	abstract class BaseCommandArguments {
		/// <summary>
		/// Whether the compiler reports each file it produces.
		/// </summary>
		[SwitchArgument(ArgumentType.AtMostOnce, ShortName = "v", HelpText = "Report each file produced.")]
		public bool Verbose { get; set; }

		/// <summary>
		/// Whether superfluous skip operations are removed.
		/// </summary>
		[SwitchArgument(ArgumentType.AtMostOnce, ShortName = "o", HelpText = "Remove superfluous skip operations (C# sources are then compiled without symbols).")]
		public bool Optimize { get; set; }
	}

	/// <summary>
	/// The arguments when an assembly is compiled: the Tama files are written beside it.
	/// </summary>
	sealed class CommandArguments : BaseCommandArguments {
		/// <summary>
		/// The assembly holding the Tama programs.
		/// </summary>
		[DefaultArgument(ArgumentType.Required, HelpText = "The assembly holding the Tama programs (its symbol file beside it gives source positions).")]
		public string Assembly { get; set; }
	}

	/// <summary>
	/// The arguments when C# sources are compiled: the Tama files are written beside the first source.
	/// </summary>
	sealed class CSharpCommandArguments : BaseCommandArguments {
		/// <summary>
		/// The C# source files; the assembly is named after the first.
		/// </summary>
		[DefaultArgument(ArgumentType.Required | ArgumentType.Multiple, HelpText = "The C# source files of the Tama program.")]
		public string[] SourceFiles { get; set; }

		/// <summary>
		/// The assemblies the sources refer to, such as Tama.dll and the register layout.
		/// </summary>
		[SwitchArgument(ArgumentType.Multiple, ShortName = "r", HelpText = "An assembly the sources refer to, such as Tama.dll and RegisterLayout.N.dll.")]
		public string[] Reference { get; set; }
	}
}
