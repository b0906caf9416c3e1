using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope.Configuration {
    /// <summary>
    ///     Represents the minor and major tick divisions on a <see cref="NationalInstruments.UI.ScaleYAxis" />.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ScaleDivisions {

        /// <summary>
        /// Copies the current settings from a live chart axis so they can be edited or saved; Adapt
        /// writes them back in the same order.
        /// </summary>
        internal ScaleDivisions(NationalInstruments.UI.ScaleDivisions divisions) {
            Base = divisions.Base;
            Interval = divisions.Interval;
            LineWidth = divisions.LineWidth;
            TickColor = divisions.TickColor;
            TickLength = divisions.TickLength;
            TickVisible = divisions.TickVisible;
        }

        /// <summary>Initializes a new instance of the ScaleDivisions class with default settings.</summary>
        protected ScaleDivisions() { }

        /// <summary>Gets or sets the value used for calculating where the major or minor division tick marks are
        /// placed on a scale.</summary>
        [Category("Behavior")]
        [Description("The value used for calculating where the major or minor division tick marks are placed on a " +
            "scale.")]
        [XmlAttribute]
        public double Base { get; set; }

        /// <summary>Gets or sets the number of units between major or minor division tick marks.</summary>
        [Category("Behavior")]
        [Description("The number of units between major or minor division tick marks.")]
        [XmlAttribute]
        public double Interval { get; set; }

        /// <summary>Gets or sets the width of the minor or major divisions tick marks.</summary>
        [Description("The width of the minor or major divisions tick marks.")]
        [Category("Appearance")]
        [XmlAttribute]
        public float LineWidth { get; set; }

        /// <summary>Gets or sets the color of the major or minor divisions tick marks on the scale.</summary>
        [Category("Appearance")]
        [Description("The color of the major or minor divisions tick marks on the scale.")]
        // To force property grid to repaint custom color swatch after change; e.g. by code.
        [RefreshProperties(RefreshProperties.Repaint)]
        [AmbientValue(typeof(Color), "")]
        [XmlIgnore]
        public Color TickColor { get; set; }

        /// <summary>Gets or sets the color of the major or minor divisions tick marks on the scale as HTML
        /// notation.</summary>
        [Browsable(false)]
        [XmlAttribute("TickColor")]
        public string TickColorReference {
            // The Color property is excluded from XML and round-trips through this string under
            // the attribute name TickColor, because XmlSerializer cannot serialize Color directly.
            get { return TamScope.ColorToHtmlAlpha(TickColor); }
            set { TickColor = ColorTranslator.FromHtml(value); }
        }


        /// <summary>Gets or sets the length of the major or minor divisions tick marks on the scale.</summary>
        [Category("Appearance")]
        [Description("The length of the major or minor divisions tick marks on the scale.")]
        [XmlAttribute]
        public float TickLength { get; set; }

        /// <summary>Gets or sets whether the major or minor divisions tick marks are displayed.</summary>
        [Category("Appearance")]
        [Description("Determines whether the major or minor divisions tick marks are displayed.")]
        [XmlAttribute]
        public bool TickVisible { get; set; }

        /// <summary>
        /// Overwrites every tick setting on the target divisions, including ones left at their
        /// default values by a partially filled XML file.
        /// </summary>
        internal void Adapt(NationalInstruments.UI.ScaleDivisions configuredDivisions) {
            configuredDivisions.Base = Base;
            configuredDivisions.Interval = Interval;
            configuredDivisions.LineWidth = LineWidth;
            configuredDivisions.TickColor = TickColor;
            configuredDivisions.TickLength = TickLength;
            configuredDivisions.TickVisible = TickVisible;
        }
    }

    /// <summary>Represents the minor and major tick divisions on a <see cref="NationalInstruments.UI.ScaleYAxis"
    /// />.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ScaleLabeledDivisions : ScaleDivisions {
        /// <summary>
        /// The label colors and font live in private fields and are exposed only as strings, so the
        /// XML and property grid see text while Adapt writes the native Color and Font values.
        /// </summary>
        private Color _labelBackColor;
        private Font _labelFont;
        private Color _labelForeColor;

        /// <summary>
        /// Captures label settings in addition to the tick settings copied by the base constructor.
        /// </summary>
        internal ScaleLabeledDivisions(NationalInstruments.UI.ScaleLabeledDivisions divisions) : base(divisions) {
            _labelBackColor = divisions.LabelBackColor;
            _labelFont = divisions.LabelFont;
            _labelForeColor = divisions.LabelForeColor;
            // The native format is wrapped so it can be serialized as a child element rather than
            // an attribute.
            LabelFormat = new FormatString(divisions.LabelFormat);
            LabelVisible = divisions.LabelVisible;
        }

        /// <summary>Initializes a new instance of the <see cref="ScaleLabeledDivisions" /> class.</summary>
        public ScaleLabeledDivisions() { }

        /// <summary>Gets or sets the color of the minor or major division label background as HTML
        /// notation.</summary>
        [Browsable(false)]
        [XmlAttribute]
        public string LabelBackColor {
            get { return TamScope.ColorToHtmlAlpha(_labelBackColor); }
            set { _labelBackColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>Gets or sets the font of the minor or major division label as invariant string.</summary>
        [Browsable(false)]
        [XmlAttribute]
        public string LabelFont {
            // Invariant conversion keeps the stored font text independent of the current culture,
            // so a file saved on one machine loads the same on another.
            get { return TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(_labelFont); }
            set {
                // The "as Font" cast leaves the field null instead of throwing if the converter
                // returns something other than a Font.
                _labelFont = TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(value) as Font;
            }
        }

        /// <summary>Gets or sets the color of the minor or major division label foreground as HTML
        /// notation.</summary>
        [Browsable(false)]
        [XmlAttribute]
        public string LabelForeColor {
            get { return TamScope.ColorToHtmlAlpha(_labelForeColor); }
            set { _labelForeColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>Gets or sets the format string of the minor or major division label.</summary>
        public FormatString LabelFormat { get; set; }

        /// <summary>Gets or sets whether the minor or major division label is displayed.</summary>
        [XmlAttribute]
        public bool LabelVisible { get; set; }

        /// <summary>
        /// Hides the base Adapt for labeled divisions; callers must pass the labeled type to have
        /// the label settings applied.
        /// </summary>
        internal void Adapt(NationalInstruments.UI.ScaleLabeledDivisions configuredDivisions) {
            // Base settings are applied first so the tick marks are configured before the label
            // settings.
            base.Adapt(configuredDivisions);
            configuredDivisions.LabelBackColor = _labelBackColor;
            configuredDivisions.LabelFont = _labelFont;
            configuredDivisions.LabelForeColor = _labelForeColor;
            // The parameterless constructor leaves LabelFormat null, so an object not built from an
            // axis or loaded with a LabelFormat element keeps the axis's current label format.
            if (LabelFormat != null)
                configuredDivisions.LabelFormat = LabelFormat.ConfiguredFormatString;
            configuredDivisions.LabelVisible = LabelVisible;
        }
    }
}
