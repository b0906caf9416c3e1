using System;

namespace Melbenex.Bode {
    /// <summary>
    /// Encapsulates event arguments for the <see cref="AxisBase.AcquisitionAvailable"/> event.
    /// </summary>
    /// <remarks>
    /// The arguments are live, they are updated whenever the event is raised.
    /// </remarks>
    public class AcquisitionAvailableEventArgs : EventArgs {
        readonly BodeException _error;
        readonly BodeSpectrum _spectrum;
        readonly IAcquisitionSignals _signals;
        readonly TestSignalParameters _parameters;

        /// <summary>
        /// Creates an instance of <see cref="AcquisitionAvailableEventArgs"/>.
        /// </summary>
        /// <param name="error">
        /// The exception when an error is reported or null.
        /// </param>
        /// <param name="spectrum">
        /// The raw, live spectrum. It is up to the event receiver to copy this object if it wants to
        /// keep a reference on it.
        /// </param>
        /// <param name="signals">
        /// The signal provider which is live as well. Calling <see cref="IAcquisitionSignals"/> is like
        /// calling <see cref="IAxis.GetPositionSignal"/> and so on.
        /// </param>
        /// <param name="parameters">
        /// The parameters to the test signal, but only as far as known. The actual parameters to the test signal
        /// might still deviate.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="spectrum"/> is null or <paramref name="signals"/> is null or
        /// <paramref name="parameters"/> is null while <paramref name="error"/> is null.
        /// </exception>
        public AcquisitionAvailableEventArgs(BodeException error, BodeSpectrum spectrum, IAcquisitionSignals signals, TestSignalParameters parameters) {
            // When an error is reported the other arguments may be null, for instance if no
            // spectrum was acquired before the failure.
            if (error == null) {
                if (spectrum == null)
                    throw new ArgumentNullException(nameof(spectrum));
                if (signals == null)
                    throw new ArgumentNullException(nameof(signals));
                if (parameters == null)
                    throw new ArgumentNullException(nameof(parameters));
            }
            
            // References are stored as given, not copied, so receivers see later updates to the
            // same objects.
            _error = error;
            _spectrum = spectrum;
            _signals = signals;
            _parameters = parameters;
        }

        /// <summary>
        /// Gets the exception when an error is reported or null.
        /// </summary>
        public BodeException Error { get { return _error; } }

        /// <summary>
        /// Gets the raw, live spectrum or the last spectrum acquired prior to an exception.
        /// </summary>
        /// <remarks>
        /// In case there happens to be an error while acquiring the signals new, this property may still provide an instance.
        /// A failure can occur in particular while receiving datagrams. Such a failure does not compromise the whole acquisition,
        /// because even after some datagrams are lost, the signals may still be valid. In such a case the signals up to the broken
        /// datagram are forwarded in this event as well.
        /// </remarks>
        public BodeSpectrum Spectrum { get { return _spectrum; } }

        /// <summary>
        /// Gets the live signal provider.
        /// </summary>
        public IAcquisitionSignals Signals { get { return _signals; } }

        /// <summary>
        /// Gets the live parameters.
        /// </summary>
        public TestSignalParameters Parameters { get { return _parameters; } }        
    }
}
