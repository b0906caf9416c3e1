using Melbenex.Acquisitions;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Bode {
  /// <summary>
  /// Represents a controller that has translation registers.
  /// </summary>
  /// <seealso cref="IRegisterSet"/>
  internal interface IControllerTranslation {
    /// <summary>
    /// Gets the base controller on top of which this controller applies translations.
    /// </summary>
    Controller BaseController { get; }
    /// <summary>
    /// Gets the cache of the base controller.
    /// </summary>
    IRegisterSet BaseCache { get; }
    /// <summary>
    /// Computes and set the required cache values for transition
    /// from this controller to the base controller.
    /// </summary>
    /// <param name="muteCache">Position is simulated.</param>
    void Forward(bool muteCache = false);
    /// <summary>
    /// Sets translation values of the base controller reflecting
    /// current cache values.
    /// </summary>
    /// <param name="muteCache">Position is simulated.</param>
    void Backward(bool muteCache = false);
    /// <summary>
    /// Extends a transition in such a way that cache modification won't affect
    /// the registers of the base controller.
    /// </summary>
    void BeginForwardNoCache();
    /// <summary>
    /// Reverts changes made by <see cref="BeginForwardNoCache"/>.
    /// </summary>
    void EndForwardNoCache();
    /// <summary>
    /// Extends a transition in such a way that registers of the base
    /// controller won't affect cache values.
    /// </summary>
    void BeginBackwardNoCache();
    /// <summary>
    /// Reverts changes made by <see cref="BeginBackwardNoCache"/>.
    /// </summary>
    void EndBackwardNoCache();
  }
}
