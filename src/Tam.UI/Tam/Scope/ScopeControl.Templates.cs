/*
 * Builds oscilloscope graph setups from templates and keeps the plot, cursor and graph property
 * grids in step with what the user picks. Each template handler first collects tagged registers
 * from `_mostRecentlySelectedTemplateTarget` into a list in a fixed order and checks how many it
 * found. It then reads limit registers to size the axis ranges, falling back to small minimums
 * when a read times out. Between `BeginUpdate` and `EndUpdate` it calls `InitializeTemplate`
 * (which acts only on a graph with no plots), gets a Y axis per caption through `GetYAxis`, adds
 * plots through `AddPlot` and sometimes sets the trigger. The helpers that show a plot, cursor or
 * graph pick the matching tab and, when `_detailPages` exists, the scope page.
 */
using Melbenex.Acquisitions;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Scope.Configuration;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Melbenex.Windows.Forms;
using Axis = Melbenex.Tam.TamAxis;

namespace Melbenex.Tam.Scope {
    internal sealed partial class ScopeControl : UserControl {

        /// <summary>
        /// Undoes a row highlight. It restores the line colour kept in the row's `Tag`, halves the
        /// line width and sets the axis fonts and the name cell style back to normal. It only acts
        /// when `Tag` holds a colour, so leaving a row that was never highlighted changes nothing.
        /// `RowIndex &gt;= 0` skips the header row, and the column check covers every column up to
        /// and including the name column.
        /// </summary>
        void OnPlotGridCellMouseLeave(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0 && e.ColumnIndex <= _plotGridNameColumn.Index) {
                DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
                Plot plot = GetPlotFromGridRow(row);
                if (plot != null && row.Tag != null) {
                    plot.LineColor = (Color)row.Tag;
                    // Dividing by two turns a 4F line back into a 2F line.
                    plot.LineWidth /= 2F;
                    var plotYAxis = plot.YAxis;
                    if (plotYAxis != null) {
                        // `Font(Font, FontStyle)` builds a new font from the current one with only
                        // the style changed, so the family and size stay as they were.
                        plot.YAxis.MajorDivisions.LabelFont = new Font(plot.YAxis.MajorDivisions.LabelFont, FontStyle.Regular);
                        plot.YAxis.CaptionFont = new Font(plot.YAxis.CaptionFont, FontStyle.Regular);
                    }
                    // A null style removes the cell's own style, so the cell falls back to the
                    // column and grid defaults.
                    row.Cells[_plotGridNameColumn.Name].Style = null;
                }
            }
        }

        /// <summary>
        /// Selects the plot tab. When detail pages exist, it also selects the scope page so the tab
        /// can be seen.
        /// </summary>
        void ShowPlotTab() {
            _scopePropertiesTabControl.SelectTabFocusAgnostic(_plotTabPage);
            if (_detailPages != null) {
                _detailPages.SelectPage(_scopeTabPage);
            }
        }

        /// <summary>
        /// While `_mutePlotTab` is set, requests to show the plot tab are ignored.
        /// </summary>
        void ShowPlotTabIfNotMuted() {
            if (!_mutePlotTab) {
                ShowPlotTab();
            }
        }

        /// <summary>
        /// A null plot clears the grid. Synchronize is enabled only for a shown plot whose
        /// `IsAssociated` is true.
        /// </summary>
        void ShowPlot(Plot plot) {
           _plotPropertyGrid.SelectedObject = plot;
            _buttonSynchronize.Enabled = plot != null && plot.IsAssociated;
        }

        /// <summary>
        /// Shows the cursor in its grid and draws the cursor's legend item into a bitmap the size
        /// of the tab image list, to use as the cursor tab's icon. The disposed check keeps the
        /// assignment away from a grid that has already been disposed.
        /// </summary>
        void ShowCursor(XYCursor cursor) {
            if (!_cursorPropertyGrid.IsDisposed) {
                _cursorPropertyGrid.SelectedObject = cursor;
            }

            if (cursor != null) {
                Bitmap legendItemImage = new Bitmap(_tabImageList.ImageSize.Width, _tabImageList.ImageSize.Height);
                Rectangle bounds = new Rectangle(0, 0, legendItemImage.Width, legendItemImage.Height);
                using (var graphics = Graphics.FromImage(legendItemImage)) {
                    cursor.DrawLegendItem(new ComponentDrawArgs(graphics, bounds));
                }

                // The bitmap replaces slot 0 only when the image list already has an entry. With
                // an empty list the tab icon stays unchanged.
                if (_tabImageList.Images.Count > 0) {
                    _tabImageList.Images[0] = legendItemImage;
                    _cursorTabPage.ImageIndex = 0;
                }
            }
            else {
                // An index of -1 removes the icon from the cursor tab when no cursor is shown.
                _cursorTabPage.ImageIndex = -1;
            }
        }

