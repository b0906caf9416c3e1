using System;
using System.Collections.ObjectModel;

namespace Melbenex.Acquisitions
{
    /// <summary>
    /// Specifies how the triggers of multiple variables in a single acquisition are combined.
    /// </summary>
    internal sealed class TriggerCombination
    {
        /// <summary>
        /// The default trigger is applied to variables that have no trigger of their own.
        /// </summary>
        TriggerCombination(Func<double, bool> defaultTrigger)
            => DefaultTrigger = defaultTrigger;

        internal Func<double, bool> DefaultTrigger { get; }

        /// <summary>
        /// Single triggers are ignored when they are not set but they contribute to the combined
        /// trigger when they are set.
        /// </summary>
        /// <value>This combination evaluates always to <see langword="false"/>.</value>
        public static TriggerCombination Or { get; } = new TriggerCombination(v => false);

        /// <summary>
        /// Single triggers are evaluated as <see langword="true"/> when they are not set. Otherwise
        /// the evaluate the full trigger function.
        /// </summary>
        public static TriggerCombination And { get; } = new TriggerCombination(v => true);
    }

    /// <summary>
    /// A triggered variable.
    /// </summary>
    /// <remarks>
    /// A triggered variable implements <see cref="IVariable{T}"/>, and thus <see
    /// cref="ISegmentedVariable{T}"/>. Since the apparent start of the variable is only known,
    /// after the trigger took place, the segments are determinable only once the transaction or
    /// batch is over.
    /// </remarks>
    internal sealed class TriggerVariable
        : ITriggerVariable
    {
        readonly ITriggerVariable _triggerVar;
        readonly IVariable<double> _finalVar;

        public TriggerVariable(ITriggerVariable triggerVar, IVariable<double> finalVar)
        {
            _triggerVar = triggerVar;
            _finalVar = finalVar;
        }

        /// <summary>Gets and sets the trigger function.</summary>
        /// <value>
        /// The trigger function is <see langword="null"/> if no trigger is specified.
        /// </value>
        public Func<double, bool> Trigger
        {
            get => _triggerVar.Trigger;
            set => _triggerVar.Trigger = value;
        }

        public TimeSpan SamplingTime => _finalVar.SamplingTime;

        public IVariableInfo Info => _triggerVar.Info;

        public System.Collections.Generic.IEnumerable<IVariableSegment<double>> Segments
            => _finalVar.Segments;

        public DateTime StartTime => _finalVar.StartTime;

        public bool IsRegular => _finalVar.IsRegular;

        public int Count => _finalVar.Count;

        public System.Collections.Generic.IEnumerator<double> GetEnumerator()
            => _finalVar.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            => GetEnumerator();
    }

    internal sealed class TriggerAcquisition : ReadOnlyCollection<TriggerVariable>, IAcquisition<TriggerVariable>
    {
        readonly IAcquisition<DesyncVariable> _acquisition;

        /// <summary>
        /// Source samples are synchronized, triggered, then returned to their own rates; the
        /// trigger stage and the output are paired per index.
        /// </summary>
        public TriggerAcquisition(IProlongingAcquisition<IVariable<double>> acquisition, TimeSpan history, TriggerCombination combination)
            : base(new TriggerVariable[acquisition.Count])
        {
            var syncAcquisition = new SyncAcquisition(acquisition);
            var coreTriggerAcquisition = new CoreTriggerAcquisition(syncAcquisition, history, combination);
            _acquisition = new DesyncAcquisition(coreTriggerAcquisition);
            for (var i = 0; i < acquisition.Count; i++)
            {
                this.Items[i] = new TriggerVariable(coreTriggerAcquisition[i], _acquisition[i]);
            }
        }

        public TriggerAcquisition(IProlongingAcquisition<IVariable<double>> source, TimeSpan history)
            : this(source, history, TriggerCombination.And) { }

        public TriggerAcquisition(IProlongingAcquisition<IVariable<double>> source, TriggerCombination combination)
            : this(source, TimeSpan.Zero, combination) { }

        public TriggerAcquisition(IProlongingAcquisition<IVariable<double>> source)
            : this(source, TimeSpan.Zero, TriggerCombination.And) { }

        public void Dispose() => _acquisition.Dispose();

        public bool Acquire(TimeSpan duration) => _acquisition.Acquire(duration);

        public void Disable() => _acquisition.Disable();
    }
}
