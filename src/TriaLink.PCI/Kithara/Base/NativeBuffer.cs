/*
 * Wraps COM-task-allocator memory for native calls to fill; Dispose frees it and asString reads it
 * as null-terminated text.
 */
using System;
using System.Runtime.InteropServices;

namespace Melbenex.Kithara.Base {
	internal struct NativeBuffer : IDisposable {

		private IntPtr buffer;
		public NativeBuffer( int size ) {
			buffer = Marshal.AllocCoTaskMem( size );
		}

		public void Dispose() {
			Marshal.FreeCoTaskMem( buffer );
			GC.KeepAlive( this );
		}

		public IntPtr Buffer {
			get { return buffer; }
		}

		public unsafe string asString() {
			return new string( ( sbyte* )buffer.ToPointer() );
		}

	}
}
