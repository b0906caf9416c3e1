using System.Reflection;
using System.Windows.Forms;

namespace Melbenex.Tam.UI.Native
{
    /// <summary>
    ///     Access to the inner grid view of a <see cref="PropertyGrid"/>.
    /// </summary>
    static class PropertyGridExtensions
    {
        /// <summary>
        ///     Moves the splitter between the labels and the values of a property grid.
        /// </summary>
        /// <param name="propertyGrid">The property grid.</param>
        /// <param name="width">The width of the label column in pixels.</param>
        /// <remarks>
        ///     The grid view is not public: it is the control inside the grid that offers the
        ///     non-public MoveSplitterTo method (.NET Framework) or the SplitterLocation property
        ///     (Mono). A grid without either keeps its splitter.
        /// </remarks>
        public static void SetLabelWidth(this PropertyGrid propertyGrid, int width)
        {
            const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (Control control in propertyGrid.Controls)
            {
                var type = control.GetType();
                var moveSplitterTo = type.GetMethod("MoveSplitterTo", Flags, null, new[] { typeof(int) }, null);
                if (moveSplitterTo != null)
                {
                    moveSplitterTo.Invoke(control, new object[] { width });
                    return;
                }
                var splitterLocation = type.GetProperty("SplitterLocation", Flags);
                if (splitterLocation != null && splitterLocation.CanWrite && splitterLocation.PropertyType == typeof(int))
                {
                    splitterLocation.SetValue(control, width, null);
                    return;
                }
            }
        }
    }
}
