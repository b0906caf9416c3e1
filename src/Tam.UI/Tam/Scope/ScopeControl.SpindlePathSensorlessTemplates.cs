/*
 * Builds three preset scope layouts for the axis last chosen as a template target: a spindle
 * overview of d/q currents, d/q voltages and planned velocity; a path-planner view of interpolated
 * position, velocity and acceleration; and a sensorless-tuning view of induction, angles, currents
 * and velocity. Each handler looks up its signal registers and returns early if a required one is
 * missing. It then reads limit parameters once to size the y axes. Finally it rebuilds the graph
 * between BeginUpdate and EndUpdate through InitializeTemplate, GetYAxis and AddPlot.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melbenex.Tam.Registers;
using Melbenex.Tam.UI;
using Microsoft.WindowsAPICodePack.Dialogs.Controls;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Melbenex.TamMath;
using Melbenex.TriaLink;
using static System.FormattableString;
using Range = NationalInstruments.UI.Range;

namespace Melbenex.Tam.Scope {
	/// <summary>
	/// Shows an automatically updated <see cref="GraphControl"/>.
	/// </summary>
	sealed partial class ScopeControl : UserControl {

		/// <summary>
		/// LogSpace is computed from this array. That works because static initializers in one file
		/// run in text order, so Space is filled before LogSpace reads it.
		/// </summary>
		static readonly double[] Space = new double[] { 0.5, 1.0, 2.0, 5.0, 10.0, 20.0 };
		static readonly double[] LogSpace = (double[])Vector.AbsLog10((Vector)Space);
		static readonly object AggregatorDataTableProperty = new object();
		static readonly string[] ImportExtensions = new string[] { ".csv", ".TAMdmp", ".TAMpbf" };
		static readonly DataGridViewCellStyle RightAlignedCellStyle = new DataGridViewCellStyle {
			Alignment = DataGridViewContentAlignment.MiddleRight,
		};

		delegate bool DataLoader(string path, bool doOverlay);

		/// <summary>
		/// Event handler for the spindle overview template item.
		/// </summary>
		void OnTemplateSpindleOverviewClick(object sender, EventArgs e) {
			// The cast throws InvalidCastException if the stored template target is anything other
			// than a TamAxis.
			var axis = (TamAxis)_mostRecentlySelectedTemplateTarget;
			var declarations = new List<IRegisterComponent>(8);
			// FindTaggedComponents appends matches to the shared list, so list position follows
			// call order: the plotted signals come first and the limit parameters after them.
			axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerActualCurrentD", declarations);
			axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerActualCurrentQ", declarations);
			axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerOutputVoltageD", declarations);
			axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerOutputVoltageQ", declarations);
			axis.Register.FindTaggedComponents("AxisSignals.PathPlannerVelocity", declarations);
			// Unless the five signal lookups add exactly five components, the template is not
			// built and the graph is left untouched.
			if (declarations.Count != 5)
				return;
			axis.Register.FindTaggedComponents("AxisParameters.PathPlannerVelocityMaximum", declarations);
			axis.Register.FindTaggedComponents("AxisParameters.PositionControllerOutputLimit", declarations);
			axis.Register.FindTaggedComponents("AxisParameters.CurrentControllerOutputLimit", declarations);

			// These are the fallback ranges, and they also act as lower bounds, so a smaller
			// parameter value never shrinks an axis. This one ends up bounding the velocity axis,
			// because it is taken from the path-planner velocity limit at index 5.
			double currentMaximum = 10e-3;
			double currentQMaximum = 0.1;
			double voltageMaximum = 0.1;
			// The limits are read only when all three parameter tags were found; otherwise the
			// fallback ranges stay.
			if (declarations.Count >= 8) {
				// Each parameter is cast to a Single register; a component of any other type
				// throws here.
				var registersToRead = new ITamReadonlyRegister[] { (ITamReadonlyRegister<Single>)declarations[5], (ITamReadonlyRegister<Single>)declarations[6], (ITamReadonlyRegister<Single>)declarations[7] };
				var readlist = RegisterComponent.CreateReadonlyRegisterListFrom(registersToRead);
				TamValue32[] results = new TamValue32[5];
				// On a timeout the preallocated array stays in place, and the lookups below index
				// into it instead of into live values.
				try {
					results = readlist.Read();
				}
				catch (TimeoutException) { }

				// GetResultIndex maps each register to its slot in the read result. For example, a
				// velocity limit read as 0.005 leaves the range at ±0.01, while 3.0 widens it to
				// ±3.0.
				currentMaximum = Math.Max(currentMaximum, results[readlist.GetResultIndex(registersToRead[0])].AsSingle);
				currentQMaximum = Math.Max(currentQMaximum, results[readlist.GetResultIndex(registersToRead[1])].AsSingle);
				voltageMaximum = Math.Max(voltageMaximum, results[readlist.GetResultIndex(registersToRead[2])].AsSingle);
			}
			_graphControl.BeginUpdate();
			var basePeriod = axis.Drive.IsochronousBasePeriod;
			InitializeTemplate(new Range(0.0, 1200.0), basePeriod);

			// The current axis is sized from the position-controller output limit (index 6), and
			// the voltage axis from the current-controller output limit (index 7).
			var yCurrentAxis = GetYAxis("id, iq [A]", new Range(-currentQMaximum, currentQMaximum));
			var yVoltageAxis = GetYAxis("ud, uq [V]", new Range(-voltageMaximum, voltageMaximum));
			var yVelocityAxis = GetYAxis(Invariant($"v [{axis.GetPositionUnit()}/s]"), new Range(-currentMaximum, currentMaximum), YAxisPosition.Right);
			// One axis is listed per signal, in append order: d and q current share one axis, and
			// d and q voltage share another.
			var yAxes = new[]
				{
					yCurrentAxis, yCurrentAxis, yVoltageAxis, yVoltageAxis, yVelocityAxis,
				};
			var plots = new Plot[5];
			for (var i = 0; i < plots.Length; i++)
				plots[i] = AddPlot(declarations[i], yAxes[i], basePeriod);
			// Index 4 is the velocity signal, drawn thicker than the four controller traces.
			plots[4].LineWidth = 2;
			_graphControl.EndUpdate();
		}

		/// <summary>
		/// Event handler for the path planner triplets template item.
		/// </summary>
		void OnTemplatePathPlannerTripletsClick(object sender, EventArgs e) {
			var axis = (TamAxis)_mostRecentlySelectedTemplateTarget;
			var declarations = new List<IRegisterComponent>(13);
			axis.Register.FindTaggedComponents("AxisSignals.InterpolatorPosition", declarations);
			axis.Register.FindTaggedComponents("AxisSignals.InterpolatorVelocity", declarations);
			axis.Register.FindTaggedComponents("AxisSignals.InterpolatorAcceleration", declarations);
			// The three interpolator signals are required; the two limits at indices 3 and 4 are
			// optional.
			if (declarations.Count != 3)
				return;
			axis.Register.FindTaggedComponents("AxisParameters.PathPlannerAccelerationMaximum", declarations);
			axis.Register.FindTaggedComponents("AxisParameters.PathPlannerVelocityMaximum", declarations);

			// These are fallbacks and lower bounds; for example, an acceleration limit of 0.05
			// still gives an axis of ±0.1.
			double accelerationMaximum = 0.1;
			double velocityMaximum = 0.01;
			if (declarations.Count >= 5) {
				var registersToRead = new ITamReadonlyRegister[] { (ITamReadonlyRegister<Single>)declarations[3], (ITamReadonlyRegister<Single>)declarations[4] };
				var readlist = RegisterComponent.CreateReadonlyRegisterListFrom(registersToRead);
				TamValue32[] results = new TamValue32[2];
				try {
					// A timeout leaves the default array in place, as in the spindle template.
					results = readlist.Read();
				}
				catch (TimeoutException) { }

				accelerationMaximum = Math.Max(accelerationMaximum, results[readlist.GetResultIndex(registersToRead[0])].AsSingle);
				velocityMaximum = Math.Max(velocityMaximum, results[readlist.GetResultIndex(registersToRead[1])].AsSingle);
			}
			_graphControl.BeginUpdate();
			var basePeriod = axis.Drive.IsochronousBasePeriod;
			InitializeTemplate(new Range(0.0, 1200.0), basePeriod);

			// This holds the position unit string, not an axis. It labels all three axes and
			// selects the position range through GetReasonablePositionMaximum.
			var yAxis = axis.GetPositionUnit();
			var xMaximum = GetReasonablePositionMaximum(yAxis);
			var plotXAxis = GetYAxis(Invariant($"x [{yAxis}]"), new Range(-xMaximum, xMaximum));
			var plotVAxis = GetYAxis(Invariant($"v [{yAxis}/s]"), new Range(-velocityMaximum, velocityMaximum));
			// Acceleration sits on the right-hand side, while position and velocity stay on the
			// left.
			var plotAAxis = GetYAxis(Invariant($"a [{yAxis}/s²]"), new Range(-accelerationMaximum, accelerationMaximum), YAxisPosition.Right);
			AddPlot(declarations[0], plotXAxis, basePeriod).LineWidth = 2;
			AddPlot(declarations[1], plotVAxis, basePeriod).LineWidth = 2;
			AddPlot(declarations[2], plotAAxis, basePeriod).LineWidth = 2;
			_graphControl.EndUpdate();
		}

		/// <summary>
		/// Event handler for the sensorless tuning template item.
		/// </summary>
		void OnTemplateSensorlessTuningClick(object sender, EventArgs e) {
			var axis = (TamAxis)_mostRecentlySelectedTemplateTarget;
			// These nodes are found by relative path, not by tag. A null lookup passes the cast
			// and is caught by the check below, but a node that is not a register makes the cast
			// throw.
			var sensorlessInductionAlpha = (ITamReadonlyRegister)axis.Register.FindNode(new Uri("Signals/CurrentController/Sensorless/InductionAlpha", UriKind.Relative));
			var sensorlessInductionBeta = (ITamReadonlyRegister)axis.Register.FindNode(new Uri("Signals/CurrentController/Sensorless/InductionBeta", UriKind.Relative));
			var sensorlessAngle = (ITamReadonlyRegister)axis.Register.FindNode(new Uri("Signals/CurrentController/Sensorless/Angle", UriKind.Relative));
			var commutationAngle = (ITamReadonlyRegister)axis.Register.FindNode(new Uri("Signals/Commutation/Angle", UriKind.Relative));
			// Pole pairs must be an Int32 register, because its value scales the angle axis.
			var polePairs = (ITamReadonlyRegister<Int32>)axis.Register.FindNode(new Uri("Parameters/Motor/PolePairs", UriKind.Relative));
			if (sensorlessInductionAlpha == null || sensorlessInductionBeta == null
				|| sensorlessAngle == null || commutationAngle == null || polePairs == null)
				return;
			ITamReadonlyRegister<Single> currentDRegister, currentQRegister, velocityRegister;
			ITamReadonlyRegister<Single> currentControllerCurrentMaximumRegistry, environmentCurrentActual, velocityMaximum;
			// FindReadonlyRegister throws TamException when a tag cannot be resolved, and any such
			// failure abandons the template before the graph is touched.
			try {
				currentDRegister = axis.FindReadonlyRegister<Single>("AxisSignals.CurrentControllerActualCurrentD");
				currentQRegister = axis.FindReadonlyRegister<Single>("AxisSignals.CurrentControllerActualCurrentQ");
				velocityRegister = axis.FindReadonlyRegister<Single>("AxisSignals.PathPlannerVelocity");
				currentControllerCurrentMaximumRegistry = axis.FindReadonlyRegister<Single>("AxisParameters.CurrentControllerOutputLimit");
				environmentCurrentActual = axis.FindReadonlyRegister<Single>("AxisParameters.EnvironmentNominalCurrent");
				velocityMaximum = axis.FindReadonlyRegister<Single>("AxisParameters.PathPlannerVelocityMaximum");
			}
			catch (TamException) {
				return;
			}
			// These are fallbacks and lower bounds; a pole-pair count below 1 is raised to 1.
			double currentControllerCurrentMaximum = 0.1, environmentCurrentMaximum = 0.1, velocityMaximumValue = 0.01;
			int polePairsValue = 1;
			// The reads run in order, and a timeout skips every read after it. The skipped values
			// keep their fallbacks, while earlier ones keep what was read.
			try {
				currentControllerCurrentMaximum = Math.Max(currentControllerCurrentMaximum, currentControllerCurrentMaximumRegistry.Read());
				environmentCurrentMaximum = Math.Max(environmentCurrentMaximum, environmentCurrentActual.Read());
				velocityMaximumValue = Math.Max(velocityMaximumValue, velocityMaximum.Read());
				polePairsValue = Math.Max(polePairsValue, polePairs.Read());
			}
			catch (TimeoutException) { }
			_graphControl.BeginUpdate();
			var basePeriod = axis.Drive.IsochronousBasePeriod;
			// Every plot in this template uses one fifth of the base period: 1000 ticks (100 µs)
			// gives 200 ticks (20 µs).
			var triggerRecordLength = new TimeSpan(basePeriod.Ticks / 5);
			InitializeTemplate(new Range(0.0, 10000.0), basePeriod);
			var yAxis = axis.GetPositionUnit();
			// The induction voltage axis is scaled with the current-controller output limit.
			var plotVoltageAxis = GetYAxis("induction [V]", new Range(-currentControllerCurrentMaximum, currentControllerCurrentMaximum));
			// The shared angle axis spans ±π per pole pair; 4 pole pairs give about ±12.57 rad.
			var plotAngleAxis = GetYAxis("angle [rad]", new Range(-Math.PI * polePairsValue, Math.PI * polePairsValue), YAxisPosition.Right);
			var plotCurrentAxis = GetYAxis("current [A]", new Range(-environmentCurrentMaximum, environmentCurrentMaximum));
			var plotVelocityAxis = GetYAxis(Invariant($"velocity [{yAxis}/s]"), new Range(-velocityMaximumValue, velocityMaximumValue), YAxisPosition.Right);
			// Plots are renamed for the legend; the velocity plot keeps the name AddPlot gives it.
			var plot = AddPlot(sensorlessInductionAlpha, plotVoltageAxis, triggerRecordLength);
			plot.Name = "Induction Vα";
			plot = AddPlot(sensorlessInductionBeta, plotVoltageAxis, triggerRecordLength);
			plot.Name = "Induction Vβ";
			plot = AddPlot(sensorlessAngle, plotAngleAxis, triggerRecordLength);
			plot.Name = "Sensorless Angle";
			plot = AddPlot(commutationAngle, plotAngleAxis, triggerRecordLength);
			plot.Name = "Commutation Angle";
			plot = AddPlot(currentDRegister, plotCurrentAxis, triggerRecordLength);
			plot.Name = "Id";
			plot = AddPlot(currentQRegister, plotCurrentAxis, triggerRecordLength);
			plot.Name = "Iq";
			AddPlot(velocityRegister, plotVelocityAxis, triggerRecordLength);
			_graphControl.EndUpdate();
		}
	}
}
