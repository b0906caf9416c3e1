namespace Melbenex.Tam.Bode {
  /// <summary>
  /// Represents a position controller.
  /// </summary>
  /// <seealso cref="Melbenex.Tam.Bode.IControllerTranslation" />
  internal interface IBasePositionController {
    /// <summary>
    /// Returns the velocity controller.
    /// </summary>
    /// <returns>The velocity controller.</returns>
    Controller CreateVelocityController();

    /// <summary>
    /// Returns the additive time constant position controller.
    /// </summary>
    /// <returns>The additive time constant position controller.</returns>
    Controller CreateAdditiveTimeConstantPositionController();
  }
}
