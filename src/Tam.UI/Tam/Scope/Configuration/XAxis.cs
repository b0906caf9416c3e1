using NationalInstruments.UI;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Scope.Configuration {

    /// <summary>
    /// Represents an XY axis on an XY Graph.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class XAxis : Axis {

        /// <summary>
        /// Passes false as the base flag; the YAxis wrapper lets callers choose this flag instead.
        /// </summary>
        internal XAxis(Melbenex.Tam.Scope.XAxis xAxis)
            : base(xAxis, false) {
            // Kept so the axis-specific properties below can reach the runtime axis after
            // construction.
            ConfiguredXAxis = xAxis;
        }

        /// <summary>
        /// Creates a new instance
        /// </summary>
        /// <remarks>
        /// Deserialization ctor.
        /// </remarks>
        public XAxis() : this(new Melbenex.Tam.Scope.XAxis()) {}

        /// <summary>
        /// All XML properties below forward to this object, so serialized values live only in the
        /// runtime axis.
        /// </summary>
        internal Melbenex.Tam.Scope.XAxis ConfiguredXAxis { get; }

        /// <summary>
        /// Identity of this axis.
        /// </summary>
        [XmlAttribute]
        public Guid Id {
            // The identity round-trips through XML so plots can be linked back to this axis after
            // loading.
            get { return ConfiguredXAxis.Id; }
            set { ConfiguredXAxis.Id = value; }
        }

        /// <summary>
        /// Gets or sets the position of the axis title, relative to axis labels.
        /// </summary>
        [XmlAttribute]
        public XAxisPosition CaptionPosition {
            get { return ConfiguredXAxis.CaptionPosition; }
            set { ConfiguredXAxis.CaptionPosition = value; }
        }

        /// <summary>
        /// Gets or sets the minimum height of the axis, in pixels.
        /// </summary>
        [XmlAttribute]
        public int MinimumHeight {
            get { return ConfiguredXAxis.MinimumHeight; }
            set { ConfiguredXAxis.MinimumHeight = value; }
        }

        /// <summary>
        /// Gets or sets the position of the axis.
        /// </summary>
        [XmlAttribute]
        public XAxisPosition Position {
            get { return ConfiguredXAxis.Position; }
            set { ConfiguredXAxis.Position = value; }
        }
    }
}
