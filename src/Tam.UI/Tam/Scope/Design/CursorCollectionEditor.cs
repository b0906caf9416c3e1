/*
 * Stops the cursor collection editor from removing trigger, reference and relative cursors, while
 * any other cursor may still be removed.
 */
using System.ComponentModel.Design;
using Melbenex.ComponentModel.Design;

namespace Melbenex.Tam.Scope.Design {
    internal class CursorCollectionEditor : CollectionEditor<Configuration.Cursor> {
        public CursorCollectionEditor(System.Type type) : base(type) {}

        protected override bool CanRemoveInstance(object value) {
            return (!(value is Configuration.Trigger) && !(value is Configuration.ReferenceCursor) && !(value is Configuration.RelativeCursor));
        }
    }
}
