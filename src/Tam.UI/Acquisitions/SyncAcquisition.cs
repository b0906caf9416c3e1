using System;
using System.Linq;
using System.Threading;
using Melbenex.Threading;

namespace Melbenex.Acquisitions
{
    /// <summary>
    /// Synchronizes a set of variables. The time-step of the resulting variables is the greatest common
    /// divisor of the original variables time-steps.
    /// </summary>
    internal sealed class SyncAcquisition : SyncData, IProlongingAcquisition<SyncVariable<double>>
    {
        readonly IProlongingAcquisition<IVariable<double>> _acquisition;
        readonly Performer _acquirer = new Performer();
        bool _isActive;
        bool _isDisabled;

        public SyncAcquisition(IProlongingAcquisition<IVariable<double>> acquisition, bool fillWithNaN)
            : base(acquisition, fillWithNaN) => _acquisition = acquisition;

        public SyncAcquisition(IProlongingAcquisition<IVariable<double>> acquisition)
            : this(acquisition, fillWithNaN: false) { }

        public void Dispose()
        {
            _acquisition.Dispose();
            _acquirer.Dispose();
        }

        /// <summary>
        /// Repeats acquisition until every source has at least one sample or Disable is called;
        /// until then, the data is buffered rather than synchronized.
        /// </summary>
        private bool AcquireCore(TimeSpan duration)
        {
            for (var i = 0; i < Count; i++)
            {
                this[i].OnAcquire();
            }
            bool samplingRateChanged;
            do
            {
                samplingRateChanged = _acquisition.Acquire(duration);
                ComputeEndTime();
                if (!_isActive)
                {
                    // Source or other syncvariable have zero length thus all
                    // the syncvariables need to be suspended until all variables
                    // are 'long enough'
                    if (this.Any(v => v.OriginalCount == 0))
                    {
                        for (var i = 0; i < Count; i++)
                        {
                            this[i].Buffer();
                        }
                    }
                    else
                    {
                        // Now, the variables are 'long enough', activate the time set
                        ComputeStart();
                        _isActive = true;
                    }
                }
                // Makes the flags written by Disable on another thread visible to this loop.
                Thread.MemoryBarrier();
            } while (!_isActive && !_isDisabled);
            Update(!_isActive);
            return samplingRateChanged;
        }

        public TimeSpan TimeLimit => _acquisition.TimeLimit;

        /// <inheritdoc />
        public bool Acquire(TimeSpan duration)
        {
            _isDisabled = false;
            bool result;
            // With no variables there is nothing to acquire and no sampling-rate change is
            // reported.
            if (Count > 0)
            {
                using (_acquirer.Start())
                {
                    result = AcquireCore(duration);
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <inheritdoc />
        public void Disable()
        {
            _acquisition.Disable();
            _isActive = false;
            _isDisabled = true;
            Thread.MemoryBarrier();
            _acquirer.Join();
        }
    }
}
