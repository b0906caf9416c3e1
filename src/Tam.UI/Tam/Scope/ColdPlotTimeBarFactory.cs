/*
 * Wraps a sampled variable so that it yields time-axis values instead of data: each sample's
 * position as seconds since local midnight. Count, sampling time and start time are forwarded from
 * the wrapped variable, and the info is replaced by the seconds time-bar description.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Acquisitions;

namespace Melbenex.Tam.Scope {
    internal sealed class ColdPlotTimeBarFactory : IVariableFactory {
        public IVariable Create(IVariable variable) => new SecondsSinceMidnightTimeBar(variable);

        private sealed class SecondsSinceMidnightTimeBar : IVariable {
            private readonly IVariable _data;

            public SecondsSinceMidnightTimeBar(IVariable data) => _data = data;

            public TimeSpan SamplingTime => _data.SamplingTime;

            public DateTime StartTime => _data.StartTime;

            public IVariableInfo Info => SecondsTimeBarInfo.Default;

            public int Count => _data.Count;

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

            public IEnumerator<double> GetEnumerator() {
                var count = Count;
                // Example: a local start of 08:00:01.5 and 10 ms sampling give 28801.5, 28801.51,
                // 28801.52 and so on; values keep growing past 86400 if the data crosses midnight.
                var startTime = StartTime.ToLocalTime().TimeOfDay.TotalSeconds;
                var samplingTime = SamplingTime.TotalSeconds;
                // Efficiently returns the x-axis values for all X/Y-pair from the data points.
                for (var i = 0; i < count; ++i) {
                    yield return startTime + i * samplingTime;
                }
            }
        }
    }
}
