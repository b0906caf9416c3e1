/*
 * Drives the axis test-signal generator through drive registers. A factory picks one of two nested
 * register layouts from the axis. IssueCommand starts a signal with the given parameters, and
 * StopGenerator or Dispose cancels it. Both paths go through the abstract SendRequest, which
 * writes the parameter block before the command register, so the command always finds its
 * parameters in place. Once the emitter is disposed, further calls throw ObjectDisposedException.
 */
using System;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.Tam.Bode;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Bode {
  /// <summary>
  /// Generates test signals.
  /// </summary>
  public abstract class TestSignalEmitter : IDisposable {

    readonly BodeAxis _axis;
    bool _disposed;

    /// <summary>
    /// The constructor is private, so only the nested emitters can derive from this class; a null
    /// axis is rejected here.
    /// </summary>
    TestSignalEmitter(BodeAxis axis) {
      _axis = axis ?? throw new ArgumentNullException(nameof(axis));
    }

    /// <summary>
    /// Chooses the register layout: when the axis has no AddToInputRegister the TestSignalCommand
    /// emitter is used, otherwise the current-controller command emitter.
    /// </summary>
    internal static TestSignalEmitter Create(BodeAxis axis) {

      if (axis.AddToInputRegister == null) {
        return new TestSignalRegisterEmitter(axis);
      } else {
        return new TestSignalOldRegisterEmitter(axis);
      }
    }

    /// <summary>
    /// <para>Releases the resources used.</para>
    /// </summary>
    public void Dispose() {
      if (!_disposed) {
        try {
          // StopGenerator throws once _disposed is set, so it must run before the flag changes. A
          // TamException is only logged and the object still counts as disposed, so Dispose does
          // not throw for hardware faults.
          StopGenerator();
        } catch (Tam.TamException ex) {
          Log.Complain("Failure during disposing of the acquisition.", ex);
        }
        _disposed = true;
      }
    }

    public void IssueCommand(TestSignalParameters testRequestData) {
      if (_disposed) throw new ObjectDisposedException(typeof(TestSignalEmitter).Name);
      // Hardware errors are rethrown as BodeException wrapping the TamException; other exceptions
      // pass through unchanged.
      try {
        SendRequest(testRequestData, CurrentControllerTestSignalCommand.Start);
      } catch (Tam.TamException ex) {
        throw new BodeException("Failed to stimulate the system.", ex);
      }
    }

    internal void StopGenerator() {
      if (_disposed) throw new ObjectDisposedException(typeof(TestSignalEmitter).Name);
      // Discard is sent with frequency and amplitude 1 and with zero frame and wait times; the
      // current-controller layout converts these to frame counts of 0.
      var noTime = TimeSpan.Zero;
      const double zeroFrequency = 1;
      const double zeroAmplitude = 1;
      SendRequest(new TestSignalParameters(zeroFrequency, zeroAmplitude, noTime, noTime), CurrentControllerTestSignalCommand.Discard);
    }

    protected abstract void SendRequest(TestSignalParameters testData, CurrentControllerTestSignalCommand command);

    // still used with old drive acp code
    sealed class TestSignalOldRegisterEmitter : TestSignalEmitter {
      readonly ITamRegister<CurrentControllerTestSignalCommand> _command;
      readonly ITamRegisterList _parameters;
      readonly TriaLink.TamValue32[] _writeBuffer;
      readonly int[] _writeIndices;

      protected override void SendRequest(TestSignalParameters testData, CurrentControllerTestSignalCommand command) {
        // wait if test signal is busy
        var timeout = TimeSpan.FromSeconds(10);
        // Polls the command register every 10 ms for up to 10 seconds until it reads None again;
        // the deadline is measured with wall-clock DateTime.Now.
        var nowWaiting = DateTime.Now;
        while (_command.Read() != CurrentControllerTestSignalCommand.None && (DateTime.Now - nowWaiting < timeout)) {
          Thread.Sleep(10);
        }
        // If the register is still busy after the timeout, a Discard is written and the new
        // parameters are sent anyway instead of failing.
        if (_command.Read() != CurrentControllerTestSignalCommand.None) {
          // force stop with a warning
          Log.Warn("Force stop of busy test signal emitter.");
          _command.Write(CurrentControllerTestSignalCommand.Discard);
        }

        // set frequency, amplitude, frame size and wait time.
        _writeBuffer[_writeIndices[0]] = (TriaLink.TamValue32)(float)testData.Frequency;
        _writeBuffer[_writeIndices[1]] = (TriaLink.TamValue32)(float)testData.Amplitude;
        // Durations are converted to counts of FrameCountPeriod and truncated by the int cast: a
        // 0.42 s frame with a 0.0001 s period gives 4200.
        _writeBuffer[_writeIndices[2]] = (TriaLink.TamValue32)(int)(testData.FrameSize.TotalSeconds / _axis.FrameCountPeriod);
        _writeBuffer[_writeIndices[3]] = (TriaLink.TamValue32)(int)(testData.WaitTime.TotalSeconds / _axis.FrameCountPeriod);
        _parameters.Write(_writeBuffer);
        // issue command
        _command.Write(command);
      }
    }

    sealed class TestSignalRegisterEmitter : TestSignalEmitter {
      readonly ITamRegister<TestSignalCommand> _command;
      readonly ITamRegisterList _parameters;
      readonly TriaLink.TamValue32[] _writeBuffer;
      readonly int[] _writeIndices;

      /// <summary>
      /// This layout does no busy wait and does not send a frame size, and the wait time goes out
      /// as float seconds.
      /// </summary>
      protected override void SendRequest(TestSignalParameters testData, CurrentControllerTestSignalCommand command) {
        // set frequency, amplitude and wait time.
        _writeBuffer[_writeIndices[0]] = (TriaLink.TamValue32)(float)testData.Frequency;
        _writeBuffer[_writeIndices[1]] = (TriaLink.TamValue32)(float)testData.Amplitude;
        _writeBuffer[_writeIndices[2]] = (TriaLink.TamValue32)(float)testData.WaitTime.TotalSeconds;

        _parameters.Write(_writeBuffer);
        // issue command
        TestSignalCommand cmd;

        // Start maps to AddSineAndStore when the axis adds the signal to its input, otherwise to
        // StartSine; Discard and any other value map to None.
        switch (command) {
          case CurrentControllerTestSignalCommand.Start:
            cmd = _axis.AddToInput ? TestSignalCommand.AddSineAndStore : TestSignalCommand.StartSine;
            break;
          case CurrentControllerTestSignalCommand.Discard:
          default:
            cmd = TestSignalCommand.None;
            break;
        }
        _command.Write(cmd);
      }
    }
  }
}
