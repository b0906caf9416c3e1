/*
 * Maps a Signal value to how a soft LED presents it: Warning and HardError show a resource image
 * instead of the LED, On lights it green, and any other value leaves it in the button face color.
 */
using System;
using System.Drawing;

namespace Melbenex.UI {
    internal static class SoftLedColor {
        internal static readonly Color None = SystemColors.ButtonFace;

        internal static readonly Color Green = Color.FromArgb(0, 175, 0);
    }

    internal struct SignalSpecification {
        public SignalSpecification(Signal signal) {
            Signal = signal;
        }

        public Signal Signal { get; }

        /// <summary>
        /// False exactly for the two signals that Image maps to a picture, so the LED and the image
        /// never both apply.
        /// </summary>
        public Boolean UseLed => Signal != Signal.Warning && Signal != Signal.HardError;

        public NationalInstruments.UI.LedStyle LedStyle => NationalInstruments.UI.LedStyle.Square3D;

        public Color LedColor => Signal == Signal.On ? SoftLedColor.Green : SoftLedColor.None;

        public Image Image {
            get {
                switch (Signal) {
                    case Signal.Warning:
                        return Tam.Modules.Properties.Resources.Warning;
                    case Signal.HardError:
                        return Tam.Modules.Properties.Resources.Error;
                    default:
                        return null;
                }
            }
        }
    }
}
