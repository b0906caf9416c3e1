using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Bode
{
	using Melbenex.Bode;

	/// <summary>
	/// Handles sending test signal requests to the drive.
	/// </summary>
	abstract partial class TestSignalEmitter : ITestSignalEmitter
	{
		private bool _disposed;

		/// <summary>
		/// Creates a <see cref="TestSignalEmitter"/> instance for the given axis.
		/// </summary>
		/// <param name="axis">Drive to get the test request parameter from.</param>
		public static TestSignalEmitter Create(BodeAxis axis)
		{
			// Axes without an add-to-input register are driven through registers; all others use
			// the drive's test signal command.
			if (axis.AddToInputRegister == null)
				return new TestSignalRegisterEmitter(axis);
			return new TestSignalCommandEmitter(axis);
		}

		/// <summary>
		/// Stops the test signal generator.
		/// </summary>
		/// <exception cref="ObjectDisposedException">
		/// The object called upon is disposed.
		/// </exception>
		/// <exception cref="BodeException">Unable to stop the test signal generator.</exception>
		internal void StopGenerator()
		{
			if (_disposed)
				throw new ObjectDisposedException(typeof(TestSignalEmitter).Name);
			var zero = TimeSpan.Zero;
			// Frequency and amplitude of 1.0 with zero wait only fill the request; the NoGenerator
			// command is what stops the generator.
			SendRequest(new TestSignalParameters(1.0, 1.0, zero, zero), CurrentControllerTestSignalCommand.Stop);
		}

		protected TestSignalEmitter() { }

		protected abstract void SendRequest(TestSignalParameters testData, CurrentControllerTestSignalCommand command);

		/// <summary>
		/// Tells the test signal generator to do its work.
		/// </summary>
		/// <param name="testRequestData">Data from user input.</param>
		public void IssueCommand(TestSignalParameters testRequestData)
		{
			if (_disposed)
				throw new ObjectDisposedException(typeof(TestSignalEmitter).Name);

			try {
				SendRequest(testRequestData, CurrentControllerTestSignalCommand.SignalActive);
			}
			catch (TamException ex) {
				// Drive-level failures are rethrown as BodeException so callers of the measurement
				// see a single exception type.
				throw new BodeException("Failed to stimulate the system.", ex);
			}
		}

		#region IDisposable

		public void Dispose()
		{
			if (_disposed)
				return;
			// A failed stop is logged, not thrown, so Dispose never throws a TamException.
			try {
				StopGenerator();
			}
			catch (TamException ex) {
				Melbenex.Diagnostics.Log.Complain("Failure during disposing of the acquisition.", ex);
			}
			// Set only after the stop attempt, because StopGenerator itself refuses to run once
			// disposed.
			_disposed = true;
		}
		#endregion
	}
}
