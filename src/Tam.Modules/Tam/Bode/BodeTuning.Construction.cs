namespace Melbenex.Tam.Bode
{
  using System.Collections.Generic;
  using System.Linq;
  using Melbenex.Bode;
  using Melbenex.Tam.Modules;
  using Melbenex.Tam.Registers;

  partial class BodeTuning
  {
    /// <summary>
    /// Initializes the Bode tuning of an axis. Without a parent module it is the module of
    /// <paramref name="parentDrive"/>.
    /// </summary>
    /// <param name="parentModule">The module holding the tuning, or <see langword="null"/>.</param>
    /// <param name="parentPropertyName">The property of <paramref name="parentModule"/> that gives the tuning.</param>
    /// <param name="parentDrive">The drive of the axis.</param>
    /// <param name="axisIndex">The zero-based index of the axis.</param>
    /// <param name="name">The name of the module.</param>
    BodeTuning(ITamModule parentModule, string parentPropertyName, ITamDrive parentDrive, int axisIndex, string name)
      : base((IModuleComponentParent)parentModule ?? (IModuleComponentParent)parentDrive,
          parentPropertyName ?? nameof(TamDevice.Module), name, DESCRIPTION) {
      _axisIndex = axisIndex;
      Spectra = new List<BodeSpectrum>();
      Controllers = CreateControllers(parentDrive.Axes[axisIndex]);
    }

    /// <summary>
    /// The position controllers of the axis in register order followed by its current controller,
    /// or <see langword="null"/> when the axis has no tunable controllers.
    /// </summary>
    static IList<Controller> CreateControllers(TamAxis axis) {
      Controller currentController;
      try {
        currentController = new CurrentController(axis);
      } catch (TamException) {
        return null;
      }

      var tagged = new List<IRegisterComponent>();
      axis.Register.FindTaggedComponents("AxisParameters.PositionControllerParameters", tagged);
      // The tag is inherited, so only the composites holding the controller gains are roots.
      var controllers = new List<Controller>();
      foreach (var root in tagged.OfType<RegisterComposite>().Where(c => c.Nodes.Any(n => n.Name == "Kr" || n.Name == "Kp"))) {
        controllers.Add(PositionController.Create(axis, root, controllers.Count, currentController));
      }
      if (controllers.Count == 0) {
        return null;
      }
      controllers.Add(currentController);
      return controllers.AsReadOnly();
    }
  }
}
