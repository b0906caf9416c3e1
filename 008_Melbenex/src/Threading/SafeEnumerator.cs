/*
 * Create hands the source enumerator and a ReferenceCounter to Enumerator's constructor; Reset and
 * Dispose do nothing.
 */
using System.Collections.Generic;

namespace Melbenex.Threading {
    static partial class SafeEnumerator {
        public static IEnumerator<T> Create<T>(IEnumerator<T> enumerator, ReferenceCounter counter) {
            return new Enumerator<T>(enumerator, counter);
        }

        sealed partial class Enumerator<T> : IEnumerator<T> {
            public void Dispose() {
            }

            public T Current { get; private set; }

            object System.Collections.IEnumerator.Current => Current;

            /// <summary>
            /// Always false, so enumeration yields nothing and Current keeps its default.
            /// </summary>
            public bool MoveNext() {
                return false;
            }

            public void Reset() {
            }
        }
    }
}
