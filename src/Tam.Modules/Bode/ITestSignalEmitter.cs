using System;

namespace Melbenex.Bode
{
	/// <summary>
	/// Handles sending test signal requests to the drive.
	/// </summary>
	public interface ITestSignalEmitter : IDisposable
	{
		/// <summary>
		/// Starts the specified request to the specified axis.
		/// </summary>
		void IssueCommand(TestSignalParameters testRequestData);
	}
}
