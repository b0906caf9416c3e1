/*
 * Domain axis whose caption's bracketed unit drives a time scale. An 'm' right after '[' sets
 * Scale to 1e-3, otherwise 1, and GetDuration multiplies axis values by Scale into TimeSpan ticks.
 * SIUnit returns the bracketed unit without that leading 'm'.
 */
using Melbenex.Tam.Scope.Design;
using System;
using System.ComponentModel;
using System.Globalization;

using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {

	[TypeConverter(typeof(XAxisConverter))]
	sealed class XAxis : NationalInstruments.UI.XAxis {

		public XAxis() {
			InitializeComponent();
		}

		internal Guid Id { get; set; } = Guid.NewGuid();

		internal double Scale { get; private set; }

		/// <summary>
		/// For "t [ms]" this returns "s"; a caption lacking '[' or a later ']' returns "-".
		/// </summary>
		internal string SIUnit {
			get {
				var caption = Caption;
				var start = caption.IndexOf('[');
				string unit;
				if (start < 0)
					unit = "-";
				else {
					var stop = caption.IndexOf(']', start);
					if (stop < 0)
						unit = "-";
					else {
						if (caption[start + 1] == 'm') { // caution: mega and milli differ in case only.
							start += 2;
						} else {
							start += 1;
						}
						unit = caption.Substring(start, stop - start);
					}
				}
				return unit;
			}
		}

		/// <summary>
		/// With Scale 1e-3, a duration of 2.5 gives 2.5 × 1e-3 × 10,000,000 = 25,000 ticks.
		/// </summary>
		internal TimeSpan GetDuration(double duration) =>
			new TimeSpan((long)Math.Round(duration * Scale * TimeSpan.TicksPerSecond));

		/// <summary>Raises the <see cref="ActiveXEntity.PropertyChanged"/> event.</summary>
		/// <param name="e">A <see cref="PropertyChangedEventArgs"/> that contains the event data.</param>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			// Scale is recomputed only here, on a Caption change.
			if (e.PropertyName == "Caption") {
				var caption = Caption;
				var start = caption.IndexOf('[');
				var end = start;
				if (start >= 0 && caption.Length > end + 1 && caption[end + 1] == 'm') {
					Scale = 1e-3;
				} else {
					Scale = 1;
				}
			}
		}

		/// <summary>Returns type name for designer display.</summary>
		public override string ToString() => "domain axis";

		void InitializeComponent() {
			Caption = "t [ms]";
			Mode = AxisMode.Fixed;
			MajorDivisions.LabelFormat = new FormatString(
				CultureInfo.CurrentCulture,
				FormatStringMode.Numeric,
				"0.##"
			);
		}
	}
}
