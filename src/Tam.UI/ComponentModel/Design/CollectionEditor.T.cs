using System;
using System.ComponentModel.Design;

namespace Melbenex.ComponentModel.Design {
    /// <summary>
    /// A generic collection editor for collection with value types.
    /// </summary>
    internal class CollectionEditor<T>: CollectionEditor {
        public CollectionEditor(Type type)
            : base(type) {
        }

        /// <summary>
        /// New items in the editor are always created as T, whatever the collection's declared item
        /// type.
        /// </summary>
        protected override Type CreateCollectionItemType()
            => typeof(T);
    }
}
