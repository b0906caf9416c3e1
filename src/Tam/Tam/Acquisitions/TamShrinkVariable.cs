/*
 * Presents an ITamVariable<Float40> as an ITamVariable<float>. Metadata and raw-variable
 * assignment go straight to the wrapped variable, and samples are converted through the inherited
 * TamShrinkSegment enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Acquisitions;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

    sealed class TamShrinkVariable : TamShrinkSegment<ITamVariable<Float40>>, ITamVariable<float> {

        public TamShrinkVariable(ITamVariable<Float40> @var) : base(@var) { }

        #region Implementation of ITamVariable

        public ISubscribable Source => Var.Source;

        public bool ShrinkFloat40 => Var.ShrinkFloat40;

        public TimeSpan DesiredSamplingTime => Var.DesiredSamplingTime;

        public IVariableInfo Info => Var.Info;

        public bool IsRegular => Var.IsRegular;

        /// <summary>
        /// Raw data is assigned to the wrapped variable, and this view reads it back through the
        /// wrapped variable's samples.
        /// </summary>
        public void AssignRawVariable(IVariable<TamValue32[]> rawVariable, int valueIndex) {
            Var.AssignRawVariable(rawVariable, valueIndex);
        }

        public void AssignRawVariableHigh(IVariable<TamValue32[]> rawVariableHigh) {
            Var.AssignRawVariableHigh(rawVariableHigh);
        }

        #endregion

        #region Implementation of ISegmentedVariable<IVariableSegment<float>>

        /// <summary>
        /// Computed lazily: each enumeration queries Var.Segments again and wraps every segment in
        /// a new TamShrinkSegment.
        /// </summary>
        public IEnumerable<IVariableSegment<float>> Segments => Var.Segments.Select(seg => {
            IVariableSegment<float> result = new TamShrinkSegment<IVariableSegment<Float40>>(seg);
            return result;
        });

        #endregion

    }

}
