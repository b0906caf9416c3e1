using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using NationalInstruments.UI;
using Melbenex.Acquisitions;
using Melbenex.Tam.UI.Properties;
using Melbenex.Tam.Scope.Configuration;
using PlotConfiguration = Melbenex.Tam.Scope.Configuration.Plot;

namespace Melbenex.Tam.Scope.Design {
    internal class PlotConverter : ControlEntityConverter {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            // Empty list when no owning graph is found, so the drop-down shows nothing instead of
            // failing.
            var result = new StandardValuesCollection(Array.Empty<object>());
            var scopeGraph = GetOwner(context);
            if (scopeGraph != null) {
                // Make a mutable instance
                var res = new ArrayList(scopeGraph.Plots);
                // For the base-plot property only plots with the same sampling time and start can
                // be picked, and never the plot itself.
                if (context.PropertyDescriptor.DisplayName == nameof(PlotConfiguration.BasePlot)) {
                    // A multi-selection gives the list of the selected plots; each is filtered for.
                    var currentPlots = context.Instance as IList ?? new[] { context.Instance };

                    foreach (Plot currentPlot in currentPlots)
                    foreach (Plot plot in scopeGraph.Plots) {
                        // Filter out plots of different sampling time and plots starting from y=0
                        if (plot == currentPlot || 
                            ((IVariableSegment)plot.DataVariable).SamplingTime != ((IVariableSegment)currentPlot.DataVariable).SamplingTime
                            || plot.DefaultStart != currentPlot.DefaultStart ) {
                            // Removing from the copy lets the loop safely walk the original plot
                            // list.
                            res.Remove(plot);
                        }
                    }
                    // A leading null gives a "(none)" entry so the base plot can be cleared.
                    res.Insert(0, null);
                }
                result = new StandardValuesCollection(res);
            }
            return result;
        }

        // Only the listed plots may be chosen, as before; the text is not typed.
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        /// <summary>
        /// Mono's property grid sets the text of the chosen entry, not the entry itself, so the
        /// text picks the listed plot (or "(none)") it was made from.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is string text)
                foreach (var plot in GetStandardValues(context))
                    if (ConvertToString(context, culture, plot) == text)
                        return plot;
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            var result = base.ConvertTo(context, culture, value, destinationType);
            if (destinationType == typeof(string) && value == null)
                result = "(none)";

            return result;
        }

        protected override StringCollection CustomBrowsableProperties => Settings.Instance.PlotBrowsableProperties;
    }
}
