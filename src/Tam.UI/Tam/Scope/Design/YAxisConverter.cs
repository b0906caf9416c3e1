/*
 * Offers only the owning graph's Y axes as choices for an axis property and limits the shown
 * properties to a settings list.
 */
using System.Collections.Specialized;
using System.Collections;
using System.ComponentModel;
using NationalInstruments.UI;
using Melbenex.Tam.UI.Properties;

namespace Melbenex.Tam.Scope.Design {

    class YAxisConverter : ControlEntityConverter {

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            // Without a resolvable graph owner the list stays empty, so no axis can be picked.
            var result = new StandardValuesCollection(System.Array.Empty<object>());
            var scopeGraph = GetOwner(context);
            if (scopeGraph != null) {
                // The graph's YAxes collection is cast to IList and handed over as the list of
                // choices.
                result = new StandardValuesCollection((IList)scopeGraph.YAxes);
            }
            return result;
        }
        protected override StringCollection CustomBrowsableProperties => Settings.Instance.YAxisBrowsableProperties;
    }
}
