using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Melbenex.TriaLink;
using Melbenex.Tam.Subscriptions;
using Melbenex.Acquisitions;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Scales or shifts a variable's raw samples.
    /// </summary>
    internal class TamShrinkSegment<TSegment> : IVariableSegment<float> where TSegment : IVariableSegment<Float40> {
        protected TSegment Var { get; }

        public TimeSpan SamplingTime => Var.SamplingTime;

        public DateTime StartTime => Var.StartTime;

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        /// <summary>
        /// A sample that cannot be converted comes out as NoSampleValue, so the sequence keeps its
        /// length.
        /// </summary>
        public IEnumerator<float> GetEnumerator() {
            using (var enumerator = Var.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    // The incoming value might be invalid, in which case no sample value is delivered.
                    float value;
                    // Only overflow and format errors are caught; any other exception ends the
                    // enumeration.
                    try { value = enumerator.Current; } catch (OverflowException) { value = Acquisitions.DesignValues.NoSampleValue; } catch (FormatException) { value = Acquisitions.DesignValues.NoSampleValue; }
                    yield return value;
                }
            }
        }
        public int Count => Var.Count;
    }

    /// <summary>
    /// Provides a <see cref="IVariableSegment{T}"/> reading from a <see cref="IRawVariable"/>.
    /// </summary>
    /// <typeparam name="T">Value type.</typeparam>
    internal abstract class TamVarSegment<T,TRawVariable> : IVariableSegment<T> where T:struct, IConvertible where TRawVariable : IVariableSegment<TamValue32[]> {

        /// <summary>
        /// The converter gets the low raw array and the matching high raw array; without a high
        /// variable both arguments are the low array.
        /// </summary>
        protected abstract Func<TamValue32[], TamValue32[], T> GetValueConverter(int valueIndex, bool shrinkFloat40);

        public ISubscribable Source { get; }

        /// <summary>
        /// Sets the <see cref="IVariableSegment{TamValue32[]}"/> to read raw data from.
        /// </summary>
        /// <param name="rawVariable">The variable to read from.</param>
        /// <param name="valueIndex">The port (zero based) in the respective node word. Use last index for 40-bit variables.</param>
        public void AssignRawVariable(TRawVariable rawVariable, int valueIndex) {
            ValueIndex = valueIndex;
            RawVariableLow = rawVariable;
        }

        /// <summary>
        /// Sets the <see cref="IVariableSegment{TamValue32[]}"/> to read the higher 32 bits from.
        /// </summary>
        /// <param name="rawVariableHigh">The variable to read from.</param>
        public void AssignRawVariableHigh(TRawVariable rawVariableHigh) {
            Debug.Assert(rawVariableHigh != null);
            RawVariableHigh = rawVariableHigh;
        }

        protected int ValueIndex { get; private set; }

        protected TRawVariable RawVariableLow { get; private set; }
        protected TRawVariable RawVariableHigh { get; private set; }

        protected int SamplesPerPacket { get; }

        public TimeSpan SamplingTime {
            get {
                // When no raw source is set the sampling time is zero; StartTime has no such
                // guard.
                if (RawVariableLow is null)
                    return TimeSpan.Zero;
                return RawVariableLow.SamplingTime;
            }
        }

        public DateTime StartTime => RawVariableLow.StartTime;

        public bool ShrinkFloat40 { get; }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public virtual IEnumerator<T> GetEnumerator() {
            if (RawVariableLow is null)
                yield break;
            var convert = GetValueConverter(ValueIndex, ShrinkFloat40);

            // Each low-word sample is paired with the high-word sample at the same position.
            var seamless = RawVariableHigh is null ? RawVariableLow.Select(low => (low: low, high: low)) : RawVariableLow.Zip(RawVariableHigh, (low, high) => (low: low, high: high));
            foreach (var value in seamless) {
                T converted;
                try {
                    // The low and high parts are paired here; without a high variable both
                    // arguments are the same sample.
                    converted = convert(value.low, value.high);
                } catch (OverflowException) {
                    // A value that cannot be converted becomes default(T), which keeps the index
                    // positions.
                    converted = default;
                } catch (FormatException) {
                    converted = default;
                }
                yield return converted;
            }
        }

        /// <summary>
        /// Count follows the low variable only, even when a high variable is assigned.
        /// </summary>
        public virtual int Count => RawVariableLow?.Count ?? 0;
    }

    /// <summary>
    /// Provides a <see cref="IVariableSegment{T}"/> reading from <see cref="TamVarSegment.RawVariableLow"/>.
    /// </summary>
    /// <typeparam name="T">Value type.</typeparam>
    internal sealed class TamVarSegment<T> : TamVarSegment<T, IVariableSegment<TamValue32[]>> where T : struct, IConvertible {
        protected override Func<TamValue32[], TamValue32[], T> GetValueConverter(int valueIndex, bool shrinkFloat40) =>
            ISubscriptionVariableExtension.CreateLowerType<T>(valueIndex, shrinkFloat40);
    }

    internal sealed class TamVarSegment : TamVarSegment<double, IVariableSegment<TamValue32[]>> {
        protected override Func<TamValue32[], TamValue32[], double> GetValueConverter(int valueIndex, bool shrinkFloat40) =>
            ISubscriptionVariableExtension.CreateLowerType<double>(valueIndex, shrinkFloat40);
    }

    internal sealed class TamVar : TamBaseVar<double> {
        internal static Func<TamValue32[], TamValue32[], double> GetValueConverter(ISubscribable source, int valueIndex, bool shrinkFloat40) =>
            ISubscriptionVariableExtension.CreateLowerType<double>(valueIndex, shrinkFloat40);

        protected override IVariableSegment<double> CreateSegment(IVariableSegment<TamValue32[]> rawVariableLow, IVariableSegment<TamValue32[]> rawVariableHigh) {
            // A null low source gets the non-generic double segment; any other source gets the
            // generic one.
            var var = rawVariableLow is null ? (TamVarSegment<double, IVariableSegment<TamValue32[]>>)new TamVarSegment() : new TamVarSegment<double>();
            var.AssignRawVariable(rawVariableLow, ValueIndex);
            var.AssignRawVariableHigh(rawVariableHigh);
            return var;
        }

        protected override Func<TamValue32[], TamValue32[], double> GetValueConverter(int valueIndex, bool shrinkFloat40) => GetValueConverter(Source, valueIndex, shrinkFloat40);
    }

    /// <summary>
    /// Raw samples of a periodically published segment of TAM memory.
    /// </summary>
    /// <typeparam name="T">Value type.</typeparam>
    internal sealed class TamVar<T> : TamBaseVar<T> where T : struct, IConvertible {

        /// <summary>
        /// Gets the register device that this variable reads from.
        /// </summary>
        /// <remarks>
        /// Null value indicates that this variable does not originate from a register.
        /// </remarks>
        internal ITamReadonlyRegister<T> Source { get; }
        protected override Func<TamValue32[], TamValue32[], T> GetValueConverter(int valueIndex, bool shrinkFloat40) => ISubscriptionVariableExtension.CreateLowerType<T>(valueIndex, shrinkFloat40);

        protected override IVariableSegment<T> CreateSegment(IVariableSegment<TamValue32[]> rawVariableLow, IVariableSegment<TamValue32[]> rawVariableHigh) {
            var var = new TamVarSegment<T>();
            var.AssignRawVariable(rawVariableLow, ValueIndex);
            var.AssignRawVariableHigh(rawVariableHigh);
            return var;
        }
    }

    internal abstract class TamBaseVar<T> : TamVarSegment<T, IVariable<TamValue32[]>>, ITamVariable<T> where T : struct, IConvertible {

        protected abstract IVariableSegment<T> CreateSegment(IVariableSegment<TamValue32[]> rawVariableLow, IVariableSegment<TamValue32[]> rawVariableHigh);

        public TimeSpan DesiredSamplingTime { get; }

        public IVariableInfo Info { get; }

        /// <summary>
        /// Float40 shrinking gives a series that is not regular.
        /// </summary>
        public bool IsRegular => !ShrinkFloat40;

        public IEnumerable<IVariableSegment<T>> Segments {
            get {
                // The shrink variable reads from both variables, thus we cannot take segments of them individually.
                if (RawVariableLow is null)
                    return Enumerable.Empty<IVariableSegment<T>>();
                // Shrinking reads both raw variables together, so the result is a single segment.
                if (ShrinkFloat40)
                    return new[] { CreateSegment(RawVariableLow, RawVariableHigh) };
                // Each low raw segment becomes one typed segment, paired with the matching high segment if any.
                var wholeSegments = RawVariableHigh is null ? RawVariableLow.Segments.Select(seg => CreateSegment(seg, null)) : RawVariableLow.Segments.Zip(RawVariableHigh.Segments, (low, high) => CreateSegment(low, high));
                return wholeSegments;
            }
        }

        /// <summary>
        /// Count comes from the low raw variable only.
        /// </summary>
        public override int Count => RawVariableLow?.Count ?? 0;

        /// <summary>
        /// This is sealed so that enumeration always uses the shared conversion path.
        /// </summary>
        public sealed override IEnumerator<T> GetEnumerator() => base.GetEnumerator();
    }

    /// <summary>
    /// Raw samples of a periodically published segment of TAM memory.
    /// </summary>
    [Obsolete("Replace this type with ITamVariable<double>.", error: true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed partial class TamVariable: ITamVariable<double> {

        /// <summary>
        /// Gets the registe device that this variable reads from.
        /// </summary>
        /// <remarks>
        /// Null value indicates that this variable does not originate from a register.
        /// </remarks>
        public ISubscribable Source => Lower.Source;
        /// <summary>
        /// Gets the sampling time configured for this variable.
        /// </summary>
        public TimeSpan DesiredSamplingTime => Lower.DesiredSamplingTime;

        /// <summary>
        /// Every member forwards to Lower, and the type is kept only so old references still
        /// compile.
        /// </summary>
        public bool ShrinkFloat40 => Lower.ShrinkFloat40;

        /// <summary>
        /// Sets the raw variable to read raw data from.
        /// </summary>
        /// <param name="rawVariable">The variable to read from.</param>
        /// <param name="valueIndex">The port (zero based) in the respective node word. Use last index for 40-bit variables.</param>
        public void AssignRawVariable(IVariable<TamValue32[]> rawVariable, int valueIndex) => Lower.AssignRawVariable(rawVariable, valueIndex);

        /// <summary>
        /// Sets the raw variable to read the higher 32 bits from.
        /// </summary>
        /// <param name="rawVariableHigh">The variable to read from.</param>
        public void AssignRawVariableHigh(IVariable<TamValue32[]> rawVariableHigh) => Lower.AssignRawVariableHigh(rawVariableHigh);

        public TimeSpan SamplingTime => Lower.SamplingTime;

        public DateTime StartTime => Lower.StartTime;

        public int Count => Lower.Count;

        IVariableInfo IVariable.Info => Lower.Info;

        public bool IsRegular => Lower.IsRegular;

        public IEnumerable<IVariableSegment<double>> Segments => Lower.Segments;

        public IEnumerator<double> GetEnumerator() => Lower.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Raw samples of a periodically published segment of TAM memory.
    /// </summary>
    [Obsolete("Replace this type with ITamVariable<T>.", error: true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed partial class TamVariable<T> : ITamVariable<T> where T : struct, IConvertible {

        /// <summary>
        /// Gets the registe device that this variable reads from.
        /// </summary>
        /// <remarks>
        /// Null value indicates that this variable does not originate from a register.
        /// </remarks>
        public ISubscribable Source => Lower.Source;
        /// <summary>
        /// Gets the sampling time configured for this variable.
        /// </summary>
        public TimeSpan DesiredSamplingTime => Lower.DesiredSamplingTime;

        /// <summary>
        /// Every member forwards to Lower, as in the non-generic type.
        /// </summary>
        public bool ShrinkFloat40 => Lower.ShrinkFloat40;

        /// <summary>
        /// Sets the raw variable to read raw data from.
        /// </summary>
        /// <param name="rawVariable">The variable to read from.</param>
        /// <param name="valueIndex">The port (zero based) in the respective node word. Use last index for 40-bit variables.</param>
        public void AssignRawVariable(IVariable<TamValue32[]> rawVariable, int valueIndex) => Lower.AssignRawVariable(rawVariable, valueIndex);

        /// <summary>
        /// Sets the raw variable to read the higher 32 bits from.
        /// </summary>
        /// <param name="rawVariableHigh">The variable to read from.</param>
        public void AssignRawVariableHigh(IVariable<TamValue32[]> rawVariableHigh) => Lower.AssignRawVariableHigh(rawVariableHigh);

        public TimeSpan SamplingTime => Lower.SamplingTime;

        public DateTime StartTime => Lower.StartTime;

        public int Count => Lower.Count;

        IVariableInfo IVariable.Info => Lower.Info;

        public bool IsRegular => Lower.IsRegular;

        public IEnumerable<IVariableSegment<T>> Segments => Lower.Segments;

        public IEnumerator<T> GetEnumerator() => Lower.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
