/*
 * Sets the size of one axis entry of AxisArray to 15280.
 */
#pragma warning disable 1591
namespace Melbenex.Tam.Rlid1 {
  internal sealed partial class AxisArray {
    private const uint _axisSingleSize = (uint)(15280);
  }
}

#pragma warning restore 1591