        /// <summary>
        /// Shows the cursor and, for a non-null cursor, brings the cursor tab and scope page
        /// forward. A null cursor only clears the grid and the icon.
        /// </summary>
        void Synchronize(XYCursor cursor) {
            ShowCursor(cursor);
            if (cursor != null) {
                _scopePropertiesTabControl.SelectTabFocusAgnostic(_cursorTabPage);
                if (_detailPages != null) {
                    _detailPages.SelectPage(_scopeTabPage);
                }
            }
        }

        /// <summary>
        /// The grid is given a new object only when the scope differs from the one it already
        /// shows. With `show` false the grid is updated without switching tabs.
        /// </summary>
        void Synchronize(Configuration.TamScope scope, bool show) {
            if (!_graphPropertyGrid.IsDisposed && _graphPropertyGrid.SelectedObject != scope) {
                _graphPropertyGrid.SelectedObject = scope;
            }

            if (show) {
                _scopePropertiesTabControl.SelectTabFocusAgnostic(_graphTabPage);
                if (_detailPages != null) {
                    _detailPages.SelectPage(_scopeTabPage);
                }
            }
        }

        /// <summary>
        /// Acts only on a graph with no plots: it resets the graph and then sets the time range and
        /// sampling time. When plots already exist, their duration and sampling time are kept and
        /// the template's plots are added to that graph.
        /// </summary>
        void InitializeTemplate(Range duration, TimeSpan samplingTime) {
            if (_graphControl.Plots.Count == 0) {
                ResetGraph();

                _graphControl.TimeAxis.Range = duration;
                _graphControl.Graph.SamplingTime = samplingTime;
            }
        }

        /// <summary>
        /// Returns the Y axis for a caption. On a graph with no plots, it reuses the single
        /// uncaptioned axis if that is the only one. On a graph with plots, it reuses an axis with
        /// the same caption and widens its range with `Range.Union`. In every other case it adds a
        /// new axis. For example, an existing "i [A]" axis at -1..1 asked for -3..3 is widened to
        /// cover both ranges.
        /// </summary>
        YAxis GetYAxis(string caption, Range desiredRange, YAxisPosition position = YAxisPosition.Left) {
            YAxisCollection yAxes = _graphControl.YAxes;
            bool plotsPresent = _graphControl.Plots.Count > 0;
            YAxis result;
            if (!plotsPresent) {
                // Indexing element 0 requires at least one Y axis to exist whenever the graph has
                // no plots.
                var axis = yAxes[0];
                bool axisIsPresetant = yAxes.Count == 1 && string.IsNullOrEmpty(axis.Caption);
                if (axisIsPresetant) {
                    result = (YAxis)axis;
                    result.Caption = caption;
                    result.CaptionPosition = position;
                    result.Position = position;
                    result.Range = desiredRange;
                }
                else {
                    result = null;
                }
            }
            else {
                // Matching is on the exact caption, so templates that use the same caption string
                // share one axis.
                result = yAxes.OfType<YAxis>().FirstOrDefault(yAxis => yAxis.Caption == caption);
                if (result != null) {
                    result.Range = Range.Union(result.Range, desiredRange);
                }
            }
            if (result == null) {
                result = new YAxis {
                    Caption = caption,
                    CaptionPosition = position,
                    Position = position,
                    Range = desiredRange,
                };
                yAxes.Add(result);
            }
            return result;
        }

