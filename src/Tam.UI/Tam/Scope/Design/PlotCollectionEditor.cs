using System.ComponentModel.Design;
using Melbenex.ComponentModel.Design;

namespace Melbenex.Tam.Scope.Design {
    /// <summary>Plot collection editor of the TAM scope collection designer.</summary>
    internal class PlotCollectionEditor : CollectionEditor<Configuration.Plot> {

        /// <summary>Creates a new instance for the given collection type.</summary>
        /// <param name="type">The type for which the ctor should create an instance.</param>
        public PlotCollectionEditor(System.Type type) : base(type) {}

        /// <summary>
        /// Plots are only made by dragging a register onto the scope, since they need a data
        /// source.
        /// </summary>
        protected override object CreateInstance(System.Type itemType) =>
            // plot collection designer doesn't support "Add".
            throw new System.NotSupportedException("You cannot add a \"naked\" plot. Please drag a register from the TAM explorer tree into the scope");

        protected override void DestroyInstance(object instance) {
            var cfg = ((Configuration.TamScope) Context.Instance).ConfiguredGraph;
            // The count is read before the base removes the item, so this only fires when the list
            // is already empty.
            if (cfg.Plots.Count == 0)
                cfg.Graph.DisableAutoLoad();
            base.DestroyInstance(instance);
        }
    }
}
