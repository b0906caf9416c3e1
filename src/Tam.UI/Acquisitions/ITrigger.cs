using System;
using System.Numerics;

namespace Melbenex.Acquisitions
{
    /// <summary>
    /// A trigger in a <see langword="double"/> variable signaling if the value satisfies a given condition.
    /// </summary>
    interface ITriggerVariable : IVariable<double>
    {
        /// <summary>
        /// The condition for a trigger in a <see langword="double"/> variable.
        /// </summary>
        /// <value>The condition.</value>
        Func<double, bool> Trigger { get; set; }
    }

    /// <summary>
    /// A condition on a <see langword="double"/>.
    /// </summary>
    /// <remarks>
    /// Condition objects may remember state so they must be disposed when no longer used and reset before new use.
    /// </remarks>
    interface ITrigger
    {
        /// <summary>
        /// Gets the condition.
        /// </summary>
        /// <value>The condition.</value>
        Func<double, bool> Condition { get; }

        /// <summary>
        /// Resets the trigger to initial state.
        /// </summary>
        void Reset();
    }
}