        /// <summary>
        /// The fresh-axis test is made before the register is added. Only the first plot placed on
        /// an axis calls `AdaptYAxis`, so later plots leave that axis's scaling as it is.
        /// </summary>
        Plot AddPlot(IRegisterComponent register, YAxis axis, TimeSpan samplingTime) {
            bool axisIsFresh = !_graphControl.Plots.OfType<Plot>().Select(plot => plot.YAxis).Contains(axis);
            var result = Scope.AddRegister((ITamReadonlyRegister)register);
            result.SamplingTime = samplingTime;
            result.YAxis = axis;
            if (axisIsFresh) {
                result.AdaptYAxis();
            }
            return result;
        }

        /// <summary>
        /// Default half-range for position plots: "m" gives 0.1, "mm" gives 100, and any other unit
        /// gives 10.
        /// </summary>
        static double GetReasonablePositionMaximum(string posUnit) {
            switch (posUnit) {
                case "m":
                    return 0.1;
                case "mm":
                    return 100;
                default:
                    return 10;
            }
        }

        /// <summary>
        /// Expected list order is D current, Q current, then nominal current. When more than two
        /// entries exist, the entry at index 2 is read as the current limit and then removed, so
        /// that the actual position added next lands at index 2.
        /// </summary>
        void OnTemplateAngleSearchClick(object sender, EventArgs e) {
            Axis axis = (Axis)_mostRecentlySelectedTemplateTarget;
            var registers = new List<IRegisterComponent>(4);
            axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerActualCurrentD", registers);
            axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerActualCurrentQ", registers);
            axis.Register.FindTaggedComponents("AxisParameters.EnvironmentNominalCurrent", registers);
            // 0.1 is the floor. A nominal current of 5 gives an axis of -5..5, and a read that
            // times out keeps -0.1..0.1.
            double iMax = 0.1;
            if (registers.Count > 2) {
                var currentLimitRegister = (ITamReadonlyRegister<float>)registers[2];
                try {
                    iMax = Math.Max(iMax, currentLimitRegister.Read());
                }
                catch (TimeoutException) { }
                registers.RemoveAt(2);
            }
            axis.Register.FindTaggedComponents("AxisSignals.ActualPosition", registers);
            // The check happens before `BeginUpdate`, so an early return never leaves an update
            // open.
            if (registers.Count < 3) {
                return;
            }
            _graphControl.BeginUpdate();
            TimeSpan samplingTime = axis.Drive.IsochronousBasePeriod;
            InitializeTemplate(new Range(0, 10000), samplingTime);
            string posUnit = axis.GetPositionUnit();
            double posMax = GetReasonablePositionMaximum(posUnit);
            var currentAxis = GetYAxis("id, iq [A]", new Range(-iMax, iMax), YAxisPosition.Left);
            var positionAxis = GetYAxis("x [" + posUnit + "]", new Range(-posMax, posMax), YAxisPosition.Right);
            // The two current signals share the left current axis. Every entry from index 2 onward
            // goes on the right position axis, drawn at width 2.
            for (int i = 0; i < 2; ++i) {
                AddPlot(registers[i], currentAxis, samplingTime);
            }
            for (int i = 2; i < registers.Count; ++i) {
                Plot plot = AddPlot(registers[i], positionAxis, samplingTime);
                plot.LineWidth = 2F;
            }
            _graphControl.EndUpdate();
        }

        /// <summary>
        /// Turns off auto-load before clearing the graph.
        /// </summary>
        void OnTemplateEmptyClick(object sender, EventArgs e) {
            _graphControl.Graph.DisableAutoLoad();
            ResetGraph();
        }

