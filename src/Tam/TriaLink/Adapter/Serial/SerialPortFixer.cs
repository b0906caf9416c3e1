using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Melbenex.TriaLink.Adapter.Serial {

	/// <summary>
	/// Prepares a serial port for <see cref="System.IO.Ports.SerialPort"/>: on Windows, a port whose
	/// driver leaves the "abort on error" flag set makes every read and write fail after the first
	/// line error, so the flag is cleared before the port is used. Elsewhere nothing needs doing.
	/// </summary>
	internal static class SerialPortFixer {
		private const uint GenericReadWrite = 0xC0000000;
		private const uint OpenExisting = 3;
		private const int AbortOnErrorFlag = 1 << 14;

		[StructLayout(LayoutKind.Sequential)]
		private struct Dcb {
			public int DCBlength;
			public int BaudRate;
			public int Flags;
			public short wReserved;
			public short XonLim;
			public short XoffLim;
			public byte ByteSize;
			public byte Parity;
			public byte StopBits;
			public byte XonChar;
			public byte XoffChar;
			public byte ErrorChar;
			public byte EofChar;
			public byte EvtChar;
			public short wReserved1;
		}

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern SafeFileHandle CreateFile(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, uint creationDisposition, int flags, IntPtr template);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool GetCommState(SafeFileHandle file, ref Dcb dcb);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool SetCommState(SafeFileHandle file, ref Dcb dcb);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool ClearCommError(SafeFileHandle file, out int errors, IntPtr status);

		/// <summary>
		/// Clears the "abort on error" flag of the port <paramref name="portName"/>.
		/// </summary>
		/// <exception cref="IOException">The port cannot be opened or configured.</exception>
		internal static void Execute(string portName) {
			if (portName == null)
				throw new ArgumentNullException(nameof(portName));
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return;
			using (var handle = CreateFile(@"\\.\" + portName, GenericReadWrite, 0, IntPtr.Zero, OpenExisting, 0, IntPtr.Zero)) {
				if (handle.IsInvalid)
					throw new IOException("Cannot open serial port " + portName + ".", new Win32Exception(Marshal.GetLastWin32Error()));
				var dcb = new Dcb { DCBlength = Marshal.SizeOf(typeof(Dcb)) };
				ClearCommError(handle, out _, IntPtr.Zero);
				if (!GetCommState(handle, ref dcb))
					throw new IOException("Cannot read the state of serial port " + portName + ".", new Win32Exception(Marshal.GetLastWin32Error()));
				if ((dcb.Flags & AbortOnErrorFlag) != 0) {
					dcb.Flags &= ~AbortOnErrorFlag;
					if (!SetCommState(handle, ref dcb))
						throw new IOException("Cannot configure serial port " + portName + ".", new Win32Exception(Marshal.GetLastWin32Error()));
				}
			}
		}
	}
}
