/*
 * Win32 error codes as unsigned constants for comparing native call results.
 */
namespace Melbenex.Threading {
	internal static class Win32Error {
		internal const uint InvalidFunction = 1;
		internal const uint NotSupported = 50;
		internal const uint OperationAborted = 995;
		internal const uint IoPending = 997;
	}
}
