using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Text;
using System.Security.Permissions;

namespace Melbenex {
	// Bad class design: Microsoft should have provided these functions with System.Environment.

	internal static class Environment4 {

		static string GetFolderPath(System.Environment.SpecialFolder folder) {
			// 260 is MAX_PATH, the buffer size SHGetFolderPath expects.
			var sb = new StringBuilder(260);
			string path;
			try {
				var ret = NativeMethods.SHGetFolderPath(IntPtr.Zero, (int)folder, IntPtr.Zero, 0, sb);
				if (ret < 0 && ret == -2146233031)
					throw new PlatformNotSupportedException();
				path = sb.ToString();
			} catch (DllNotFoundException) {
				// Not on Windows (e.g. Mono on Linux): the runtime's folders are used. Where the
				// platform has no such common folder, the user's documents folder stands in.
				path = System.Environment.GetFolderPath(folder);
				if (string.IsNullOrEmpty(path))
					path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
			}
			// Callers without path-discovery permission get a SecurityException here.
			new FileIOPermission(FileIOPermissionAccess.PathDiscovery, path).Demand();
			return path;
		}

		/// <summary>
		/// The public Documents folder is resolved again on each access.
		/// </summary>
		public static string PublicDocumentsPath {
			get { return GetFolderPath(System.Environment.SpecialFolder.CommonDocuments); }
		}

	}

}
