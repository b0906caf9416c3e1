using System.ComponentModel;

namespace Melbenex.Tam.Modules {

	/// <summary>
	/// Tune and test move the axes
	/// </summary>
	[Description("Tune and test move the axes")]
	public sealed class AxisGroup : TamModule {

		/// <summary>
		/// Initializes a new instance of the <see cref="AxisGroup"/> class.
		/// </summary>
		/// <param name="parentDevice">
		/// The parent <see cref="ITamDevice"/>.
		/// </param>
		public AxisGroup(ITamDevice parentDevice)
			: base((IModuleComponentParent)parentDevice, "Axis Group", "Container for multiple axis modules") {
			// Creates one child module per drive axis, named after its one-based index, e.g. index
			// 0 becomes "Axis1".
			if (parentDevice is ITamDrive tamDrive) {
				foreach (var axis in tamDrive.Axes) {
					var axisIndex = axis.AxisIndex;
					AddChild(new Axis(this, "Axis" + (axisIndex + 1), axisIndex));
				}
			}
		}

		/// <summary>
		/// Gets the first axis object.
		/// </summary>
		[Browsable(false)]
		public Axis Axis1 => Nodes.Count <= 0 ? null : this[0] as Axis;

		/// <summary>
		/// Gets the second axis object.
		/// </summary>
		[Browsable(false)]
		public Axis Axis2 => Nodes.Count <= 1 ? null : this[1] as Axis;

		#region AxesManager

		/// <summary>
		/// Determines whether a tool is public compatible to the device. Used internally
		/// by the TriaLink Studio.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool IsCompatibleWith(ITamDevice device) => Axis.IsCompatibleWith(device);
		/// <summary>
		/// Determines whether this module is applicable to the <paramref name="tamDevice"/>.
		/// </summary>
		/// <param name="tamDevice">The tam device.</param>
		/// <returns>Returns <c>true</c> if applicable.</returns>
		public static bool IsApplicableTo(ITamDevice tamDevice) {
			// This is the reverse of Axis.IsApplicableTo, so a drive gets either one axis module
			// or this group, never both.
			return tamDevice is ITamDrive tamDrive && tamDrive.Axes.Count > 0 && Axis.IsDualDrive(tamDrive);
		}

		#endregion AxesManager
	}
}
