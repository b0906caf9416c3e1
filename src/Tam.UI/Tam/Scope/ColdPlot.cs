using System;
using System.ComponentModel;
using System.Linq;
using JetBrains.Annotations;
using NationalInstruments;
using NationalInstruments.UI.WindowsForms;
using Melbenex.Acquisitions;
using Melbenex.ComponentModel;
using Melbenex.Tam.Acquisitions;

namespace Melbenex.Tam.Scope {
	/// <summary>A plot that can use cold data, static in time.</summary>
	internal abstract class ColdPlot : Plot {
		private readonly double[]? _timeData;
		private IVariable<double> _variable;

		/// <summary>
		/// Register variables take the scope's discriminable register name; other variables use
		/// their info name.
		/// </summary>
		private static PlotIdentity DeserializeIdentity(IVariable variable) {
			var info = variable.Info;
			string name = info is RegisterVariableInfo registerInfo ? TamScope.GetDiscriminableNameForRegister(registerInfo.Register, out _) : info.Name.ToString();
			return PlotIdentity.Deserialize(name);
		}

		/// <summary>Constructor.</summary>
		/// <param name="owner">The graph's owner.</param>
		/// <param name="variable">The data.</param>
		/// <param name="timeBar">An optional timestamp variable for the data.</param>
		protected ColdPlot(Graph owner, IVariable<double> variable, IVariable<double>? timeBar = null)
		: base(DeserializeIdentity(variable)) {
			_variable = variable;
			// Time stamps are divided by the time axis scale once here, so later plotting works in
			// axis units.
			double multiplier = 1.0 / owner.Owner.TimeAxis.Scale;
			_timeData = timeBar?.Select(t => t * multiplier).ToArray();
			AntiAliased = true;
		}

		[TypeConverter(typeof(TimeConverter))]
		[Magnitude("ms")]
		[Category("Behavior")]
		[DisplayName("Sampling Time")]
		[Description("The sampling time of acquired data.")]
		[DefaultValue(typeof(TimeSpan), "0:0:0.001")]
		public TimeSpan SamplingTime => _variable.SamplingTime;

		[Category("Behavior")]
		[Description("Address of the source.")]
		public Uri? Address => _variable.Info.Address;

		[Category("Behavior")]
		[Description("Unit of the measurement.")]
		public object Unit => _variable.Info.Unit;

		internal void SetVariable(IVariable<double> variable) {
			_variable = variable;
		}

		internal override IVariable<double> Variable => _variable;

		internal override Type ValueType => typeof(double);

		/// <summary>
		/// With time stamps, points are appended one by one with the increment from the previous
		/// stamp; NaN stamps skip the point.
		/// </summary>
		internal override void PlotAppend(double[] yData, int startIndex, int length) {
			if (_timeData is null) {
				// Plot as is
				base.PlotAppend(yData, startIndex, length);
				return;
			}
			// Starting from the last valid stamp before this chunk; for the first chunk the first
			// appended point gets an increment of 0.
			double x = _timeData[0];
			for (int j = startIndex - 1; j >= 0; j--) {
				if (!double.IsNaN(_timeData[j])) {
					x = _timeData[j];
					break;
				}
			}
			for (int i = 0; i < length; i++) {
				int readIndex = startIndex + i;
				double time = _timeData[readIndex];
				if (!double.IsNaN(time)) {
					PlotAppend(yData, readIndex, 1, time - x);
					// x is updated only for valid stamps, so the point after a NaN is measured from the last valid stamp.
					x = time;
				}
			}
		}

	}

}
