namespace Melbenex.Tam.Bode
{
  using System;
  using System.Collections.Generic;
  using Melbenex.Acquisitions;
  using Melbenex.Collections;
  using Melbenex.Tam.Acquisitions;
  using Melbenex.Tam.Registers;
  using Melbenex.Diagnostics;
  using Melbenex.TriaLink;

  /// <summary>
  /// A subtype of <see cref="ITamVariable{Double}"/>
  /// that represents an encoder's count as position.
  /// </summary>
  internal abstract class EncoderCounterVariable<T> : ITamVariable<double>
  {
    internal const string PositionUnit = "u";

    readonly ITamVariable<T> _var;
    readonly VariableInfo _info;
    readonly double _positionResolution;

    /// <inheritdoc/>
    public abstract IEnumerator<double> GetEnumerator();

    /// <seealso href="\gdev_help?key=Routine.EncoderCounterVariable.ctor"/>
    protected EncoderCounterVariable(ITamVariable<T> @var, double positionResolution) {
      _var = @var;
      // The position variable keeps the raw variable's address but reports its own name and unit.
      _info = new VariableInfo("Position", PositionUnit, @var.Info.Address);
      _positionResolution = positionResolution;
    }

    /// <seealso href="\gdev_help?key=Routine.EncoderCounterVariable.RawVariable"/>
    protected ITamVariable<T> RawVariable => _var;

    /// <seealso href="\gdev_help?key=Routine.EncoderCounterVariable.PositionResolution"/>
    protected double PositionResolution => _positionResolution;

    IEnumerable<IVariableSegment<double>> ISegmentedVariable<IVariableSegment<double>>.Segments {
      // Each raw segment is wrapped one by one, so segment boundaries, and therefore gaps, stay
      // the same as the raw variable's.
      get {
        // Values come from this variable's own enumerator, so they carry the same offset and
        // resolution as the position values.
        using (IEnumerator<double> e = GetEnumerator()) {
          foreach (IVariableSegment<T> s in _var.Segments) {
            double[] values = new double[s.Count];
            for (int i = 0; i < values.Length && e.MoveNext(); i++) { values[i] = e.Current; }
            yield return new Segment<T>(s, values);
          }
        }
      }
    }
    /// <inheritdoc/>
    public int Count => _var.Count;
    TimeSpan ITamVariable.DesiredSamplingTime => _var.DesiredSamplingTime;
    IVariableInfo IVariable.Info => _info;
    bool ISegmentedVariable<IVariableSegment<double>>.IsRegular => _var.IsRegular;
    TimeSpan IVariableSegment.SamplingTime => _var.SamplingTime;
    bool ITamVariable.ShrinkFloat40 => _var.ShrinkFloat40;
    Subscriptions.ISubscribable ITamVariable.Source => _var.Source;
    DateTime IVariableSegment.StartTime => _var.StartTime;

    void ITamVariable.AssignRawVariable(IVariable<TamValue32[]> rawVariable, int valueIndex) => _var.AssignRawVariable(rawVariable, valueIndex);
    void ITamVariable.AssignRawVariableHigh(IVariable<TamValue32[]> rawVariableHigh) => _var.AssignRawVariableHigh(rawVariableHigh);
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
  }

  /// <summary>
  /// Represents an encoder's count as position.
  /// </summary>
  internal sealed class QuadEncoderCounterVariable : EncoderCounterVariable<Int32>
  {
    /// <seealso href="\gdev_help?key=Routine.QuadEncoderCounterVariable.ctor"/>
    public QuadEncoderCounterVariable(ITamVariable<Int32> @var, double pitch) : base(@var, pitch) { }
    /// <inheritdoc/>
    public override IEnumerator<double> GetEnumerator() => new IntQuadEnumerator(this);

    /// <summary>
    /// A subtype of <see cref="IEnumerator{Double}"/>
    /// </summary>
    sealed class IntQuadEnumerator : IEnumerator<double>
    {
      readonly IEnumerator<int> _enumerator;
      readonly double _positionResolution;
      bool _initialized;
      long _current;
      int _count;

