/*
 * Configuration for the graph's reference cursor, which reads several settings from the live
 * reference cursor's Configured members and, when applied, becomes the graph's first cursor at the
 * start of the time axis.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using NationalInstruments;
using NationalInstruments.UI;
using Melbenex.Configuration;
using Melbenex.Tam.Scope;

namespace Melbenex.Tam.Scope.Configuration
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReferenceCursor : Cursor
    {
        internal ReferenceCursor(global::Melbenex.Tam.Scope.ReferenceCursor cursor) : base(cursor) { }

        public ReferenceCursor() : this(new global::Melbenex.Tam.Scope.ReferenceCursor()) { }

        /// <summary>
        /// Only the getter is overridden: saving reads ConfiguredHorizontalCrosshairLength, while
        /// loading still goes through the inherited setter to HorizontalCrosshairLength.
        /// </summary>
        [XmlAttribute]
        public override float HorizontalCrosshairLength
        {
            get => ((global::Melbenex.Tam.Scope.ReferenceCursor)ConfiguredCursor).ConfiguredHorizontalCrosshairLength;
        }

        [XmlAttribute]
        public override CursorCrosshairMode HorizontalCrosshairMode
        {
            get => ((global::Melbenex.Tam.Scope.ReferenceCursor)ConfiguredCursor).ConfiguredHorizontalCrosshairMode;
        }

        [XmlAttribute]
        protected override PointStyle PointStyle
        {
            get => ((global::Melbenex.Tam.Scope.ReferenceCursor)ConfiguredCursor).ConfiguredPointStyle;
        }

        internal override void Apply(GraphControl configuredGraph)
        {
            base.Apply(configuredGraph);

            var configuredReference = ConfiguredCursor as global::Melbenex.Tam.Scope.ReferenceCursor;

            configuredGraph.FirstCursor = configuredReference;

            // The loaded XPosition is replaced by the minimum of the time axis range; with a 0 to
            // 10 range the cursor goes to 0.
            ConfiguredCursor.XPosition = configuredGraph.TimeAxis.Range.Minimum;

            if (configuredReference != null)
            {
                configuredReference.ConfiguredHorizontalCrosshairLength = HorizontalCrosshairLength;
                configuredReference.ConfiguredHorizontalCrosshairMode = HorizontalCrosshairMode;
                configuredReference.ConfiguredPointStyle = (PointStyle)EnumObject.Parse(typeof(PointStyle), PointStyleSerialized);
            }

            // The label is always shown, whatever LabelVisible value was loaded.
            ConfiguredCursor.LabelVisible = true;
        }
    }
}
