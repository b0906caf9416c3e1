using System.Diagnostics.CodeAnalysis;
using Melbenex.Acquisitions;

namespace Melbenex.Bode {
  /// <summary>
  /// <para>This class provides the frequency response specification to be measured.</para>
  /// </summary>
  public class StimulusInfo {
    /// <summary>
    /// Initializes a new instance of the <see cref="StimulusInfo" /> class.
    /// </summary>
    /// <param name="input">The stimulation signal info.</param>
    /// <param name="defaultValue">The default amplitude value.</param>
    /// <param name="measuringPoint">The measuring point for computing the bode diagram.</param>
    public StimulusInfo(IVariableInfo input, double defaultValue, IVariable measuringPoint) {
      Input = input;
      DefaultValue = defaultValue;
      MeasuringPoint = measuringPoint;
    }

    /// <summary>
    /// Describes the stimulated signal; the measured response is compared against this input.
    /// </summary>
    public IVariableInfo Input { get; }

    /// <summary>
    /// Starting amplitude; the auto-ranging sweep scales it by powers of the range scale.
    /// </summary>
    public double DefaultValue { get; }

    /// <summary>
    /// Gets the test signal's measuring point or <see langword="null"/> if none is available.
    /// </summary>
    public IVariable MeasuringPoint { get; }
  }
}
