using NationalInstruments.UI;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Scope.Configuration {

    /// <summary>
    /// Represents a Y axis on an XY Graph.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class YAxis : Axis {

        /// <summary>
        /// roundTrip is passed through to the base; the parameterless ctor always uses false.
        /// </summary>
        internal YAxis(Melbenex.Tam.Scope.YAxis yAxis, bool roundTrip)
            : base(yAxis, roundTrip) {
            // All XML properties below forward to this object, so serialized values live only in
            // the runtime axis.
            ConfiguredYAxis = yAxis;
        }

        /// <summary>
        /// Creates a new instance
        /// </summary>
        /// <remarks>
        /// Serialization ctor.
        /// </remarks>
        public YAxis() : this(new Melbenex.Tam.Scope.YAxis(), false) {
        }

        internal Melbenex.Tam.Scope.YAxis ConfiguredYAxis { get; }

        /// <summary>
        /// Identity of this axis.
        /// </summary>
        [XmlAttribute]
        public System.Guid Id {
            // The identity round-trips through XML so plots can be linked back to this axis after
            // loading.
            get { return ConfiguredYAxis.Id; }
            set { ConfiguredYAxis.Id = value; }
        }

        /// <summary>
        /// Gets or sets the position of the axis title, relative to axis labels.
        /// </summary>
        [XmlAttribute]
        public YAxisPosition CaptionPosition {
            get { return ConfiguredYAxis.CaptionPosition; }
            set { ConfiguredYAxis.CaptionPosition = value; }
        }

        /// <summary>
        /// Gets or sets the minimum width of the axis, in pixels.
        /// </summary>
        [XmlAttribute]
        public int MinimumWidth {
            get { return ConfiguredYAxis.MinimumWidth; }
            set { ConfiguredYAxis.MinimumWidth = value; }
        }

        /// <summary>
        /// Gets or sets the position of the axis.
        /// </summary>
        [XmlAttribute]
        public YAxisPosition Position {
            get { return ConfiguredYAxis.Position; }
            set { ConfiguredYAxis.Position = value; }
        }
    }
}
