/*
 * Runs the Tama compiler as a separate process and checks what it leaves behind. RunTamac writes a
 * C# source into a fresh temporary folder, runs tamac.exe under mono with Tama.dll and
 * RegisterLayout.3.dll from the test output folder as references, and returns the exit code and
 * standard error. Most tests then check that exit code, the error text, or the .tama binary and
 * .asm listing written beside the source under the name Program.T.P. One test builds a project
 * file instead, so that xbuild compiles the source and the Tamac MSBuild task compiles the built
 * assembly.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>Runs the Tama compiler as its users do: on a C# source against Tama and a register layout.</summary>
	public class TamacTests {
		/// <summary>
		/// The folder the tests run from; tamac.exe, Tama.dll and RegisterLayout.3.dll are taken
		/// from here.
		/// </summary>
		static readonly string OutputFolder = System.AppDomain.CurrentDomain.BaseDirectory;

		static int RunTamac(string source, out string folder, out string errors) {
			// A random folder name gives each compilation its own folder, so one test's outputs
			// can't be confused with another's; these folders are not deleted.
			folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			var sourcePath = Path.Combine(folder, "Program.cs");
			File.WriteAllText(sourcePath, source);
			// Only the compiler path has no prefix, and each DLL gets "/reference:". Every path is
			// quoted so spaces survive, with the source last, e.g. "…/tamac.exe"
			// "/reference:…/Tama.dll" "/reference:…/RegisterLayout.3.dll" "…/Program.cs".
			var info = new ProcessStartInfo("mono") {
				Arguments = string.Join(" ", new[] { "tamac.exe", "Tama.dll", "RegisterLayout.3.dll" }
					.Select(file => "\"" + (file.EndsWith(".exe") ? "" : "/reference:") + Path.Combine(OutputFolder, file) + "\"")) + " \"" + sourcePath + "\"",
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			using (var process = Process.Start(info)) {
				// Standard output is read and dropped; only standard error reaches the caller,
				// whose tests use it as the assertion message or search it for error codes.
				process.StandardOutput.ReadToEnd();
				errors = process.StandardError.ReadToEnd();
				// The process is awaited after its streams are read, so ExitCode can be read next.
				process.WaitForExit();
				return process.ExitCode;
			}
		}

		/// <summary>
		/// Opens namespace T and the [Tama] static class P and leaves both open; each test's source
		/// closes them, which is why outputs are named Program.T.P.
		/// </summary>
		const string Header = "using Melbenex.Tama.Rlid3; using Melbenex.Tama.Vmid5;\nnamespace T { [Tama] public static class P {\n";

		[Fact]
		public void CompilesRegisterCopyToBinaryAndListing() {
			var exitCode = RunTamac(Header + "[TamaTask(Task.AsynchronousMain)] static void Copy() { while (true) { Register.Tama.Variables.GenPurposeVar1 = Register.Tama.Variables.GenPurposeVar0; } } } }", out var folder, out var errors);
			Assert.True(exitCode == 0, errors);
			Assert.True(new FileInfo(Path.Combine(folder, "Program.T.P.tama")).Length > 0);
			var listing = File.ReadAllText(Path.Combine(folder, "Program.T.P.asm"));
			Assert.Contains("RLID): 0x00000003", listing);
			// The read of GenPurposeVar0 must appear as rld and the write of GenPurposeVar1 as
			// rst, each annotated with its register path.
			Assert.Matches(@"rld\s+0x00000b04\s+# get Register.Tama.Variables.GenPurposeVar0", listing);
			Assert.Matches(@"rst\s+0x00000b05\s+# set Register.Tama.Variables.GenPurposeVar1", listing);
			// The endless while loop must compile to a branch; only the start of its target is
			// matched.
			Assert.Matches(@"br\s+0x0000000", listing);
		}

		[Fact]
		public void MSBuildTaskCompilesTheBuiltAssembly() {
			// A user's project as Mono's xbuild runs it: Csc builds the program, its references are
			// copied beside it, and the Tamac task from tamac.exe compiles it.
			var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "Program.cs"), Header + "[TamaTask(Task.AsynchronousMain)] static void Copy() { while (true) { Register.Tama.Variables.GenPurposeVar1 = Register.Tama.Variables.GenPurposeVar0; } } } }");
			// Tamac's Assemblies and AssemblerSources outputs are gathered into items and printed
			// in a high-importance message, so the test can read their full paths from standard
			// output.
			File.WriteAllText(Path.Combine(folder, "build.proj"), $@"<Project DefaultTargets=""Build"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <UsingTask TaskName=""Melbenex.Tama.Compiler.MSBuild.Tamac"" AssemblyFile=""{Path.Combine(OutputFolder, "tamac.exe")}"" />
  <ItemGroup><Reference Include=""{Path.Combine(OutputFolder, "Tama.dll")};{Path.Combine(OutputFolder, "RegisterLayout.3.dll")}"" /></ItemGroup>
  <Target Name=""Build"">
    <Csc Sources=""Program.cs"" References=""@(Reference)"" TargetType=""library"" OutputAssembly=""Program.dll"" />
    <Copy SourceFiles=""@(Reference)"" DestinationFolder=""$(MSBuildProjectDirectory)"" />
    <Tamac Assembly=""$(MSBuildProjectDirectory)/Program.dll"">
      <Output TaskParameter=""Assemblies"" ItemName=""TamaBinary"" />
      <Output TaskParameter=""AssemblerSources"" ItemName=""TamaListing"" />
    </Tamac>
    <Message Importance=""high"" Text=""Tama outputs: @(TamaBinary);@(TamaListing)"" />
  </Target>
</Project>");
			// Only standard output is redirected. It is read asynchronously so the process can't
			// block on a full pipe while the test waits for it to exit.
			var info = new ProcessStartInfo("xbuild", "/nologo build.proj") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
			using (var process = Process.Start(info)) {
				var output = process.StandardOutput.ReadToEndAsync();
				// A build still running after 120000 ms is killed, so the test doesn't wait
				// forever.
				if (!process.WaitForExit(120000)) {
					process.Kill();
				}
				Assert.True(process.HasExited && process.ExitCode == 0, output.Result);
				var binary = Path.Combine(folder, "Program.T.P.tama");
				var listing = Path.Combine(folder, "Program.T.P.asm");
				// The message lists the binary, then the listing, joined by a semicolon, as full
				// paths in the project folder.
				Assert.Contains("Tama outputs: " + binary + ";" + listing, output.Result);
				Assert.True(new FileInfo(binary).Length > 0);
				Assert.Matches(@"rst\s+0x00000b05\s+# set Register.Tama.Variables.GenPurposeVar1", File.ReadAllText(listing));
			}
		}

		[Fact]
		public void AProgramRejectedByTheInstructionGeneratorLeavesNoOutputForTheNextCompilation() {
			// A task defined twice is reported by the instruction generator, not by the IL conversion.
			var exitCode = RunTamac(Header.Replace("class P", "class Q") + "[TamaTask(Task.AsynchronousMain)] static void A() { Register.Tama.Variables.GenPurposeVar1 = 1; } [TamaTask(Task.AsynchronousMain)] static void B() { Register.Tama.Variables.GenPurposeVar1 = 2; } } }", out _, out var errors);
			// Class Q defines AsynchronousMain twice, so the compilation fails with exit code 1.
			Assert.Equal(1, exitCode);
			Assert.Contains("error TAMAC0018: The task AsynchronousMain is defined more than once.", errors);

			// The second compilation gets a new folder from RunTamac; it must succeed and write
			// only P's outputs.
			Assert.Equal(0, RunTamac(Header + "[TamaTask(Task.AsynchronousMain)] static void Run() { Register.Tama.Variables.GenPurposeVar1 = 1; } } }", out var folder, out errors));
			Assert.True(File.Exists(Path.Combine(folder, "Program.T.P.tama")));
			Assert.False(File.Exists(Path.Combine(folder, "Program.T.Q.tama")));
		}

		[Fact]
		public void CompilesAnInstanceOfAClassMadeInTheStaticConstructor() {
			var exitCode = RunTamac(Header + "static C c; static P() { c = new C(); } [TamaTask(Task.AsynchronousMain)] static void Run() { Register.Tama.Variables.GenPurposeIntVar1 = c.V; } } public class C { public int V; } }", out var folder, out var errors);
			Assert.True(exitCode == 0, errors);
			Assert.Matches(@"new\s+0x00000001\s+0x00000000\s+# allocate space on the heap for a new instance of class C", File.ReadAllText(Path.Combine(folder, "Program.T.P.asm")));
		}

		[Fact]
		public void AStructMethodFindsItsArgumentsAfterTheAddressOfItsInstance() {
			// The caller pushes the address of the struct (one word), then the argument.
			var exitCode = RunTamac(Header + "static S s; [TamaTask(Task.AsynchronousMain)] static void Run() { Register.Tama.Variables.GenPurposeIntVar1 = s.Add(1); } } public struct S { public int A, B; public int Add(int k) { return B + k; } } }", out var folder, out var errors);
			Assert.True(exitCode == 0, errors);
			var listing = File.ReadAllText(Path.Combine(folder, "Program.T.P.asm"));
			Assert.Matches(@"ldfld\s+0x00000001\s+# load field B", listing);
			// Slot 1 holds k because the instance address comes first.
			Assert.Matches(@"ldloc\s+0x00000001\s+# load 0th argument k", listing);
		}

		[Fact]
		public void CompilesARegisterOfALayoutDeclaredInTheGlobalNamespace() {
			// R follows the closing brace of namespace T, so it is in the global namespace. The
			// listing must still load R.V with rld.
			var exitCode = RunTamac(Header + "[TamaTask(Task.AsynchronousMain)] static void Run() { Register.Tama.Variables.GenPurposeIntVar1 = R.V; } } }\n[Melbenex.Tama.Registers.TamaRegisterLayout(3U)] public static class R { public static int V { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4U)] get { throw null; } } }", out var folder, out var errors);
			Assert.True(exitCode == 0, errors);
			Assert.Matches(@"rld\s+0x00000001\s+# get R.V", File.ReadAllText(Path.Combine(folder, "Program.T.P.asm")));
		}

		[Fact]
		public void TheMaximalStackSizeDoesNotDependOnWhichArmOfAConditionalIsJumpedTo() {
			// Both programs hold a, b and the deeper arm x * (y + z) on the stack at once; only the arm the branch jumps to differs.
			string MaximalStackSize(string condition) {
				// a and b are already on the stack as G's first two arguments when the conditional
				// is evaluated.
				Assert.Equal(0, RunTamac(Header + "static int G(int a, int b, int v) { return v; } [TamaTask(Task.AsynchronousMain)] static void Run() { int a = 1, b = 2, c = Register.Tama.Variables.GenPurposeIntVar0, x = 3, y = 4, z = 5; Register.Tama.Variables.GenPurposeIntVar1 = G(a, b, " + condition + "); } } }", out var folder, out _));
				// Single requires exactly one such line, and the whole line is returned for
				// comparison.
				return File.ReadLines(Path.Combine(folder, "Program.T.P.asm")).Single(line => line.Contains("Maximal stack size"));
			}
			// The two conditions are complements with their arms swapped, so both compute the same
			// value.
			Assert.Equal(MaximalStackSize("c > 0 ? x * (y + z) : x"), MaximalStackSize("c <= 0 ? x : x * (y + z)"));
		}

		[Fact]
		public void RejectsAConstructTheMachineLacks() {
			// object.GetHashCode is a virtual call, so the compiler must reject it with TAMAC0004
			// and write no binary.
			var exitCode = RunTamac(Header + "[TamaTask(Task.AsynchronousMain)] static void Run() { object o = new object(); Register.Tama.Variables.GenPurposeVar1 = o.GetHashCode(); } } }", out var folder, out var errors);
			Assert.Equal(1, exitCode);
			Assert.Contains("error TAMAC0004: Virtual calls are not supported.", errors);
			Assert.False(File.Exists(Path.Combine(folder, "Program.T.P.tama")));
		}
	}
}
