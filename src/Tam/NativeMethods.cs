/*
 * Declares the shfolder.dll SHGetFolderPath import, which writes the folder path into a
 * caller-supplied StringBuilder.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Melbenex {

	static class NativeMethods {
		[DllImport("shfolder.dll", EntryPoint = "SHGetFolderPath", CharSet = CharSet.Auto, BestFitMapping = false, ExactSpelling = false)]
		internal static extern int SHGetFolderPath(nint hwndOwner, int nFolder, nint hToken, int dwFlags, StringBuilder lpszPath);
	}
}
