/*
 * Provides two lazy sequence helpers. LookFor streams a sequence once and yields the start index
 * of every occurrence of a fixed pattern, overlapping ones included. OuterZip pairs two sequences
 * element by element until both are exhausted. It checks its arguments itself and hands the
 * enumeration to a separate iterator method, so argument errors surface at the call rather than at
 * the first MoveNext.
 */
namespace Melbenex.Collections {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    internal static partial class EnumerableExtensions {
        public static IEnumerable<int> LookFor<T>(this IEnumerable<T> sequence, T[] pattern) where T : IEquatable<T> {
            // Each node holds how many pattern elements one open candidate has matched so far.
            // Candidates start at different positions, so their counts differ and at most one can
            // complete per element.
            LinkedList<int> indices = new LinkedList<int>();
            int position = 0;
            using (IEnumerator<T> enumerator = sequence.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    T current = enumerator.Current;
                    bool found = false;
                    LinkedListNode<int> node = indices.First;
                    while (node != null) {
                        LinkedListNode<int> next = node.Next;
                        int matched = node.Value;
                        // Each candidate either advances by one or is dropped. One that reaches
                        // the pattern length is reported and removed; next was read beforehand so
                        // the walk survives the removal.
                        if (pattern[matched].Equals(current)) {
                            if (++matched == pattern.Length) {
                                found = true;
                                indices.Remove(node);
                            } else
                                node.Value = matched;
                        } else
                            indices.Remove(node);
                        node = next;
                    }

                    // A new candidate starts only after the existing ones have been advanced, so
                    // the current element is not counted twice. A one-element pattern completes at
                    // once.
                    if (pattern[0].Equals(current)) {
                        if (1 == pattern.Length)
                            found = true;
                        else
                            indices.AddLast(1);
                    }

                    // The yielded value is where the match began: for pattern {1,1} over 1,1,1 the
                    // matches end at positions 1 and 2, which yields 0 and 1.
                    if (found)
                        yield return position - pattern.Length + 1;
                    ++position;
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
             MessageId = "1#",
             Justification =
                  "Methods using yield return can't have parameter checks in breathing style. They are moved to OuterZipIterator as local functions can contain yields but can not be iterated to check parameters for nullness.")]
        public static IEnumerable<TResult> OuterZip<TFirst, TSecond, TResult>(this IEnumerable<TFirst> first,
            IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> resultSelector) {
            // These checks run at call time because this method has no yield; in an iterator
            // method they would wait until enumeration.
            if (first == null)
                throw new ArgumentNullException(nameof(first));
            if (second == null)
                throw new ArgumentNullException(nameof(second));
            if (resultSelector == null)
                throw new ArgumentNullException(nameof(resultSelector));
            return EnumerableExtensions.OuterZipIterator(first, second, resultSelector);
        }

        private static IEnumerable<TResult> OuterZipIterator<TFirst, TSecond, TResult>(IEnumerable<TFirst> first,
            IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> resultSelector) {
            using (IEnumerator<TFirst> enumerator1 = first.GetEnumerator())
            using (IEnumerator<TSecond> enumerator2 = second.GetEnumerator()) {
                // Both enumerators are advanced every round, even one already finished, which
                // relies on MoveNext returning false after the end. The missing side gets its
                // default value, so {1,2,3} with {"a"} gives (1,"a"), (2,null), (3,null). The loop
                // stops only when neither side moved.
                while (true) {
                    bool firstMoveOk = enumerator1.MoveNext();
                    bool secondMoveOk = enumerator2.MoveNext();
                    TFirst item1;
                    TSecond item2;
                    if (firstMoveOk) {
                        item1 = enumerator1.Current;
                        item2 = secondMoveOk ? enumerator2.Current : default(TSecond);
                    } else {
                        item1 = default(TFirst);
                        if (secondMoveOk) {
                            item2 = enumerator2.Current;
                        } else
                            break;
                    }

                    yield return resultSelector(item1, item2);
                }
            }
        }
    }
}