        /// <summary>
        /// Needs the D current, the Q current and the test signal before it reads the nominal
        /// current, which ends up at index 3. The sampling time comes from
        /// `Station.Discretize(TimeSpan.Zero)`, not from the isochronous base period, and the
        /// duration is 0..100.
        /// </summary>
        void OnTemplateCurrentControllerTuningClick(object sender, EventArgs e) {
            Axis axis = (Axis)_mostRecentlySelectedTemplateTarget;
            var registers = new List<IRegisterComponent>(4);
            axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerActualCurrentD", registers);
            axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerActualCurrentQ", registers);
            axis.Register.FindTaggedComponents("AxisSignals.PositionControllerTestSignal", registers);
            if (registers.Count < 3) {
                return;
            }
            axis.Register.FindTaggedComponents("AxisParameters.EnvironmentNominalCurrent", registers);
            double iMax = 0.1;
            if (registers.Count >= 4) {
                var currentLimitRegister = (ITamReadonlyRegister<float>)registers[3];
                try {
                    iMax = Math.Max(iMax, currentLimitRegister.Read());
                }
                catch (TimeoutException) { }
            }
            _graphControl.BeginUpdate();
            TimeSpan samplingTime = axis.Drive.Station.Discretize(TimeSpan.Zero);
            InitializeTemplate(new Range(0, 100), samplingTime);
            var currentAxis = GetYAxis("i [A]", new Range(-iMax, iMax), YAxisPosition.Left);
            AddPlot(registers[0], currentAxis, samplingTime);
            AddPlot(registers[1], currentAxis, samplingTime);
            Plot testSignalPlot = AddPlot(registers[2], currentAxis, samplingTime);
            var trigger = _graphControl.Trigger;
            // The trigger is set only while its slope is `NotSpecified`, so a trigger the user
            // already set is kept. Otherwise it fires on the test signal rising through 0.
            if (trigger.Slope == Slope.NotSpecified) {
                trigger.Plot = testSignalPlot;
                trigger.Level = 0;
                trigger.Slope = Slope.Raising;
            }
            _graphControl.Graph.ScopeCharting = true;
            _graphControl.EndUpdate();
        }

        /// <summary>
        /// Expected order is acceleration, velocity, then position error. Only totals of three or
        /// four continue. After that, the two limits are found at indices `count` and `count + 1`.
        /// </summary>
        void OnTemplatePositionControllerFollowerTuningClick(object sender, EventArgs e) {
            Axis axis = (Axis)_mostRecentlySelectedTemplateTarget;
            var registers = new List<IRegisterComponent>(6);
            axis.Register.FindTaggedComponents("AxisSignals.PathPlannerAcceleration", registers);
            axis.Register.FindTaggedComponents("AxisSignals.PathPlannerVelocity", registers);
            axis.Register.FindTaggedComponents("AxisSignals.PositionError", registers);
            int count = registers.Count;
            if (count < 3 || count > 4) {
                return;
            }
            axis.Register.FindTaggedComponents("AxisParameters.PathPlannerAccelerationMaximum", registers);
            axis.Register.FindTaggedComponents("AxisParameters.PathPlannerVelocityMaximum", registers);
            double vMax = 0.1, aMax = 0.1;
            if (registers.Count >= count + 2) {
                var accelerationLimitRegister = (ITamReadonlyRegister<float>)registers[count];
                var velocityLimitRegister = (ITamReadonlyRegister<float>)registers[count + 1];
                try {
                    // Both limits come from one try block. If the acceleration read times out, the
                    // velocity read is skipped and `vMax` stays at 0.1.
                    aMax = Math.Max(aMax, accelerationLimitRegister.Read());
                    vMax = Math.Max(vMax, velocityLimitRegister.Read());
                }
                catch (TimeoutException) { }
            }
            _graphControl.BeginUpdate();
            var samplingTime = axis.Drive.IsochronousBasePeriod;
            InitializeTemplate(new Range(0, 1000), samplingTime);
            var posUnit = axis.GetPositionUnit();
            // The error axis uses a tenth of the default position range. With "mm", 100 × 0.1
            // gives -10..10.
            var posLimit = GetReasonablePositionMaximum(posUnit) * 0.1;
            var errorAxis = GetYAxis("x err [" + posUnit + "]", new Range(-posLimit, posLimit), YAxisPosition.Left);
            var velocityAxis = GetYAxis("v [" + posUnit + "/s]", new Range(-vMax, vMax), YAxisPosition.Right);
            var accelerationAxis = GetYAxis("a [" + posUnit + "/s²]", new Range(-aMax, aMax), YAxisPosition.Left);
            // Entries from index 2 up to `count - 1` are the position-error signals on the left
            // error axis. Velocity goes on the right and acceleration on the left, both at width
            // 2.
            for (int i = 2; i < count; ++i) {
                AddPlot(registers[i], errorAxis, samplingTime);
            }
            var velocityPlot = AddPlot(registers[1], velocityAxis, samplingTime);
            var accelerationPlot = AddPlot(registers[0], accelerationAxis, samplingTime);
            accelerationPlot.LineWidth = velocityPlot.LineWidth = 2F;

            // Unlike the other templates, this one always overwrites the trigger, setting it to
            // velocity rising through 0.
            var trigger = _graphControl.Trigger;
            trigger.Plot = velocityPlot;
            trigger.Level = 0;
            trigger.Slope = Slope.Raising;

            _graphControl.Graph.ScopeCharting = true;
            _graphControl.EndUpdate();
        }

