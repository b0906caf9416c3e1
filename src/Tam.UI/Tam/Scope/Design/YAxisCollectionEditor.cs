using System;
using System.ComponentModel.Design;
using System.Text;
using System.Collections.Generic;
using Melbenex.ComponentModel.Design;
using Melbenex.Tam.Scope.Configuration;

namespace Melbenex.Tam.Scope.Design {
    /// <summary>YAxis collection editor of the TAM scope collection designer.</summary>
    internal class YAxisCollectionEditor : CollectionEditor<YAxis> {

        /// <summary>Creates a new instance for the given collection type.</summary>
        /// <param name="type">The type for which the ctor should create an instance.</param>
        public YAxisCollectionEditor(System.Type type) : base(type) {}

        /// <summary>Checks all constraints before removing an instance of <see cref="YAxis"/>.
        /// </summary>
        /// <param name="instance">An instance of <see cref="YAxis"/> that may be removed.</param>
        /// <param name="beforeRemove">True if the check is done before the removal or false if it is done afterwards.</param>
        private string CheckConstraintsOnRemove(YAxis instance, bool beforeRemove) {
            var result = string.Empty;

            // Before removal the axis still counts, so two must exist; afterwards one must remain.
            // Example: 2 axes pass before, 1 remaining passes after.
            var requiredAxesCount = beforeRemove ? 2 : 1;

            if (Context.Instance is Scope.Configuration.TamScope tamScope && tamScope.YAxes.Count < requiredAxesCount)
                result = "At least one y axis must exist";

            // A plot reference overrides the count message, since a later message replaces the
            // earlier one.
            var references = GetReferences(instance);
            if (references.Length > 0) {
                var referencesSb = new StringBuilder();
                foreach (var reference in references) {
                    referencesSb.AppendLine(reference);
                }
                // Lists each referring plot on its own line.
                result = $"Cannot remove the axis {instance}. The following plot(s) refer to it: {Environment.NewLine}{referencesSb.ToString()}";
            }

            return result;
        }

        private string[] GetReferences(YAxis axis) {
            var references = new List<string>();
            if (Context.Instance is Scope.Configuration.TamScope tamScope) {
                foreach (Scope.Plot plot in tamScope.Plots) {
                    // Compared by reference, so only the same wrapper instance counts.
                    if (plot.YAxis == axis)
                        references.Add(plot.ToString());
                }
            }
            return references.ToArray();
        }

        /// <summary>
        /// Empty message means removal is allowed.
        /// </summary>
        protected override bool CanRemoveInstance(object value) => string.IsNullOrEmpty(CheckConstraintsOnRemove(value as YAxis, true));

        protected override void DestroyInstance(object instance) {
            // Checked again after the editor removed the item, throwing to stop a removal that
            // breaks the rules.
            var message = CheckConstraintsOnRemove(instance as YAxis, false);
            if (!string.IsNullOrEmpty(message)) {
                throw new System.NotSupportedException(message);
            }
            
            base.DestroyInstance(instance);
        }
    }
}
