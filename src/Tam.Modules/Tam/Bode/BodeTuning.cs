namespace Melbenex.Tam.Bode
{
  using System;
  using System.Collections.Generic;
  using Melbenex.Bode;
  using Melbenex.TamMath;
  using Melbenex.Tam;
  using Melbenex.Tam.Modules;
  using System.Windows.Forms;
  using System.ComponentModel;
  using Melbenex.Tam.Bode.UI;
  using Melbenex.Tam.Registers;

  /// <summary>
  /// Represents the Bode controller tuning in the controller context by associating one or
  /// more controller configurations with a Bode measurement data set.
  /// In the tuner graph, the Bode tuning is represented as a node
  /// where the edges incident to it are exactly the controller configurations
  /// associated with the Bode measurement data set.
  /// </summary>
  [Description("Controller tuning using Bode measurement data")]
  public sealed partial class BodeTuning : TamModule
  {
    const string DESCRIPTION = "Controller tuning using Bode measurement data";
    internal const string NAME = "Bode Tuning";

    readonly int _axisIndex;

    /// <seealso href="gdev_help?key=Routine.BodeTuning.ctor"/>
    internal BodeTuning(ITamModule parentModule, string parentPropertyName, int axisIndex, string name)
      : this(parentModule, parentPropertyName, ((IModuleComponentParent)parentModule).Device as ITamDrive, axisIndex, name) { }

    /// <seealso href="gdev_help?key=Routine.BodeTuning.ctor(GlobalServices.ITamDrive,System.Int32)"/>
    public BodeTuning(ITamDrive parentDrive, int axisIndex)
      : this(null, null, parentDrive, axisIndex, "Bode Tuning") { }

    /// <seealso href="gdev_help?key=Routine.BodeTuning.ctor(GlobalServices.ITamDevice)"/>
    public BodeTuning(ITamDevice parentDevice)
      : this(parentDevice as ITamDrive, 0) { }

    internal IList<Controller> Controllers { get; }

    ///<summary>
    /// The Bode axis which will be tuned.
    ///</summary>
    [Browsable(false)]
    public TamAxis Axis => ((ITamDrive)Device).Axes[_axisIndex];

    /// <summary>
    /// A list of Bode measurement data sets used to tune the controller(s).
    /// </summary>
    [Browsable(false)]
    public IList<BodeSpectrum> Spectra { get; }

    /// <summary>
    /// Retrieves whether this module can be added to the device.
    /// </summary>
    /// <param name="tamDevice">
    ///   A TAM device object.
    /// </param>
    public static bool IsApplicableTo(ITamDevice tamDevice) => false;

    /// <summary>
    /// Returns the highest measured frequency over all spectra, capped at the Nyquist limit of the
    /// controller's cycle, 0.5 / CycleTime. With a 125 µs cycle the cap is 4000 Hz.
    /// </summary>
    internal double GetMaximalFrequency(Controller controller) {
      // With no spectra this stays at double.MinValue, and the method then returns that value
      // instead of a frequency.
      double maximumFrequency = double.MinValue;

      foreach (BodeSpectrum spectrum in Spectra) {
        Vector frequencies = spectrum.Frequencies;
        // The last entry is taken as the maximum, so each spectrum's frequencies must be in
        // ascending order.
        maximumFrequency = Math.Max(maximumFrequency, frequencies[frequencies.Length - 1].Real);
      }

      return Math.Min(.5 / controller.CycleTime, maximumFrequency);
    }

    #region Overrides

    /// <inheritdoc/>
    public override bool ProvidesControl => true;

    /// <inheritdoc/>
    public override Control CreateControl() {
      return new BodeTuningControl(this);
    }
    #endregion
  }
}
