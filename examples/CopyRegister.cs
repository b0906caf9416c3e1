// Example Tama program for register layout 3 (assembly RegisterLayout.3, classes Melbenex.Tama.Rlid3).
// tamac compiles it and writes the Tama binary (.tama) and the text listing (.asm) beside this file,
// named CopyRegister.Melbenex.Tama.Examples.CopyRegister.tama / .asm. In the repository root, after the build:
//   mono bin/Debug/tamac.exe /reference:bin/Debug/Tama.dll /reference:bin/Debug/RegisterLayout.3.dll examples/CopyRegister.cs
// A program that uses types of Tam (such as the state enumerations of registers) also needs /reference:bin/Debug/Tam.dll.
using Melbenex.Tama.Rlid3;
using Melbenex.Tama.Vmid5;

namespace Melbenex.Tama.Examples {
	/// <summary>
	/// Copies the general purpose Tama variable 0 to variable 1 in a loop, and counts the copies in variable 2.
	/// </summary>
	[Tama]
	public static class CopyRegister {
		/// <summary>
		/// The number of copies made; static fields live in the static data area of the program.
		/// </summary>
		static int copies;

		/// <summary>
		/// Starts the counter at zero (the static constructor becomes the init entry point).
		/// </summary>
		static CopyRegister() {
			copies = 0;
		}

		/// <summary>
		/// The asynchronous main task: runs until the machine stops it.
		/// </summary>
		[TamaTask(Task.AsynchronousMain)]
		static void Copy() {
			while (true) {
				Register.Tama.Variables.GenPurposeVar1 = Register.Tama.Variables.GenPurposeVar0;
				copies++;
				Register.Tama.Variables.GenPurposeVar2 = copies;
			}
		}
	}
}