      /// <seealso href="\gdev_help?key=Routine.IntQuadEnumerator.ctor"/>
      public IntQuadEnumerator(QuadEncoderCounterVariable @var) {
        _enumerator = @var.RawVariable.GetEnumerator();
        _positionResolution = @var.PositionResolution;
      }
      /// <inheritdoc/>
      public void Dispose() => _enumerator.Dispose();
      /// <inheritdoc/>
      public double Current { get; private set; }
      object System.Collections.IEnumerator.Current => Current;
      /// <inheritdoc/>
      public bool MoveNext() {
        bool result = _enumerator.MoveNext();
        if (result) {
          // Positions are measured from the first sample, so the first value is always zero
          // regardless of the raw encoder count.
          int current = _enumerator.Current;
          if (!_initialized) {
            _initialized = true;
            _count = current;
          }
          // The difference is taken in int arithmetic, so a counter that wraps from int.MaxValue
          // to int.MinValue gives a step of +1 instead of a huge jump, and the 64-bit accumulator
          // keeps the unwrapped position. For example, 2147483647 followed by -2147483648 adds 1.
          _current += (current - _count);
          _count = current;
          // Position is the accumulated count times the resolution; with a resolution of 0.5 and
          // an accumulated count of 10, Current is 5.0.
          Current = _positionResolution * _current;
        }
        return result;
      }
      /// <inheritdoc/>
      public void Reset() {
        _enumerator.Reset();
        // The accumulator is left alone here, and MoveNext sets its new base point only through
        // _count; without a zeroed _current, values after Reset would carry the previous run's
        // offset.
        _initialized = false;
      }
    }
  }

  /// <summary>
  /// Represents an encoder's count as position.
  /// </summary>
  internal sealed class LongEncoderCounterVariable : EncoderCounterVariable<Int64>
  {
    /// <seealso href="\gdev_help?key=Routine.LongEncoderCounterVariable.ctor"/>
    public LongEncoderCounterVariable(ITamVariable<Int64> @var, double pitch) : base(@var, pitch) { }
    /// <inheritdoc/>
    public override IEnumerator<double> GetEnumerator() => new LongEnumerator(this);

    /// <summary>
    /// A subtype of <see cref="IEnumerator{Double}"/>.
    /// </summary>
    sealed class LongEnumerator : IEnumerator<double>
    {
      readonly IEnumerator<Int64> _enumerator;
      readonly double _positionResolution;
      bool _initialized;
      long _offset;

      /// <seealso href="\gdev_help?key=Routine.LongEnumerator.ctor"/>
      public LongEnumerator(LongEncoderCounterVariable @var) {
        _enumerator = @var.RawVariable.GetEnumerator();
        _positionResolution = @var.PositionResolution;
      }
      /// <summary>
      /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
      /// </summary>
      public void Dispose() => _enumerator.Dispose();
      /// <summary>
      /// Gets the element in the collection at the current position of the enumerator. 
      /// </summary>
      public double Current { get; private set; }
      object System.Collections.IEnumerator.Current => Current;
      /// <inheritdoc/>
      public bool MoveNext() {
        bool result = _enumerator.MoveNext();
        if (result) {
          // The 64-bit counter is treated as not wrapping, so it needs no delta accumulation; the
          // position is the plain distance from the first sample.
          long current = _enumerator.Current;
          if (!_initialized) {
            _initialized = true;
            _offset = current;
          }
          // With an offset of 1000, a raw count of 1200 and a resolution of 0.01, Current is 2.0.
          Current = _positionResolution * (current - _offset);
        }
        return result;
      }
      /// <summary>
      /// Sets the enumerator to its initial position, which is before the first element in the collection.
      /// </summary>
      public void Reset() {
        _enumerator.Reset();
        _initialized = false;
      }
    }
  }

  /// <summary>
  /// A subtype of <see cref="IVariableSegment{Double}"/>
  /// that contains a <see cref="IVariableSegment{S}"/>.
  /// </summary>
  internal sealed class Segment<S> : IVariableSegment<double>
  {
    readonly IVariableSegment<S> _segment;
    readonly double[] _values;
    /// <seealso href="\gdev_help?key=Routine.Segment.ctor"/>
    public Segment(IVariableSegment<S> segment) {
      _segment = segment;
    }
    /// <summary>
    /// Creates a segment whose values are already converted.
    /// </summary>
    public Segment(IVariableSegment<S> segment, double[] values) : this(segment) {
      _values = values;
    }
    /// <summary>
    /// The number of elements of the segment.
    /// </summary>
    public int Count => _segment.Count;
    /// <summary>
    /// Gets the derived sampling time.
    /// </summary>
    public TimeSpan SamplingTime => _segment.SamplingTime;
    /// <summary>
    /// Gets the true sampling time.
    /// </summary>
    public DateTime StartTime => _segment.StartTime;
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    /// <inheritdoc/>
    public IEnumerator<double> GetEnumerator() {
      if (_values != null) {
        foreach (double d in _values) { yield return d; }
        yield break;
      }
      foreach (S v in _segment) {
        // Without converted values, segment values are converted one by one with invariant culture and, unlike the
        // enumerators above, without offset or resolution scaling, so they are raw counts.
        yield return (double)Convert.ChangeType(v, typeof(double), System.Globalization.CultureInfo.InvariantCulture);
      }
    }
  }
}
