using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melbenex.Collections
{
    /// <summary>The precisely typed equivalent to an enumerable sequence of sequences.</summary>
    /// <typeparam name="T">The type of items.</typeparam>
    [System.Diagnostics.DebuggerDisplay("{ToString()}")]
    internal sealed class Path<T> : ReadOnlyCollection<T>
    {
        public Path(bool isOpen, params T[] states) : base(states) => IsOpen = isOpen;

        /// <summary>
        /// The paths are joined into one flat sequence. A null or empty argument gives an empty
        /// closed path, and only the last part decides whether the result is open.
        /// </summary>
        public Path(params Path<T>[] paths) :
            base((paths ?? new Path<T>[] { }).SelectMany(path => path).ToList()) =>
            IsOpen = paths is { } && paths.Length > 0 && paths[paths.Length-1].IsOpen;

        public bool IsOpen { get; }

        private static string StateToString(T state) =>
            " " + (state is null ? "null" : state.ToString()) + " ";

        public string ToString(int indexToMark)
        {
            var items = this.Select(t => StateToString(t)).ToList();
            // An open path shows a trailing " * ", which indexToMark can also select; indexes out
            // of range mark nothing.
            if (IsOpen)
                items.Add(" * ");
            if (0 <= indexToMark && indexToMark < items.Count)
                items[indexToMark] = '[' + items[indexToMark].Trim() + ']';
            return string.Join("->", items.ToArray());
        }

        public override string ToString() => this.ToString(-1);
    }

    /// <summary>A rule with a selector and multiple alternative ways of expansion.</summary>
    /// <typeparam name="T">The type of items.</typeparam>
    /// <remarks>Analogous to a production rule in computer science.</remarks>
    [System.Diagnostics.DebuggerDisplay("{Selector} Count = {Count}")]
    internal sealed class Rule<T> : ReadOnlyCollection<Path<T>>
    {
        public Rule(object selector, params Path<T>[] paths) : base(paths) =>
            Selector = selector;

        public Rule(object selector, bool treatErrorsAsTermination, params Path<T>[] paths) :
            this(selector, paths) =>
            TreatErrorsAsTermination = treatErrorsAsTermination;

        /// <summary>
        /// Combines the specified rules (i.e. paths to follow) to one new rule that
        /// covers all combinations.
        /// </summary>
        /// <param name="rules">Contains the rules in the order they should be chained</param>
        public static Rule<T> FromCombination(object selector, params Rule<T>[] rules)
        {
            // This reverses the caller's array in place. It is needed so that the first rule ends
            // up on top of the stack and forms the front of every path.
            Array.Reverse(rules);
            return new Rule<T>(selector, Combine(null, new Stack<Rule<T>>(rules)).ToArray());
        }

        private static IEnumerable<Path<T>> Combine(Path<T> pathStart, Stack<Rule<T>> stack)
        {
            if (stack.Count == 0)
            {
                yield return pathStart;
            }
            else
            {
                var rule = stack.Pop();
                foreach (var path in rule)
                {
                    // Each combination takes one path per rule, giving the product of the rule
                    // sizes. For rules with 2 and 3 paths that is 6 paths.
                    var nextPath = pathStart is null ? new Path<T>(path) : new Path<T>(pathStart, path);
                    foreach (var combination in Combine(nextPath, stack))
                    {
                        yield return combination;
                    }
                }
                // The rule is pushed back after its paths are exhausted, so outer iterations find
                // the stack as they left it.
                stack.Push(rule);
            }
        }

        public object Selector { get; }

        public bool TreatErrorsAsTermination { get; }
    }
}
