/*
 * Wraps a Float40 TAM variable and exposes it as a float variable. Source, sampling time, info and
 * raw-variable assignment are forwarded to the wrapped variable, and each of its raw segments is
 * wrapped in a TamShrinkSegment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Acquisitions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {
  internal sealed class TamShrinkVariable : TamShrinkSegment<ITamVariable<Float40>>, ITamVariable<float> {
    /// <summary>
    /// This is the wrapped variable's own source, one level further down.
    /// </summary>
    public Subscriptions.ISubscribable Source => base.Source.Source;

    #region JC
    /// <summary>
    /// True only when that source is an ITamBit of type Float40; any other source gives null, which
    /// compares as false.
    /// </summary>
    public bool ShrinkFloat40 => (Source as ITamBit)?.Type == TamValueType.Float40;
    #endregion JC

    public TimeSpan DesiredSamplingTime => base.Source.DesiredSamplingTime;

    public IVariableInfo Info => base.Source.Info;

    public bool IsRegular => Source.GetManager().SampleAssignment.IsRegular;

    public void AssignRawVariable(IVariable<TamValue32[]> rawVariable, int valueIndex) {
      ((TamVariableBase<TamValue32[]>)source.RawVariable).AssignRawVariable(rawVariable, valueIndex);
    }

    public void AssignRawVariableHigh(IVariable<TamValue32[]> rawVariableHigh) {
      base.Source.RawVariable.AssignRawVariableHigh(rawVariableHigh);
    }

    /// <summary>
    /// The mapping is lazy, so segments are wrapped each time the sequence is enumerated.
    /// </summary>
    public IEnumerable<IVariableSegment<float>> Segments =>
      source.RawVariable.Segments.Select(seg => (IVariableSegment<float>)new TamShrinkSegment<IVariableSegment<Float40>>(seg));
  }
}
