/*
 * Wraps a variable so that it keeps the variable's sampling time, start time and count, but
 * reports the "frequency" name with unit "Hz" and enumerates a generated axis instead of the
 * wrapped samples.
 */
using System;
using System.Collections;

namespace Melbenex.Acquisitions
{
    internal sealed class FrequencyBarFactory : IVariableFactory
    {
        internal const string BarName = "frequency";

        public IVariable Create(IVariable variable) => new FrequencyDomain(variable);

        internal static readonly DateTime SomeTime = DateTime.Today;

        class FrequencyDomain : IVariable
        {
            readonly IVariable _variable;

            public FrequencyDomain(IVariable variable) => _variable = variable;

            /// <inherit />
            public IVariableInfo Info => FrequencyInfo.Default;

            /// <inherit />
            public TimeSpan SamplingTime => _variable.SamplingTime;

            /// <inherit />
            public DateTime StartTime => _variable.StartTime;

            /// <inherit />
            public int Count => _variable.Count;

            /// <summary>
            /// Yields Count values spaced by the sampling time in seconds, starting at zero. With a
            /// 0.5 s sampling time and a count of 4 it yields 0, 0.5, 1 and 1.5. Count is read
            /// once, before the loop.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                var count = Count;
                var inc = SamplingTime.TotalSeconds;
                for (var i = 0; i < count; i++)
                {
                    yield return i * inc;
                }
            }

            class FrequencyInfo : IVariableInfo
            {
                /// <summary>
                /// One shared instance is used because the info holds no state.
                /// </summary>
                internal static IVariableInfo Default { get; } = new FrequencyInfo();

                /// <inherits />
                public object Name => BarName;

                /// <inherits />
                public object Unit => "Hz";

                /// <inheritdoc />
                public Uri Address => null;
            }
        }
    }
}
