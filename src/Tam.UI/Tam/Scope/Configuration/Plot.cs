/*
 * Holds one scope plot's display settings as flat XML attributes and links them to a live plot in
 * two stages. The internal constructor captures a live plot's settings, converting colors, styles
 * and sampling time to strings. On load, Match finds or creates the live plot, then resolves the
 * base plot by name and the axes by id through the scope configuration, recording warnings or
 * errors in the shared MatchResult. Apply needs Match to have run first; it writes the stored
 * display settings onto the live plot and does nothing when none was resolved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Melbenex.Configuration;
using Melbenex.Tam.Scope;

namespace Melbenex.Tam.Scope.Configuration
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class Plot
    {
        private Plot? _basePlot;
        private global::Melbenex.Tam.Scope.XAxis? _xAxis;
        private global::Melbenex.Tam.Scope.YAxis? _yAxis;

        /// <summary>
        /// Sets CanScaleXAxis to true so it agrees with its DefaultValue(true): when the attribute
        /// was omitted at save time, loading yields true again.
        /// </summary>
        public Plot() => CanScaleXAxis = true;

        internal Plot(global::Melbenex.Tam.Scope.Plot configuredPlot) : this()
        {
            ConfiguredPlot = configuredPlot;

            // Address is null when the variable has no address; Match then treats the plot as
            // having no register.
            Address = configuredPlot.Variable.Info.Address?.ToString();

            Visible = configuredPlot.Visible;
            LineColor = TamScope.ColorToHtmlAlpha(configuredPlot.LineColor);
            LineStyle = configuredPlot.LineStyle.ToString();
            LineWidth = configuredPlot.LineWidth;

            PointColor = TamScope.ColorToHtmlAlpha(configuredPlot.PointColor);
            PointSize = configuredPlot.PointSize;
            PointStyle = configuredPlot.PointStyle.ToString();

            AntiAliased = configuredPlot.AntiAliased;
            BaseXValue = configuredPlot.BaseXValue;
            BaseYValue = configuredPlot.BaseYValue;
            CanScaleXAxis = configuredPlot.CanScaleXAxis;
            CanScaleYAxis = configuredPlot.CanScaleYAxis;
            FillMode = configuredPlot.FillMode;
            FillToBaseColor = TamScope.ColorToHtmlAlpha(configuredPlot.FillToBaseColor);
            FillStyle = configuredPlot.FillToBaseStyle.ToString();
            LineToBaseColor = TamScope.ColorToHtmlAlpha(configuredPlot.LineToBaseColor);
            // The base line style is stored by its Name, and Apply parses that name back as a
            // LineStyle enum value.
            LineToBaseStyle = configuredPlot.LineToBaseStyle.Name;
            LineToBaseWidth = configuredPlot.LineToBaseWidth;
            // The base plot is kept by name only; Match looks it up again with GetPlot.
            BasePlot = configuredPlot.BasePlot?.Name;
            FillBase = configuredPlot.FillBase;
            TooltipsEnabled = configuredPlot.ToolTipsEnabled;
            TooltipXFormat = new FormatString(configuredPlot.ToolTipXFormat);
            // The serialized identity is the plot's key: Match deserializes it back into a
            // PlotIdentity, and cursors and PlotReferences find the plot by this string.
            Name = configuredPlot.Identity.Serialize();
            // A HotPlot's own sampling time takes precedence over its variable's; XmlConvert
            // writes the TimeSpan in xs:duration form, for example 100 ms becomes PT0.1S, matching
            // the duration data type on SamplingTime.
            SamplingTime = XmlConvert.ToString(configuredPlot is HotPlot hot
                ? hot.SamplingTime : configuredPlot.Variable.SamplingTime);
            // ShrinkValue is only read from Float40HotPlot instances; for other plots it stays
            // false and, matching its DefaultValue, is not written.
            if (configuredPlot is Float40HotPlot Float40Hot)
            {
                ShrinkValue = Float40Hot.ShrinkValue;
            }
            XAxis = configuredPlot.XAxis.Id;
            YAxis = configuredPlot.YAxis.Id;
        }

        internal global::Melbenex.Tam.Scope.Plot? ConfiguredPlot { get; private set; }

        [XmlAttribute]
        [DefaultValue(false)]
        public bool ShrinkValue { get; set; }

        [XmlAttribute]
        public bool Visible { get; set; }

        [XmlAttribute]
        public string? LineColor { get; set; }

        [XmlAttribute]
        public string LineStyle { get; set; } = null!;

        [XmlAttribute]
        public float LineWidth { get; set; }

        [XmlAttribute]
        public string? PointColor { get; set; }

        public Size PointSize { get; set; }

        [XmlAttribute]
        public string? PointStyle { get; set; }

        [XmlAttribute]
        public bool AntiAliased { get; set; }

        [XmlAttribute]
        public double BaseXValue { get; set; }

        [XmlAttribute]
        public double BaseYValue { get; set; }

        [DefaultValue(true)]
        [XmlAttribute]
        public bool CanScaleXAxis { get; set; }

        [XmlAttribute]
        public bool CanScaleYAxis { get; set; }

        [XmlAttribute]
        public PlotFillMode FillMode { get; set; }

        [XmlAttribute]
        public string? FillToBaseColor { get; set; }

        [XmlAttribute]
        public string? FillStyle { get; set; }

        [XmlAttribute]
        public string? LineToBaseColor { get; set; }

        [XmlAttribute]
        public string? LineToBaseStyle { get; set; }

        [XmlAttribute]
        public float LineToBaseWidth { get; set; }

        [XmlAttribute]
        public string? BasePlot { get; set; }

        [XmlAttribute]
        public XYPlotFillBase FillBase { get; set; }

        [XmlAttribute]
        public bool TooltipsEnabled { get; set; }

        public FormatString TooltipXFormat { get; set; } = null!;

        public FormatString TooltipYFormat { get; set; } = null!;

        /// <summary>
        /// Saved under the attribute name Register; Match parses it as a relative or absolute URI.
        /// </summary>
        [XmlAttribute(AttributeName = "Register")]
        public string Address { get; set; } = null!;

        [XmlAttribute]
        public string Name { get; set; } = null!;

        /// <summary>
        /// Stored as text in xs:duration form and parsed with XmlConvert.ToTimeSpan when a live
        /// plot is created.
        /// </summary>
        [XmlAttribute(DataType = "duration")]
        public string SamplingTime { get; set; } = null!;

        [XmlAttribute(AttributeName = "XAxis")]
        public Guid XAxis { get; set; }

        [XmlAttribute(AttributeName = "YAxis")]
        public Guid YAxis { get; set; }

        /// <summary>
        /// Resolves ConfiguredPlot in one of two ways, depending on whether the graph's source can
        /// create plots: it either builds a new live plot from the register address or picks one
        /// the graph's owner already has with the same identity.
        /// </summary>
        internal void Match(TamScope scopeConfig, GraphControl configuredGraph, MatchResult result)
        {
            var graph = configuredGraph.Graph;
            var id = PlotIdentity.Deserialize(Name);
            // A plot saved from loaded data (a Data Viewer's) has no register, so no live plot is
            // created for it; like an unresolved register, it is left out with a warning.
            if (graph.SourceBehavior.CanCreatePlots && Address == null)
            {
                result.AddWarning(new MatchException($"Plot {Name} has no register reference.", null, Name));
            }
            else if (graph.SourceBehavior.CanCreatePlots)
            {
                var address = new Uri(Address, UriKind.RelativeOrAbsolute);
                // Creation gets the name from the identity, the parsed sampling time and
                // ShrinkValue, and receives the result so it can record its own problems.
                ConfiguredPlot = graph.SourceBehavior.CreatePlot(address, id.Name, XmlConvert.ToTimeSpan(SamplingTime), ShrinkValue, result);
            }
            else
            {
                // Without plot creation, the plot must already exist among the owner's plots with
                // an equal identity.
                var plots = graph.Owner.Plots.OfType<global::Melbenex.Tam.Scope.Plot>().Where(plot => plot.Identity == id).ToArray();
                // All configuration plots saved under the same name, in their configuration order,
                // used to tell identical live plots apart.
                var refs = scopeConfig.PlotReferences.Where(plot => plot.Name == Name).ToArray();
                switch (plots.Length)
                {
                    // No match leaves ConfiguredPlot null, and Apply then skips this plot.
                    case 0:
                        ConfiguredPlot = null;
                        break;
                    case 1:
                        ConfiguredPlot = plots[0];
                        break;
                    default:
                        // Several live plots share the identity, so this configuration takes the
                        // one at its own position among same-named references: being the second of
                        // two references picks plots[1]. If this plot is not in refs, IndexOf
                        // gives -1; that, or a position past the last live plot, makes
                        // ElementAtOrDefault return null.
                        ConfiguredPlot = plots.ElementAtOrDefault(Array.IndexOf(refs, this));
                        break;
                }
            }

            if (BasePlot != null)
            {
                // A base plot that cannot be found is only a warning; Apply then sets BasePlot to
                // null.
                _basePlot = scopeConfig.GetPlot(BasePlot);
                if (_basePlot == null)
                {
                    result.AddWarning(new MatchException(
                        $"No plot with name {BasePlot} found to use as base plot in plot {Name}.", null, Name));
                }
            }

            // Unlike the base plot, an axis that cannot be found by its Guid is recorded through
            // Add as an error, not as a warning.
            _xAxis = scopeConfig.GetXAxis(XAxis);
            if (_xAxis == null)
            {
                result.Add(new MatchException(
                    $"No X Axis with id {XAxis} found to use as axis for plot {Name}.", null, Name));
            }

            _yAxis = scopeConfig.GetYAxis(YAxis);
            if (_yAxis == null)
            {
                result.Add(new MatchException(
                    $"No Y Axis with id {YAxis} found to use as axis for plot {Name}.", null, Name));
            }
        }

        /// <summary>
        /// Must follow Match, which sets ConfiguredPlot, _basePlot and the axes; without a resolved
        /// live plot nothing is changed.
        /// </summary>
        internal void Apply()
        {
            var p = ConfiguredPlot;
            if (p != null)
            {
                p.Visible = this.Visible;
                // Colors and styles are parsed back from the strings written by the constructor:
                // HTML colors through ColorTranslator.FromHtml and enum names through
                // EnumObject.Parse.
                p.LineColor = ColorTranslator.FromHtml(LineColor!);
                p.LineStyle = (NationalInstruments.UI.LineStyle)EnumObject.Parse(typeof(NationalInstruments.UI.LineStyle), LineStyle);
                p.LineWidth = LineWidth;

                p.PointColor = ColorTranslator.FromHtml(PointColor!);
                p.PointSize = PointSize;
                p.PointStyle = (NationalInstruments.UI.PointStyle)EnumObject.Parse(typeof(NationalInstruments.UI.PointStyle), PointStyle!);

                p.AntiAliased = AntiAliased;
                p.BaseXValue = BaseXValue;
                p.BaseYValue = BaseYValue;
                p.CanScaleXAxis = CanScaleXAxis;
                p.CanScaleYAxis = CanScaleYAxis;
                p.FillMode = FillMode;

                p.FillToBaseColor = ColorTranslator.FromHtml(FillToBaseColor!);
                p.FillToBaseStyle = (NationalInstruments.UI.FillStyle)EnumObject.Parse(typeof(NationalInstruments.UI.FillStyle), FillStyle!);

                p.LineToBaseColor = ColorTranslator.FromHtml(LineToBaseColor!);
                p.LineToBaseStyle = (NationalInstruments.UI.LineStyle)EnumObject.Parse(typeof(NationalInstruments.UI.LineStyle), LineToBaseStyle!);
                p.LineToBaseWidth = LineToBaseWidth;

                // Takes the base plot's live plot, which for a loaded configuration is only set
                // once that configuration plot's own Match has run.
                p.BasePlot = _basePlot?.ConfiguredPlot;

                p.FillBase = FillBase;
                p.ToolTipsEnabled = TooltipsEnabled;
                // Uses the live format string that FormatString rebuilt once both its mode and
                // format were loaded.
                p.ToolTipXFormat = (NationalInstruments.UI.FormatString)TooltipXFormat.ConfiguredFormatString!;

                // The axes are the live axis objects that Match found by Guid.
                p.XAxis = _xAxis;
                p.YAxis = _yAxis;
            }
        }
    }
}
