using System;
using System.Drawing;

namespace Melbenex.Tam.Modules.UI {
    /// <summary>
    /// These arguments are passed when the <see cref="FormMain.AxisStateChanged"/> event is raised.
    /// </summary>
    /// <seealso cref="FormMain.AxisStateChanged"/>
    internal sealed class AxisStateEventArgs {
        /// <summary>
        /// Immutable snapshot for display: state, position and unit arrive as ready-formatted
        /// strings, with the color to paint the state text in.
        /// </summary>
        public AxisStateEventArgs(string state, string position, string positionUnit, Color stateForeColor) {
            State = state;
            Position = position;
            PositionUnit = positionUnit;
            StateForeColor = stateForeColor;
        }
        public String State { get; }
        public String Position { get; }
        public String PositionUnit { get; }
        public Color StateForeColor { get; }
    }
}
