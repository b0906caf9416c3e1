/*
 * Configuration for the second cursor, which is tied to a reference cursor by Guid and placed at
 * the end of the time axis when applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using NationalInstruments.UI;
using Melbenex.Configuration;
using Melbenex.Tam.Scope;

namespace Melbenex.Tam.Scope.Configuration
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class RelativeCursor : Cursor
    {
        private readonly global::Melbenex.Tam.Scope.RelativeCursor _configuredRelativeCursor;
        /// <summary>
        /// Holds the Guid read from the Reference attribute until Match looks up the cursor; the
        /// getter instead reports the live reference's Id, or Guid.Empty when none is attached.
        /// </summary>
        private Guid _referenceReference;

        internal RelativeCursor(global::Melbenex.Tam.Scope.RelativeCursor cursor) : base(cursor)
            => _configuredRelativeCursor = cursor;

        public RelativeCursor() : this(new global::Melbenex.Tam.Scope.RelativeCursor()) { }

        [XmlAttribute]
        public Guid Reference
        {
            get => _configuredRelativeCursor.Reference == null ? Guid.Empty : _configuredRelativeCursor.Reference.Id;
            set => _referenceReference = value;
        }

        /// <summary>
        /// These empty setters discard the loaded values so the live cursor keeps its own, while
        /// the inherited getters still write them out when saving.
        /// </summary>
        [XmlAttribute]
        public override bool LabelVisible { set { } }

        [XmlAttribute]
        public override float HorizontalCrosshairLength { set { } }

        [XmlAttribute]
        public override CursorCrosshairMode HorizontalCrosshairMode { set { } }

        protected override PointStyle PointStyle { set { } }

        [XmlAttribute]
        public override CursorSnapMode SnapMode { set { } }

        /// <summary>
        /// Adds its own problems to the list from the base plot matching; the reference must exist
        /// and be a live ReferenceCursor, otherwise it stays unset and an error is recorded.
        /// </summary>
        internal override ICollection<MatchException> Match(TamScope graph)
        {
            var result = base.Match(graph);

            var refCursor = graph.GetCursor(_referenceReference);
            if (refCursor == null)
            {
                result.Add(new MatchException(
                    $"No cursor with id {_referenceReference} found", null, _configuredRelativeCursor));
            }
            else
            {
                if (refCursor is global::Melbenex.Tam.Scope.ReferenceCursor refCursorConfigured)
                {
                    _configuredRelativeCursor.Reference = refCursorConfigured;
                }
                else
                {
                    result.Add(new MatchException(
                        $"The cursor with id {_referenceReference} is expected to be a ReferenceCursor",
                        null, _configuredRelativeCursor));
                }
            }

            return result;
        }

        internal override void Apply(GraphControl configuredGraph)
        {
            base.Apply(configuredGraph);
            configuredGraph.SecondCursor = _configuredRelativeCursor;
            // With a 0 to 10 time range, this cursor goes to 10 while the reference cursor goes to
            // 0.
            _configuredRelativeCursor.XPosition = configuredGraph.TimeAxis.Range.Maximum;
        }
    }
}