        /// <summary>
        /// Expected order is Q current, test signal, then position error, with a total of three or
        /// four. The nominal current then sits at index `count`.
        /// </summary>
        void OnTemplatePositionControllerDisturbanceTuningClick(object sender, EventArgs e) {
            var axis = (Axis)_mostRecentlySelectedTemplateTarget;
            var registers = new List<IRegisterComponent>(5);
            axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerActualCurrentQ", registers);
            axis.Register.FindTaggedComponents("AxisSignals.PositionControllerTestSignal", registers);
            axis.Register.FindTaggedComponents("AxisSignals.PositionError", registers);
            int count = registers.Count;
            if (count < 3 || count > 4) {
                return;
            }
            axis.Register.FindTaggedComponents("AxisParameters.EnvironmentNominalCurrent", registers);
            double iMax = 0.1;
            if (registers.Count >= count + 1) {
                var currentLimitRegister = (ITamReadonlyRegister<float>)registers[count];
                try {
                    iMax = Math.Max(iMax, currentLimitRegister.Read());
                }
                catch (TimeoutException) { }
            }
            _graphControl.BeginUpdate();
            var samplingTime = axis.Drive.IsochronousBasePeriod;
            InitializeTemplate(new Range(0, 1000), samplingTime);
            var posUnit = axis.GetPositionUnit();
            var posLimit = GetReasonablePositionMaximum(posUnit) * 0.1;
            var currentAxis = GetYAxis("iq [A]", new Range(-iMax, iMax), YAxisPosition.Left);
            var errAxis = GetYAxis("x err [" + posUnit + "]", new Range(-posLimit, posLimit), YAxisPosition.Right);
            // `ToArray` runs the lazy `Select` at once, so the error plots are added before the
            // current plots.
            var disturbancePlots = registers.Skip(2).Take(count - 2).Select(reg => AddPlot(reg, errAxis, samplingTime)).ToArray();

            AddPlot(registers[0], currentAxis, samplingTime);
            Plot disturbancePlot = AddPlot(registers[1], currentAxis, samplingTime);
            var trigger = _graphControl.Trigger;
            // As in the current tuning template, the trigger is set only when it is still
            // unspecified. It then fires on the test signal rising through 0.
            if (trigger.Slope == Slope.NotSpecified) {
                trigger.Plot = disturbancePlot;
                trigger.Level = 0;
                trigger.Slope = Slope.Raising;
            }
            _graphControl.Graph.ScopeCharting = true;
            _graphControl.EndUpdate();
        }

