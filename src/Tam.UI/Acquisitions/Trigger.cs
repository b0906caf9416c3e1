/*
 * Builds stateful per-sample trigger predicates. Trigger.Create turns a Slope and a level into an
 * ITrigger, whose Condition delegate is called with samples in order. Each call compares the
 * sample with the stored previous one, then stores it. Reset restores the initial stored value so
 * the trigger can start a new sequence, and for finite levels the first sample after it fires only
 * with NoTrigger.
 */
using System;

namespace Melbenex.Acquisitions
{
    internal sealed class NoTrigger : ITrigger
    {
        /// <summary>
        /// Fires on every sample.
        /// </summary>
        public Func<double, bool> Condition => v => true;

        public void Reset() { }
    }

    internal sealed class EdgeTrigger : ITrigger
    {
        readonly Func<double, bool> _condition;
        readonly double _seed;

        double _previous;

        internal EdgeTrigger(Func<double, bool> condition, double seed)
        {
            _condition = condition;
            _seed = seed;
            Reset();
        }

        bool Trigger(double value)
        {
            // Fires only on the sample where the condition turns from false to true: rising at
            // level 1, samples 0 then 2 fire at 2. NaN fails every condition, so a sample after
            // NaN that meets the condition fires.
            var result = !_condition(_previous) && _condition(value);
            _previous = value;
            return result;
        }

        public Func<double, bool> Condition => Trigger;

        /// <summary>
        /// The seeds, MaxValue for rising and MinValue for falling, meet the condition for finite
        /// levels, which keeps the first sample from firing.
        /// </summary>
        public void Reset() => _previous = _seed;
    }

    internal sealed class AnyEdgeTrigger : ITrigger
    {
        readonly double _level;

        double _previous = double.NaN;

        internal AnyEdgeTrigger(double level)
        {
            _level = level;
            Reset();
        }

        bool Trigger(double value)
        {
            bool result;
            // Nothing fires after NaN or after a sample exactly at the level. Otherwise it fires
            // when the level is reached or crossed from either side: at level 5, 3 then 5 and 7
            // then 5 fire, but 5 then 7 does not.
            if (double.IsNaN(_previous) || _previous == _level)
            {
                result = false;
            }
            else if (_previous < _level)
            {
                result = value >= _level;
            }
            else
            {
                result = value <= _level;
            }
            _previous = value;
            return result;
        }

        public Func<double, bool> Condition => Trigger;

        public void Reset() => _previous = double.NaN;
    }

    internal sealed class EqualTrigger : ITrigger
    {
        readonly double _level;

        double _previous;

        internal EqualTrigger(double level)
        {
            _level = level;
            _previous = level;
            Reset();
        }

        bool Trigger(double value)
        {
            // Fires when the value becomes exactly the level, coming from a different value.
            // Resetting to the level keeps a first sample at the level from firing.
            var result = _previous != _level && value == _level;
            _previous = value;
            return result;
        }

        public Func<double, bool> Condition => Trigger;

        public void Reset() => _previous = _level;
    }

    internal sealed class NotEqualTrigger : ITrigger
    {
        readonly double _level;

        double _previous;

        internal NotEqualTrigger(double level)
        {
            _level = level;
            Reset();
        }

        bool Trigger(double value)
        {
            // Fires when the value leaves the exact level. Resetting to NaN, which equals no
            // value, keeps the first sample from firing.
            var result = _previous == _level && value != _level;
            _previous = value;
            return result;
        }

        public Func<double, bool> Condition => Trigger;

        public void Reset() => _previous = double.NaN;
    }

    internal static class Trigger
    {
        public static ITrigger Create(Slope condition, double levelOrEpsilon)
        {
            // levelOrEpsilon is used as the level by every condition except Default; an unknown
            // Slope throws NotSupportedException.
            switch (condition)
            {
                case Slope.Default:
                    return new NoTrigger();
                case Slope.Raising:
                    return new EdgeTrigger(v => v >= levelOrEpsilon, double.MaxValue);
                case Slope.Falling:
                    return new EdgeTrigger(v => v <= levelOrEpsilon, double.MinValue);
                case Slope.Any:
                    return new AnyEdgeTrigger(levelOrEpsilon);
                case Slope.Equal:
                    return new EqualTrigger(levelOrEpsilon);
                case Slope.NotEqual:
                    return new NotEqualTrigger(levelOrEpsilon);
                // whenever a new condition is added, make sure to add the case above.
                default:
                    throw new NotSupportedException("Unknown trigger condition " + condition + ".");
            }
        }
    }
}
