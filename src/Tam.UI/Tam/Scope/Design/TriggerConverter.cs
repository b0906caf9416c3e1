/*
 * Holds two designer converters: one limits trigger properties to a settings list and locks slope,
 * level and plot when the owning graph's source makes the trigger read-only; the other parses a
 * time and passes it through the station's Discretize when the edited object provides a
 * TamStation.
 */
using NationalInstruments.UI;
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using Melbenex.ComponentModel;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.UI.Properties;
using Melbenex.Tam.Scope.Configuration;

namespace Melbenex.Tam.Scope.Design {

    class TriggerConverter : CustomPropertyListConverter {
        protected override StringCollection CustomBrowsableProperties => Settings.Instance.TriggerBrowsableProperties;

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
            var result = base.GetProperties(context, value, attributes);

            // The value must be a Trigger, since the cast throws otherwise; a trigger without an
            // owner keeps every property editable.
            var parentGraph = ((Trigger)value).Owner;
            if (parentGraph != null && ((GraphControl)parentGraph).Graph.SourceBehavior.IsTriggerReadonly) {
                ReadonlyPropertyTypeConverter.MakeReadonly(result, nameof(Trigger.Slope), nameof(Trigger.Level), nameof(Trigger.Plot));
            }
            return result;
        }
    }

    sealed class StationTimeConverter : TimeConverter {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
            var baseValue = base.ConvertFrom(context, culture, value);
            // Results that are not a TimeSpan come back untouched, and a TimeSpan is returned as
            // parsed unless a TamStation is reachable through the context.
            if (baseValue is TimeSpan result) {

                if (context != null) {
                    if (context.Instance is IStationProvider stationProvider && stationProvider.Station is TamStation station) {
                        return station.Discretize(result);
                    }
                }
                return result;
            }
            return baseValue;
        }
    }
}
