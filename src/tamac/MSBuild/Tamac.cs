/*
 * MSBuild task that compiles the input Assembly and returns the produced binary assemblies and
 * assembler sources as task items. It succeeds only when nothing was logged as an error.
 */
using System;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Melbenex.Tama.Compiler.Errors;
using Melbenex.CommandLine;

namespace Melbenex.Tama.Compiler.MSBuild {
	public sealed class Tamac: TamaCompilerOutput {

		#region Properties

		public bool Optimize { get; set; }
		public bool IgnoreEsi { get; set; }

		private void LogVerbose(string message) {
			Log.LogMessage(MessageImportance.Normal, message);
		}

		#endregion

		#region Overrides of Task

		public override bool Execute() {

			using (var compiler = new TamaCompiler(Assembly)) {
				// The handler is subscribed before Compile, so every error raised during
				// compilation reaches the build log. The logged code is the reporter identifier
				// followed by the four-digit number, with the span taken from the error's source.
				compiler.Errors += (sender, args) => {
					foreach (var error in args.Errors) {
						ErrorSource source = new ErrorSource(error);
						if (error.IsWarning) {
							Log.LogWarning(null, error.ErrorReporterIdentifier + ErrorMessage.FormatCode((uint)error.Code), null, source.FileName, source.StartLine, source.StartColumn, source.EndLine, source.EndColumn, error.Message);
						} else {
							Log.LogError(null, error.ErrorReporterIdentifier + ErrorMessage.FormatCode((uint)error.Code), null, source.FileName, source.StartLine, source.StartColumn, source.EndLine, source.EndColumn, error.Message);
						}
					}
				};
				compiler.Optimize = Optimize;
				compiler.IgnoreEsi = IgnoreEsi;
				// Verbose compiler messages are logged at normal importance.
				compiler.VerboseMessageReporter = new ErrorReporter(LogVerbose);
				compiler.Compile();

				Assemblies = Array.ConvertAll(compiler.GetProducedAssemblies(), assembly => new TaskItem(assembly));
				AssemblerSources = Array.ConvertAll(compiler.GetProducedAssemblerSources(), source => new TaskItem(source));
			}
			return !Log.HasLoggedErrors;
		}
		#endregion
	}
}