        /// <summary>
        /// Needs eight or nine signals in a fixed order: D and Q currents, D and Q voltages,
        /// planner position, velocity, acceleration, then position error. Five limit parameters
        /// follow from index `count`, and the floors keep each range from being zero.
        /// </summary>
        void OnTemplateOverviewClick(object sender, EventArgs e) {
            Axis axis = (Axis)_mostRecentlySelectedTemplateTarget;
            var registers = new List<IRegisterComponent>(15);
            axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerActualCurrentD", registers);
            axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerActualCurrentQ", registers);
            axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerOutputVoltageD", registers);
            axis.Register.FindTaggedComponents("AxisSignals.CurrentControllerOutputVoltageQ", registers);
            axis.Register.FindTaggedComponents("AxisSignals.PathPlannerPosition", registers);
            axis.Register.FindTaggedComponents("AxisSignals.PathPlannerVelocity", registers);
            axis.Register.FindTaggedComponents("AxisSignals.PathPlannerAcceleration", registers);
            axis.Register.FindTaggedComponents("AxisSignals.PositionError", registers);
            int count = registers.Count;
            if (count < 8 || count > 9) {
                return;
            }
            axis.Register.FindTaggedComponents("AxisParameters.PathPlannerAccelerationMaximum", registers);
            axis.Register.FindTaggedComponents("AxisParameters.PathPlannerVelocityMaximum", registers);
            axis.Register.FindTaggedComponents("AxisParameters.PositionControllerOutputLimit", registers);
            axis.Register.FindTaggedComponents("AxisParameters.CurrentControllerOutputLimit", registers);
            axis.Register.FindTaggedComponents("AxisParameters.PositionControllerErrorLimit", registers);
            double vMax = 0.01, aMax = 0.1;
            double iMax = 0.1, uMax = 0.1, eMax = 0.000_000_1;

            if (registers.Count >= count + 5) {
                var registerArray = new ITamReadonlyRegister[]{
                    (ITamReadonlyRegister<float>)registers[count],
                    (ITamReadonlyRegister<float>)registers[count + 1],
                    (ITamReadonlyRegister<float>)registers[count + 2],
                    (ITamReadonlyRegister<float>)registers[count + 3],
                    (ITamReadonlyRegister<float>)registers[count + 4]
                };
                // Reads the five limits in one batch. `GetResultIndex` maps each register to its
                // slot in the result, so the order of the result does not need to match
                // `registerArray`.
                var batch = RegisterComponent.CreateReadonlyRegisterListFrom(registerArray);
                // Pre-sizing the array means a timeout still leaves five entries to index.
                // `Math.Max` keeps each floor whenever the stored value is lower.
                var values = new TriaLink.TamValue32[5];
                try {
                    values = batch.Read();
                }
                catch (TimeoutException) { }
                aMax = Math.Max(aMax, values[batch.GetResultIndex(registerArray[0])].AsSingle);
                vMax = Math.Max(vMax, values[batch.GetResultIndex(registerArray[1])].AsSingle);
                iMax = Math.Max(iMax, values[batch.GetResultIndex(registerArray[2])].AsSingle);
                uMax = Math.Max(uMax, values[batch.GetResultIndex(registerArray[3])].AsSingle);
                eMax = Math.Max(eMax, values[batch.GetResultIndex(registerArray[4])].AsSingle);
            }
            _graphControl.BeginUpdate();
            var samplingTime = axis.Drive.IsochronousBasePeriod;
            InitializeTemplate(new Range(0, 1200), samplingTime);
            var posUnit = axis.GetPositionUnit();
            var posLimit = GetReasonablePositionMaximum(posUnit);
            var currentAxis = GetYAxis("id, iq [A]", new Range(-iMax, iMax), YAxisPosition.Left);
            var voltageAxis = GetYAxis("ud, uq [V]", new Range(-uMax, uMax), YAxisPosition.Left);
            var positionAxis = GetYAxis("x [" + posUnit + "]", new Range(-posLimit, posLimit), YAxisPosition.Right);
            var velocityAxis = GetYAxis("v [" + posUnit + "/s]", new Range(-vMax, vMax), YAxisPosition.Right);
            var accelerationAxis = GetYAxis("a [" + posUnit + "/s²]", new Range(-aMax, aMax), YAxisPosition.Right);
            var errorAxis = GetYAxis("x err [" + posUnit + "]", new Range(-eMax, eMax), YAxisPosition.Left);
            // Gives one axis per signal position. Plot i uses `axes[i]`, so index 7 (and index 8
            // when nine signals exist) goes to the error axis. With eight signals the last entry
            // is not used.
            var axes = new[] { currentAxis, currentAxis, voltageAxis, voltageAxis, positionAxis, velocityAxis, accelerationAxis, errorAxis, errorAxis };
            // The array is sized by `count`, so the loop adds exactly the signals that were found.
            var plots = new Plot[count];
            for (int i = 0; i < plots.Length; ++i) {
                plots[i] = AddPlot(registers[i], axes[i], samplingTime);
            }
            Plot positionErrorPlot = plots[4];
            // Plots 4, 5 and 6 hold the planner position, velocity and acceleration, and these
            // three are drawn at width 2.
            plots[5].LineWidth = plots[6].LineWidth = positionErrorPlot.LineWidth = 2F;

            _graphControl.EndUpdate();
        }
    }
}
