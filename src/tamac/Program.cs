/*
 * Command-line entry point that turns either C# source files or an existing assembly into Tama
 * output. When any argument ends in .cs, the arguments are parsed as C# options and the sources
 * are compiled with the CodeDom C# provider into a DLL inside a shared temporary directory;
 * otherwise the assembly named in the common options is used as it is. A TamaCompiler host then
 * converts that assembly, and its error handler prints each diagnostic and flags the ones that are
 * not warnings. In source mode, a run with no errors copies the generated .asm and .tama files
 * from the temporary directory to the folder of the first source file.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Microsoft.Cci;
using Microsoft.Cci.MetadataReader;
using Melbenex.CommandLine;
using Melbenex.Tama.Compiler.Errors;
using ErrorEventArgs = Microsoft.Cci.ErrorEventArgs;

namespace Melbenex.Tama.Compiler {
  internal static class Program {
    #region Methods

    /// <summary>
    /// Copies each file in the temporary directory that matches pattern into outputDir, overwriting
    /// existing copies. It prints each file name and registers the file with the collection using
    /// the collection's current keep setting.
    /// </summary>
    static void MoveToTargetDir(TempFileCollection temp, string pattern, string outputDir) {
      foreach (var file in Directory.GetFiles(temp.TempDir, pattern)) {
        Console.WriteLine(Path.GetFileName(file));
        File.Copy(file, Path.Combine(outputDir, Path.GetFileName(file)), true);
        temp.AddFile(file, temp.KeepFiles);
      }
    }

    /// <summary>
    /// Returns the path of the compiled DLL in the temporary directory, or null when the compiler
    /// reported any entry or an IOException occurred; Main treats null as failure. The DLL takes
    /// its name from the first source file, so Blink.cs becomes Blink.dll in the temporary
    /// directory.
    /// </summary>
    static string CompileSource(CSharpCommandArguments args, TempFileCollection temp) {
      var sources = args.SourceFiles;
      if (!Directory.Exists(temp.TempDir)) {
        Directory.CreateDirectory(temp.TempDir);
      }
      CodeDomProvider cscProvider = null;
      var bareName = Path.GetFileNameWithoutExtension(sources[0]);
      var outputAssembly = Path.Combine(temp.TempDir, bareName + ".dll");
      temp.AddFile(outputAssembly, temp.KeepFiles);
      cscProvider = CodeDomProvider.CreateProvider("CSharp");

      if (cscProvider != null) {
        var cparams = new CompilerParameters {
          GenerateExecutable = false,
          OutputAssembly = outputAssembly,
          GenerateInMemory = false,
          CompilerOptions = "/debug:pdbonly",
          IncludeDebugInformation = !args.Optimize,
          TreatWarningsAsErrors = false
        };
        // Each reference that exists on disk is copied into the temporary directory and referenced
        // from there, so the compiled DLL and its references share one folder; references that
        // don't exist are skipped without a message.
        if (args.Reference != null) {
          foreach (var reference in from arg in args.Reference where File.Exists(arg) select arg) {
            var temporaryReferencedAssembly = Path.Combine(temp.TempDir, Path.GetFileName(reference));
            temp.AddFile(temporaryReferencedAssembly, temp.KeepFiles);
            File.Copy(reference, temporaryReferencedAssembly, true);
            cparams.ReferencedAssemblies.Add(temporaryReferencedAssembly);
          }
        }
        // Registers the PDB the compiler may write, so the temporary collection tracks it in the
        // same way as the DLL.
        temp.AddFile(Path.Combine(temp.TempDir, bareName + ".pdb"), temp.KeepFiles);

        try {
          var compilerResults = cscProvider.CompileAssemblyFromFile(cparams, sources);
          if (compilerResults.Errors.Count > 0) {
            foreach (var e in compilerResults.Errors) {
              Console.Error.WriteLine(e);
            }
            outputAssembly = null;
          }
        } catch (IOException ex) {
          Console.Error.WriteLine(ex.Message);
          outputAssembly = null;
        }
      }
      return outputAssembly;
    }

    /// <summary>
    /// Returns 0 on success and 1 when argument parsing, compilation or conversion produced an
    /// error; warnings don't change the exit code.
    /// </summary>
    static int Main(string[] args) {
      Parser.ParseLogo(args);
      var errors = false;
      // Disposing the collection at the end of this block deletes the registered files that are
      // not marked to keep, including the files that MoveToTargetDir copied out.
      using (var temp = new TempFileCollection(Path.Combine(Path.GetTempPath(), "Tamac"))) {
        var commonArgs = new CommandArguments();
        var usedArgs = (BaseCommandArguments)commonArgs;
        string assembly;
        CSharpCommandArguments cshargs;
        if (Array.Exists(args, arg => arg.ToUpperInvariant().EndsWith(".cs", StringComparison.OrdinalIgnoreCase))) {
          cshargs = new CSharpCommandArguments();
          if (!Parser.ParseArguments(args, cshargs)) {
            Console.WriteLine();
            Console.WriteLine("Usage when providing a C# source file:");
            Console.WriteLine(Parser.ArgumentsUsage(typeof(CSharpCommandArguments)));
            assembly = null;
          } else {
            usedArgs = cshargs;
            assembly = CompileSource(cshargs, temp);
          }
        } else {
          cshargs = null;
          if (!Parser.ParseArgumentsWithUsage(args, usedArgs)) {
            assembly = null;
          } else {
            assembly = commonArgs.Assembly;
          }
        }

        if (!string.IsNullOrEmpty(assembly)) {
          using (var host = new TamaCompiler(assembly)) {
            if (usedArgs.Verbose) {
              host.VerboseMessageReporter = Console.Out.WriteLine;
            }
            // Runs for each batch of diagnostics the host reports. Only non-warnings set errors,
            // and that flag is read after Compile returns to choose the exit code and to decide
            // whether outputs are copied.
            host.Errors += (sender, eventArgs) => {
              foreach (var e in eventArgs.Errors) {
                var source = new ErrorSource(e);
                string message;
                if (e.IsWarning) {
                  message = "warning";
                } else {
                  message = "error";
                  errors = true;
                }
                Console.Error.WriteLine("{0}: {1} {2}{3}: {4}", source, message, e.ErrorReporterIdentifier, ErrorMessage.FormatCode((uint)e.Code), e.Message);
              }
            };

            host.Optimize = usedArgs.Optimize;
            host.Compile();
          }
        } else {
          errors = true;
        }
        // Outputs are copied only in source mode and only when no error was reported. An
        // IOException while copying is printed but does not change the exit code.
        if (errors == false && cshargs != null) {
          try {
            var dir = Path.GetDirectoryName(cshargs.SourceFiles[0]);
            MoveToTargetDir(temp, "*.asm", dir);
            MoveToTargetDir(temp, "*.tama", dir);
          } catch (IOException ex) {
            Console.Error.WriteLine("Could not copy files to output directory: {0}", ex.Message);
          }
        }
      }
      return errors ? 1 : 0;
    }
    #endregion
  }
}
