using NationalInstruments.UI;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Melbenex.Acquisitions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Scope.Configuration {

    /// <summary>
    /// Provides a mechanism to trigger the TamScope before the completion of a set number of data points is acquired.
    /// </summary>
    /// <remarks>
    /// backing type of <see cref="XYGraph.Cursors"/> and thus serialization type of <see cref="XYGraph.Cursors"/>
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class Trigger : Cursor {

        /// <summary>
        /// The runtime trigger this wrapper edits; every serialized property reads and writes
        /// through it, so it is shared with the base cursor passed the same object.
        /// </summary>
        private readonly Melbenex.Tam.Scope.Trigger _configuredTrigger;

        internal Trigger(Melbenex.Tam.Scope.Trigger trigger) : base(trigger) {
            _configuredTrigger = trigger;
        }

        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <remarks>
        /// Deserialization ctor.
        /// </remarks>
        public Trigger() : this(new Melbenex.Tam.Scope.Trigger()) {
        }

        /// <summary>
        /// Activation state.
        /// </summary>
        [DefaultValue(false), XmlAttribute]
        public bool Active {
            // Activation is never persisted or applied: it always reads false and writes are
            // dropped, so the attribute stays at its default.
            get { return false; }
            set { }
        }

        ///<summary>
        /// Gets or sets the trigger condition.
        /// </summary>
        [DefaultValue("Off")]
        [XmlAttribute]
        public string Condition {
            get {
                var slope = _configuredTrigger.Slope;
                // Slopes other than the two value-change ones are written under their
                // PublicationCommand name, so files read by older builds keep the names they knew.
                return IsBackwardsCompatible(slope)
                    ? ((PublicationCommand)slope).ToString() : slope.ToString();
            }
            set {
                try {
                    // Parsing is case-sensitive and accepts numeric text, so "3" maps to whatever
                    // Slope has the value 3.
                    _configuredTrigger.Slope = (Slope)Enum.Parse(typeof(Slope), value);
                }
                catch (ArgumentException) {
                    // Rethrown with the rejected text so a bad value in a loaded file names
                    // itself; the original exception is not kept as inner.
                    throw new ArgumentException("Trigger slope " + value + " does not exist.");
                }
            }
        }

        /// <summary>
        /// True when the slope can be written as a PublicationCommand name; only ValueChange1 and
        /// ValueChange2 cannot.
        /// </summary>
        internal static bool IsBackwardsCompatible(Slope value) {
            switch (value) {
                case Slope.ValueChange1:
                case Slope.ValueChange2:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Gets or sets the snap mode of the cursor.
        /// </summary>
        [XmlAttribute]
        public override CursorSnapMode SnapMode {
            // Snap mode is fixed at the enum default and setting it does nothing, so serialized
            // values are ignored.
            get { return default(CursorSnapMode); }
            set { }
        }

        /// <summary>
        /// The base applies the cursor settings first, then the graph receives the same trigger
        /// object, not a copy.
        /// </summary>
        internal override void Apply(GraphControl configuredGraph) {
            base.Apply(configuredGraph);

            configuredGraph.Trigger = _configuredTrigger;
        }
    }
}
