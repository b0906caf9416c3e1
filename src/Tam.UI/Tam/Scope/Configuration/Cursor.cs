/*
 * Mirrors a live scope cursor as an XML-serializable object whose public settings read and write
 * straight through to the wrapped live cursor, turning colors, fonts and enums into strings for
 * attributes. Loading builds a fresh live cursor through the parameterless constructor and fills
 * it via the setters. Saving wraps an existing cursor and records its plot as a serialized
 * identity. After loading, Match must run before Apply: Match turns the plot reference into a
 * configuration plot using the scope configuration, and Apply then attaches that plot's live
 * counterpart and adds the cursor to the graph control.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Melbenex.Configuration;
using Melbenex.Tam.Scope;

namespace Melbenex.Tam.Scope.Configuration
{
    /// <summary>
    /// The XmlInclude entries let the serializer read and write the listed derived types wherever a
    /// Cursor is expected, tagging each element with its actual type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [XmlInclude(typeof(Trigger))]
    [XmlInclude(typeof(ReferenceCursor))]
    [XmlInclude(typeof(RelativeCursor))]
    public class Cursor
    {
        /// <summary>
        /// Used when saving: keeps the live cursor and records its plot identity, or null when the
        /// cursor has no plot, in which case no Plot attribute is written and Match skips the plot
        /// lookup.
        /// </summary>
        internal Cursor(global::Melbenex.Tam.Scope.Cursor cursor)
        {
            ConfiguredCursor = cursor;
            PlotReference = cursor.Plot?.Identity.Serialize();
        }

        /// <summary>
        /// Required by the XML serializer; each loaded cursor gets its own new live cursor, which
        /// the setters then populate.
        /// </summary>
        public Cursor() : this(new global::Melbenex.Tam.Scope.Cursor()) { }

        internal global::Melbenex.Tam.Scope.Cursor ConfiguredCursor { get; }

        /// <summary>
        /// Filled by Match and read by Apply; stays null when there is no plot reference or the
        /// referenced plot was not found.
        /// </summary>
        internal Plot? Plot { get; set; }

        [Browsable(false)]
        [XmlAttribute(AttributeName = "Plot")]
        public string? PlotReference { get; set; }

        [XmlAttribute]
        public Guid Id
        {
            get => ConfiguredCursor.Id;
            set => ConfiguredCursor.Id = value;
        }

        /// <summary>
        /// With DefaultValue the serializer omits the attribute when the value is 5, and an omitted
        /// attribute leaves the live cursor's own initial value in place on load.
        /// </summary>
        [DefaultValue(5)]
        [XmlAttribute]
        public double XPosition
        {
            get => ConfiguredCursor.XPosition;
            set => ConfiguredCursor.XPosition = value;
        }

        [DefaultValue(5)]
        [XmlAttribute]
        public double YPosition
        {
            get => ConfiguredCursor.YPosition;
            set => ConfiguredCursor.YPosition = value;
        }

        [XmlAttribute]
        public string Color
        {
            // Round-trips through an HTML color string: ColorToHtmlAlpha writes it and
            // ColorTranslator.FromHtml parses it back on load.
            get => TamScope.ColorToHtmlAlpha(ConfiguredCursor.Color);
            set => ConfiguredCursor.Color = ColorTranslator.FromHtml(value);
        }

        [XmlAttribute]
        public virtual float HorizontalCrosshairLength
        {
            get => ConfiguredCursor.HorizontalCrosshairLength;
            set => ConfiguredCursor.HorizontalCrosshairLength = value;
        }

        [XmlAttribute]
        public virtual CursorCrosshairMode HorizontalCrosshairMode
        {
            get => ConfiguredCursor.HorizontalCrosshairMode;
            set => ConfiguredCursor.HorizontalCrosshairMode = value;
        }

        [XmlAttribute]
        public string LabelAlignment
        {
            get => ConfiguredCursor.LabelAlignment.ToString();
            set => ConfiguredCursor.LabelAlignment = (PointAlignment)EnumObject.Parse(typeof(PointAlignment), value);
        }

        [XmlAttribute]
        public string LabelBackColor
        {
            get => TamScope.ColorToHtmlAlpha(ConfiguredCursor.LabelBackColor);
            set => ConfiguredCursor.LabelBackColor = ColorTranslator.FromHtml(value);
        }

        [XmlAttribute]
        public string LabelFont
        {
            // Fonts go through the Font type converter with the invariant culture, so the saved
            // string parses the same under any machine locale.
            get => TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(ConfiguredCursor.LabelFont);
            set => ConfiguredCursor.LabelFont = (Font)TypeDescriptor.GetConverter(typeof(Font))
                .ConvertFromInvariantString(value);
        }

        [XmlAttribute]
        public string LabelForeColor
        {
            get => TamScope.ColorToHtmlAlpha(ConfiguredCursor.LabelForeColor);
            set => ConfiguredCursor.LabelForeColor = ColorTranslator.FromHtml(value);
        }

        [XmlAttribute]
        public virtual bool LabelVisible
        {
            // Saving reads ConfiguredLabelVisible while loading writes LabelVisible, so the two
            // directions use different members of the live cursor.
            get => ConfiguredCursor.ConfiguredLabelVisible;
            set => ConfiguredCursor.LabelVisible = value;
        }

        [Browsable(false)]
        [XmlAttribute]
        public string LineStyle
        {
            get => ConfiguredCursor.LineStyle.ToString();
            set => ConfiguredCursor.LineStyle = (NationalInstruments.UI.LineStyle)EnumObject.Parse(typeof(NationalInstruments.UI.LineStyle), value);
        }

        [XmlAttribute]
        public float LineWidth
        {
            get => ConfiguredCursor.LineWidth;
            set => ConfiguredCursor.LineWidth = value;
        }

        /// <summary>
        /// Has no XmlAttribute, so it is written as a child element holding width and height rather
        /// than as an attribute.
        /// </summary>
        public Size PointSize
        {
            get => ConfiguredCursor.PointSize;
            set => ConfiguredCursor.PointSize = value;
        }

        /// <summary>
        /// Public string form of the protected PointStyle, written under the attribute name
        /// PointStyle; going through the virtual property lets derived classes change what is read
        /// or written.
        /// </summary>
        [XmlAttribute(AttributeName = "PointStyle")]
        public string PointStyleSerialized
        {
            get => PointStyle.ToString();
            set => PointStyle = (PointStyle)EnumObject.Parse(typeof(PointStyle), value);
        }

        protected virtual PointStyle PointStyle
        {
            get => ConfiguredCursor.PointStyle;
            set => ConfiguredCursor.PointStyle = value;
        }

        [XmlAttribute]
        public virtual CursorSnapMode SnapMode
        {
            get => ConfiguredCursor.ConfiguredSnapMode;
            set => ConfiguredCursor.SnapMode = value;
        }

        [XmlAttribute]
        public float VerticalCrosshairLength
        {
            get => ConfiguredCursor.VerticalCrosshairLength;
            set => ConfiguredCursor.VerticalCrosshairLength = value;
        }

        [XmlAttribute]
        public CursorCrosshairMode VerticalCrosshairMode
        {
            get => ConfiguredCursor.VerticalCrosshairMode;
            set => ConfiguredCursor.VerticalCrosshairMode = value;
        }

        /// <summary>
        /// Collects problems instead of throwing; an empty list means either there was no plot
        /// reference or the referenced plot was found and assigned.
        /// </summary>
        internal virtual ICollection<MatchException> Match(TamScope graph)
        {
            var result = new List<MatchException>();
            if (PlotReference != null)
            {
                // Looks up the configuration plot by the serialized identity saved in
                // PlotReference.
                var plot = graph.GetPlot(PlotReference);
                if (plot == null)
                {
                    // A missing plot is reported but the cursor is kept; Plot stays null and Apply
                    // adds the cursor without a plot.
                    result.Add(new MatchException($"No plot with name {PlotReference} found for cursor {Id} to be attached to", null, ConfiguredCursor));
                }
                else
                {
                    try
                    {
                        Plot = plot;
                    }
                    catch (NullReferenceException e)
                    {
                        result.Add(new MatchException($"Failure from previous exceptions in cursor with id {Id}", null, ConfiguredCursor, e));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Must run after Match, because it reads the Plot that Match resolved.
        /// </summary>
        internal virtual void Apply(GraphControl configuredGraph)
        {
            var graph = Plot;
            // Assigns the live plot that the configuration plot resolved during its own matching;
            // if that plot was left unresolved, this assigns null.
            if (graph != null)
                ConfiguredCursor.Plot = graph.ConfiguredPlot;

            var cursors = configuredGraph.Cursors;
            // The containment check keeps repeated Apply calls from adding the same live cursor to
            // the graph twice.
            if (!cursors.Contains(ConfiguredCursor))
            {
                configuredGraph.Cursors.Add(ConfiguredCursor);
            }
        }
    }
}
