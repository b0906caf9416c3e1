/*
 * Hosts a graph control with its toolbar, menus, cursors, trigger menu and plot grid, and keeps
 * all of them in step with the Graph model that the control drives. The constructor builds a
 * TamScope from the graph, stores it in Tag, subscribes to the graph's state events, sets up the
 * trigger and both cursors, and fills the analysis menu from PlotAggregator. UI handlers forward
 * clicks and keys to the graph (start/stop capture, repeat and auto-save toggles, trigger slope,
 * cursor visibility). Model handlers post themselves to the UI thread with BeginInvoke where
 * needed and then refresh buttons, LED, labels and aggregation values. Mouse-down on a Y scale
 * records the axis and drag origin that the mouse-move handler later uses to shift that axis, and
 * plot collection changes add or delete rows in the plot table and enable or disable
 * plot-dependent commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Tam.Scope.Configuration;
using Melbenex.Tam.Subscriptions;
using Melbenex.Tam.UI;
using Melbenex.Tam.UI.Properties;
using Melbenex.Telemetry;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.Scope {
    /// <summary>
    /// Handles all the resources a scope needs except the model which is
    /// to be acquired and displayed.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal sealed partial class ScopeControl: UserControl {
        /// <summary>
        /// Resolves the scope configuration folder from the user setting; a null or empty setting
        /// is returned as it is, otherwise it is combined with the workspace configuration path,
        /// and a rooted setting stays unchanged because Path.Combine keeps a rooted second part.
        /// </summary>
        internal static string ConfigurationPath {
            get {
                var path = UserSettings.GetPath(Settings.Instance, "ScopeConfigurationPath");
                if (!string.IsNullOrEmpty(path)) {
                    path = Path.Combine(Workspace.Current.ConfigurationPath, path);
                }
                return path;
            }
        }

        /// <summary>
        /// The keycode for starting and stopping.
        /// </summary>
        public const Keys StartStopKeycode = Keys.F5;

        private const string DeviceTemplateMenuKey = "Device Template";
        private const string AxisTemplateMenuKey = "Axis Template";
        private const string DelayPanelName = "TempMarqueePanel";
        private const string CsvExtension = ".csv";
        private const string DumpExtension = ".TAMdmp";
        private const string ProtobufExtension = ".TAMpbf";
        /// <summary>
        /// Name of the column the constructor adds to _plotDataTable; it holds the plot itself as
        /// an ILegendItemSource, the third value of each row added in OnPlotsChanged.
        /// </summary>
        private const string ImageColumnName = "Image";

        //#########################################################################################

        private readonly IDictionary<DataRow, Plot> _plotsToRemove = new Dictionary<DataRow, Plot>();

        /// <summary>Graph did not stop by last acquisition.</summary>
        private Led _runningStateLed;

        /// <summary>Graph interaction mode before starting.</summary>
        private GraphInteractionModes _saveGraphInteractionMode;

        /// <summary>
        /// The most recently clicked Y-axis.
        /// </summary>
        private YAxis _lastClickedYAxis;

        /// <summary>
        /// The mouse position while dragging the Y-axis scale.
        /// </summary>
        private double _mouseDragStart, _yAxisMinDragStart;

        /// <summary>
        /// True, if the cursor has already been shown during this session to auto-enable Y1.
        /// </summary>
        private bool _firstCursorFirstShown;

        /// <summary>
        /// True, if the second cursor has already been shown during this session to auto-enable Y2.
        /// </summary>
        private bool _secondCursorFirstShown;

        /// <summary>
        /// Radio-style groups over the three zoom and the three pan menu items;
        /// OnInteractionModeChanged checks the item that matches the graph's current mode.
        /// </summary>
        private readonly MenuItemGroup _zoomItemGroup;
        private readonly MenuItemGroup _panningItemGroup;
        private object _mostRecentlySelectedTemplateTarget;
        /// <summary>
        /// When null, OnSimpleClick ignores every click on the graph.
        /// </summary>
        private ITamPropertyPages _detailPages;
        private Configuration.TamScope _propertyView;
        private DataGridViewCellStyle _hotTrackCellStyle;
        private DataGridViewCellStyle _invisiblePlotCellStyle;
        private DataGridViewCellStyle _invisiblePlotValueCellStyle;
        private bool _mutePlotTab;

        private IContainer components;
        /// <summary>
        /// Designer-created controls, assigned by InitializeComponent, which the constructor must
        /// call before touching any of them.
        /// </summary>
        private GraphControl _graphControl;
        private ContextMenuStrip _contextMenuZoomPanMode;
        private ToolStripMenuItem _menuItemZoomPanSave;
        private ToolStripMenuItem _menuItemZoomPanUndo;
        private ToolStripMenuItem _menuItemZoomPanReset;
        private ContextMenuStrip _contextMenuStrip;
        private ToolStripMenuItem _menuItemZoom;
        private ToolStripMenuItem _menuItemPan;
        private Melbenex.Windows.Forms.ToolStrip _toolStrip;
        private ToolStripButton _buttonStartStop;
        private ToolStripDropDownButton _buttonTrigger;
        private ToolStripDropDownButton _buttonPanStyle;
        private ToolStripMenuItem _menuItemPanXY;
        private ToolStripMenuItem _menuItemPanX;
        private ToolStripMenuItem _menuItemPanY;
        private ToolStripDropDownButton _buttonZoomStyle;
        private ToolStripMenuItem _menuItemZoomXY;
        private ToolStripMenuItem _menuItemZoomX;
        private ToolStripMenuItem _menuItemZoomY;
        private ToolStripButton _buttonZoomPanReset;
        private ToolStripButton _buttonSavePlotData;
        private ToolStripLabel _labelGlobalTime;
        private System.Drawing.Printing.PrintDocument _printDocument;
        private PrintDialog _printDialog;
        private ToolStripMenuItem _menuItemPrint;
        private Melbenex.Windows.Forms.MenuStrip _mainStrip;
        private ToolStripMenuItem _menuItemScope;
        private ToolStripMenuItem _menuItemDummy;
        private ToolStripButton _buttonFirstCursor;
        private ToolStripButton _buttonSecondCursor;
        private ToolStripMenuItem _saveAsImageToolStripMenuItem;
        private ToolStripMenuItem _menuItemTemplates;
        private ContextMenuStrip _yAxisContextMenuStrip;
        private TabControl _dummyTabControl;
        private EnhancedTabControl _scopePropertiesTabControl;
        private TabPage _plotTabPage;
        private LightPropertyGrid _plotPropertyGrid;
        private TabPage _graphTabPage;
        private LightPropertyGrid _graphPropertyGrid;
        private TabPage _cursorTabPage;
        private LightPropertyGrid _cursorPropertyGrid;
        private TabPage _scopeTabPage;
        private SplitContainer _splitContainer;
        private DataGridView _plotGrid;
        private BindingSource _plotBindingSource;
        private DataView _plotDataView;
        private ToolStripButton _buttonSynchronize;
        private ToolStripLabel _legendLabel;
        private DataTable _plotDataTable;
        private DataColumn _plotDataColumnName;
        private ImageList _tabImageList;
        private ToolStripMenuItem _menuItemFft;
        private ToolStripMenuItem _menuItemStdBw;
        private ToolStripSeparator _separatorMath;
        private ToolStripMenuItem _menuItemLoadData;
        private ToolStripMenuItem _menuItemSaveCsv;
        private ToolStripSeparator _toolStripSeparatorCursors;
        private ToolStripSeparator _toolStripSeparatorSave;
        private ToolStripMenuItem _menuItemCopyToClipBoard;
        private ToolStripButton _buttonVerticalCenter;
        private ToolStripButton _buttonZoomPanUndo;
        private ToolStripSplitButton _buttonRepeat;
        private ToolStripMenuItem _autoSaveMenuItem;
        private ToolStripLabel _analysisLabel;
        private DataGridViewImageColumn _plotGridImageColumn;
        private DataGridViewTextBoxColumn _plotGridNameColumn;
        private ToolStripMenuItem analyzeToolStripMenuItem;
        private ContextMenuStrip _contextMenuAnalysis;
        private ToolStripMenuItem _menuItemZoomToCursors;
        private ToolStripButton _buttonFft;
        private ToolStripButton _buttonStdBw;
        private ToolStripMenuItem _menuItemStickyGrid;

        //#########################################################################################

        public ScopeControl() {
            // Must run first: every following line uses fields that InitializeComponent assigns.
            InitializeComponent();
            Graph graph = _graphControl.Graph;
            // The Scope property casts Tag back to TamScope, so Tag must keep holding this object.
            Tag = new TamScope(graph);
            _zoomItemGroup = new MenuItemGroup(new[] { _menuItemZoomXY, _menuItemZoomX, _menuItemZoomY });
            _panningItemGroup = new MenuItemGroup(new[] { _menuItemPanXY, _menuItemPanX, _menuItemPanY });
            graph.RunningStateChanged += OnRunningStateChanged;
            graph.ScopeChartingChanged += OnScopeChartingChanged;
            graph.AutoSaveEnabledChanged += OnAutoSaveEnabledChanged;
            graph.SourceBehaviorChanged += OnGraphSourceBehaviorChanged;
            InitializeTrigger(_graphControl.Trigger);
            InitializeFirstCursor(_graphControl.FirstCursor);
            InitializeSecondCursor(_graphControl.SecondCursor);
            // The node resolver is set only when the graph's source behavior is a
            // GraphTopologySourceBehavior; other behaviors are left as they are.
            if (graph.SourceBehavior is GraphTopologySourceBehavior behavior) behavior.TamNodeProvider = ResolveNode;
            // Plot rows draw their legend image through PlotLegendCell instead of the default
            // image cell.
            _plotGridImageColumn.CellTemplate = new PlotLegendCell();
            // Mono's grid fits its auto-size columns to the displayed cells on layout, not when it is shown;
            // rows that came while the Scope tab was hidden kept their names cut ("Sim…") until a refit.
            _plotGrid.VisibleChanged += (sender, e) => _plotGrid.PerformLayout();
            // Rows are later added as (display name, key, plot), and Rows.Find in OnPlotsChanged
            // looks up by plot.Key, which requires the table's primary key to be the key column.
            _plotDataTable.Columns.Add(ImageColumnName, typeof(ILegendItemSource));
            // A null entry from GetAggregators becomes a separator; every other aggregator becomes
            // a checkable item whose Tag is the aggregator and whose CheckedChanged goes to
            // OnAnalysisMenuItemCheckedChanged.
            _contextMenuAnalysis.Items.AddRange(PlotAggregator.GetAggregators().Select(a => {
                if (a == null) return (ToolStripItem)new ToolStripSeparator();
                var item = new ToolStripMenuItem {
                    CheckOnClick = true,
                    Name = a.Title,
                    Tag = a,
                    Text = a.Title,
                    ToolTipText = a.Description
                };
                item.CheckedChanged += OnAnalysisMenuItemCheckedChanged;
                return item;
            }).ToArray());
            _tabImageList.Images.Add(Resources.Scope);
        }

        /// <summary>
        ///	Return the toolStrip of the ScopeControl to add it to the Scope ToolBox.
        /// </summary>
        internal System.Windows.Forms.ToolStrip ToolStrip => _toolStrip;

        #region Model

        /// <summary>
        /// Gets the model.
        /// </summary>
        public TamScope Scope => (TamScope) Tag;

        #endregion Model

        #region UI calls Model

        /// <summary>
        /// Steps a positive value to the next entry of a logarithmic scale, up or down. The value
        /// is split into a decade x and a remainder in [0, 1); up takes the first LogSpace entry at
        /// or above the remainder and moves one further, down takes the last entry at or below it
        /// and moves one back. The 1e-5 tolerance makes a value already on a step count as that
        /// step, so it really moves. Example: 250 gives x = 2 and remainder ≈ 0.398, and the result
        /// is a Space entry times 100. Zero makes Math.Log10 return negative infinity, a negative
        /// value NaN.
        /// </summary>
        private static double ScaleLog(double value, bool up) {
            var log10 = Math.Log10(value);
            var x = Math.Floor(log10);
            var remainder = log10 - x;
            var index = up
                ? LogSpace.IndexWhere(le => remainder - 1e-5 <= le).First() + 1
                : LogSpace.IndexWhere(le => remainder + 1e-5 >= le).Last() - 1;
            return Space[index] * Math.Pow(10, x);
        }

        /// <summary>
        /// The button's Checked state is set from the running state in OnRunningStateChanged, so
        /// unchecked means the graph is stopped and a click starts it.
        /// </summary>
        private void OnButtonStartStopClick(object sender, EventArgs e) {
            var checkBox = sender as ToolStripButton;
            if (!checkBox.Checked) {
                // Only subscription, argument and acquisition failures are caught and shown to the
                // user; any other exception from StartCapture propagates, and StopCapture is not
                // guarded.
                try {
                    _graphControl.Graph.StartCapture();
                } catch (SubscriptionException ex) {
                    this.ShowFailure("Scope Starting", ex, false, false);
                } catch (ArgumentException ex) {
                    this.ShowFailure("Scope Starting", ex, false, false);
                } catch (AcquisitionException ex) {
                    this.ShowFailure("Scope Starting", ex, false, false);
                }
            } else
                _graphControl.Graph.StopCapture();
        }

        private void OnButtonRepeatClick(object sender, EventArgs e) {
            var graph = _graphControl.Graph;
            // Only the model is toggled here; the button image and menu follow through
            // OnScopeChartingChanged.
            graph.ScopeCharting = !graph.ScopeCharting;
        }

        private void OnAutoSaveMenuItemClick(object sender, EventArgs e) {
            var graph = _graphControl.Graph;
            // Only the model is toggled; the menu check and repeat button follow through
            // OnAutoSaveEnabledChanged.
            graph.AutoSaveEnabled = !graph.AutoSaveEnabled;
        }

        /// <summary>
        /// Set drop down values.
        /// </summary>
        /// <param name="sender">Unreferenced.</param>
        /// <param name="e">Unreferenced.</param>
        private void OnTriggerDropDownOpened(object sender, EventArgs e) {
            Synchronize(_graphControl.Trigger);
        }

        private void OnTriggerMenuItemClick(object sender, EventArgs e) {
            var item = (ToolStripItem) sender;
            // Each trigger menu item's Tag holds the name of a Slope member as a string;
            // Enum.Parse throws ArgumentException for any other text.
            var slope = (Slope) Enum.Parse(typeof(Slope), (string) item.Tag);
            _graphControl.Trigger.Slope = slope;
        }

        private void OnButtonFirstCursorCheckedChanged(object sender, EventArgs e) {
            var isChecked = _buttonFirstCursor.Checked;
            ShowOrHideCursor(_graphControl.FirstCursor, isChecked, true);
            // The Y aggregator is switched on only the first time the first cursor is shown,
            // because the flag is never cleared again in this control.
            if (_firstCursorFirstShown == false && isChecked) {
                _firstCursorFirstShown = true;
                EnableAggregator("y");
            }
            // Runs on every toggle, shown or hidden, so the second cursor can react to the first
            // cursor's state.
            CheckSecondCursor(_graphControl.SecondCursor);
        }

        private void OnButtonSecondCursorCheckedChanged(object sender, EventArgs e) {
            var isChecked = _buttonSecondCursor.Checked;
            ShowOrHideCursor(_graphControl.SecondCursor, isChecked, false);
            // As with the first cursor, the Y2 aggregator is switched on only when the second
            // cursor is first shown.
            if (_secondCursorFirstShown == false && isChecked) {
                _secondCursorFirstShown = true;
                EnableAggregator("y2");
            }
        }

        /// <summary>
        /// While Ctrl or Shift is held the graph has no context menu, and OnGraphKeyUp restores the
        /// main one on release; F5 acts like a click on the start/stop button.
        /// </summary>
        private void OnGraphKeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
            case Keys.ControlKey:
                _graphControl.ContextMenuStrip = null;
                break;
            case Keys.ShiftKey:
                _graphControl.ContextMenuStrip = null;
                break;
            case StartStopKeycode:
                PerformStartStopButtonClick();
                break;
            }
        }

        private void OnGraphKeyUp(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
            case Keys.ControlKey:
            case Keys.ShiftKey:
                // Restores the main context menu even if the last mouse-down had chosen the Y-axis
                // menu.
                _graphControl.ContextMenuStrip = _contextMenuStrip;
                break;
            }
        }

        #endregion UI calls Model - 1

        #region Model calls UI

        /// <summary>
        /// Event handler for the Graph.RunningStateChanged event.
        /// </summary>
        /// <param name="sender">The calling Graph instance.</param>
        /// <param name="e">The event parameters indicating the new running state of the Graph.</param>
        private void OnRunningStateChanged(object sender, RunningStateChangedEventArgs e) {
            // Graph events may arrive from a non-UI thread; the call is re-posted to the UI thread
            // and handled later, so the caller does not wait for the UI update.
            if (InvokeRequired) { BeginInvoke(new EventHandler<RunningStateChangedEventArgs>(OnRunningStateChanged), sender, e); return; }

            // Only ChartingReset and Stopped refresh the origin time label and aggregation values;
            // Started clears the label instead.
            var refreshOrigin = false;
            switch (e.State) {
            case RunningState.Started:
                refreshOrigin = false;
                _runningStateLed.Value = true;
                _buttonStartStop.Checked = true;
                _menuItemScope.Enabled = false;
                _graphControl.ResetZoomPan(false); //needed to see new plot
                _buttonStartStop.Image = Resources.Stop;
                // While running, user interaction is disabled and legend changes are not tracked;
                // Stopped reverses both and saves the zoom/pan state.
                DisableInteraction();
                foreach (var plot in _graphControl.Plots) {
                    plot.LegendItemChanged -= OnPlotLegendItemChanged;
                }
                _labelGlobalTime.Text = String.Empty;
                break;
            case RunningState.ChartingReset:
                refreshOrigin = true;
                break;
            case RunningState.Stopped:
                refreshOrigin = true;
                _runningStateLed.Value = false;
                _buttonStartStop.Checked = false;
                _menuItemScope.Enabled = true;
                _graphControl.SaveZoomPan(false, false);
                EnableInteraction();
                foreach (var plot in _graphControl.Plots) {
                    plot.LegendItemChanged += OnPlotLegendItemChanged;
                }
                break;
            }
            if (!refreshOrigin) return;
            var time = _graphControl.GetOriginLocalTime();
            // A default DateTime means no origin is known, shown as an empty label.
            _labelGlobalTime.Text = time == default(DateTime) ? String.Empty : time.ToString(CultureInfo.CurrentCulture);
            // "FFFFF" prints up to five fractional second digits without trailing zeros, so a
            // fraction of 0.12340 s gives "0.1234" with the current culture's separator.
            _labelGlobalTime.ToolTipText = "The absolute local time of the time axis origin – fraction = 0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + time.ToString("FFFFF", CultureInfo.CurrentCulture);
            // Aggregations are recomputed from AnalysisStart to the second cursor's position with
            // both refresh flags set.
            RefreshAggregationValues(AnalysisStart, _graphControl.SecondCursor.XPosition, true, true);
        }

        private void SynchronizeRepeatButton() {
            var repeat = _graphControl.Graph.ScopeCharting;
            var autoSave = _graphControl.Graph.AutoSaveEnabled;
            // Image: repeat with auto-save, repeat alone, or single mode; auto-save is ignored in
            // single mode.
            _buttonRepeat.Image = repeat
                ? _graphControl.Graph.AutoSaveEnabled
                    ? Resources.TriggerNormalAutoSave
                    : Resources.TriggerNormal
                : Resources.TriggerSingle;
            string tooltip;
            if (repeat)
                if (autoSave)
                    tooltip = "Repeat mode with auto-save active.";
                else
                    tooltip = "Repeat mode active.";
            else
                tooltip = "Single mode active.";
            // The tooltip names the current mode and the one a click switches to, e.g. repeat
            // without auto-save gives "Repeat mode active. Click in order to change to single
            // mode."
            tooltip += " Click in order to change to " + (repeat ? "single mode." : "repeat mode.");
            _buttonRepeat.ToolTipText = tooltip;
        }

        /// <summary>
        /// Invoked if Graph.ScopeCharting changes.
        /// </summary>
        /// <param name="sender">Unreferenced.</param>
        /// <param name="e">Unreferenced.</param>
        private void OnScopeChartingChanged(object sender, EventArgs e) {
            SynchronizeRepeatButton();
            // Auto-save can only be toggled while repeat (scope charting) mode is on.
            _autoSaveMenuItem.Enabled = _graphControl.Graph.ScopeCharting;
            _graphPropertyGrid.Refresh();
        }

        /// <summary>
        /// Invoked when Graph.AutoSaveEnabled gets changed.
        /// </summary>
        /// <param name="sender">Unreferenced.</param>
        /// <param name="e">Unreferenced.</param>
        private void OnAutoSaveEnabledChanged(object sender, EventArgs e) {
            // The menu check is taken from the sending Graph, not from the menu item itself.
            _autoSaveMenuItem.Checked = ((Graph) sender).AutoSaveEnabled;
            SynchronizeRepeatButton();
        }

        /// <summary>
        /// Invoked when Graph.SourceBehavior gets changed.
        /// </summary>
        /// <param name="sender">Unreferenced.</param>
        /// <param name="e">Unreferenced.</param>
        private void OnGraphSourceBehaviorChanged(object sender, EventArgs e) {
            UpdateButtonTrigger();
        }

        private void OnTriggerChanged(object sender, TriggerEventArgs e) {
            if (InvokeRequired) { BeginInvoke(new EventHandler<TriggerEventArgs>(OnTriggerChanged), sender, e); return; }

            var trigger = (Trigger) sender;
            // The flags are tested in order Active, Slope, Level and only the first one set is
            // handled; a change of Active and Slope together updates only the trigger button.
            if ((e.ChangedMembers & TriggerMembers.Active) != 0) {
                UpdateButtonTrigger(trigger);
            } else if ((e.ChangedMembers & TriggerMembers.Slope) != 0) {
                UpdateTriggerMenu(trigger);
            } else if ((e.ChangedMembers & TriggerMembers.Level) != 0) {
                SelectCursor(trigger);
            }
        }

        #region Cursors /////////////////////////////////////////////////

        private void OnFirstCursorAfterMove(object sender, AfterMoveXYCursorEventArgs e) {
            RelativeCursor secondCursor;
            var graph = _graphControl;
            // The aggregation range runs from AnalysisStart to the second cursor, skipped once
            // that cursor is disposed.
            if (!(secondCursor = graph.SecondCursor).IsDisposed)
                RefreshAggregationValues(AnalysisStart, secondCursor.XPosition, true, false);

            // A hidden first cursor still refreshes aggregations but is not selected.
            if (((ControlEntity) sender).Visible) SelectCursor((Cursor) sender);
        }

        private void OnFirstCursorPlotChanged(object sender, ActionEventArgs e) {
            // Skips work while the control is being disposed, when the cursors and grids may
            // already be gone.
            if (Disposing) return;
            CheckSecondCursor(_graphControl.SecondCursor);
            SelectCursor((Cursor) sender);
        }

        private void OnFirstCursorPropertyChanged(object sender, PropertyChangedEventArgs e) {
            // A change of the Plot property is routed to the same handler as a user plot change,
            // marked as programmatic.
            if (e.PropertyName == "Plot") OnFirstCursorPlotChanged(sender, Melbenex.Tam.Scope.Cursor.ProgrammaticActionEventArgs);
        }

        private void OnSecondCursorPlotChanged(object sender, ActionEventArgs e) {
            CheckFirstCursor(_graphControl.FirstCursor);
            SelectCursor((Cursor) sender);
        }

        private void OnSecondCursorPropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName) {
            case "Plot":
                OnSecondCursorPlotChanged(sender, Melbenex.Tam.Scope.Cursor.ProgrammaticActionEventArgs);
                break;
            case "Visible":
                // Zoom to cursors is available only while the second cursor is visible.
                _menuItemZoomToCursors.Enabled = ((ControlEntity) sender).Visible;
                break;
            }
        }

        private void OnSecondCursorAfterMove(object sender, AfterMoveXYCursorEventArgs e) {
            ReferenceCursor firstCursor;
            var graph = _graphControl;
            // Guarded by the first cursor's disposal, but the range end is the second cursor's new
            // position from the event.
            if (!(firstCursor = graph.FirstCursor).IsDisposed)
                RefreshAggregationValues(AnalysisStart, e.XPosition, false, true);

            SelectCursor((Cursor) sender);
        }

        #endregion Cursors //////////////////////////////////////////////

        #region Pan and Zoom

        /// <summary>
        /// Invoked if the graph interaction mode has been changed.
        /// </summary>
        private void OnInteractionModeChanged(object sender, EventArgs e) {
            var graph = (GraphControl) sender;
            // Only the zoom bits of the mode are compared; a mode with neither ZoomX nor ZoomY
            // matches no case and leaves the button and menu unchanged. The pan switch below works
            // the same way.
            switch (graph.InteractionMode & (GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY)) {
            case GraphInteractionModes.ZoomX:
                _buttonZoomStyle.Image = Resources.ZoomX;
                _zoomItemGroup.Check(_menuItemZoomX);
                break;
            case GraphInteractionModes.ZoomY:
                _buttonZoomStyle.Image = Resources.ZoomY;
                _zoomItemGroup.Check(_menuItemZoomY);
                break;
            case GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY:
                _buttonZoomStyle.Image = Resources.ZoomXY;
                _zoomItemGroup.Check(_menuItemZoomXY);
                break;
            }

            switch (graph.InteractionMode & (GraphInteractionModes.PanX | GraphInteractionModes.PanY)) {
            case GraphInteractionModes.PanX:
                _buttonPanStyle.Image = Resources.PanX;
                _panningItemGroup.Check(_menuItemPanX);
                break;
            case GraphInteractionModes.PanY:
                _buttonPanStyle.Image = Resources.PanY;
                _panningItemGroup.Check(_menuItemPanY);
                break;
            case GraphInteractionModes.PanX | GraphInteractionModes.PanY:
                _buttonPanStyle.Image = Resources.PanXY;
                _panningItemGroup.Check(_menuItemPanXY);
                break;
            }
        }

        /// <summary>
        /// Enable stack buttons according to stack size.
        /// </summary>
        private void OnInteractionHistoryCountChanged(object sender, EventArgs e) {
            // All zoom/pan undo, save and reset commands are enabled only while the interaction
            // history holds at least one entry, and undo and reset are then highlighted in the
            // modified color.
            var pushed = _graphControl.InteractionHistoryCount > 0;
            _menuItemZoomPanSave.Enabled = _buttonZoomPanUndo.Enabled = _menuItemZoomPanUndo.Enabled = _menuItemZoomPanReset.Enabled = _buttonZoomPanReset.Enabled = pushed;
            var backColor = pushed ? TamRegisterView.ModifiedColor : System.Drawing.Color.Empty;
            _buttonZoomPanUndo.BackColor = backColor;
            _buttonZoomPanReset.BackColor = backColor;
        }

        #endregion Pan and Zoom

        #region Axes

        private void OnGraphControlXAxisRangeChanged(object sender, XAxisEventArgs e) {
            try {
                // Hidden cursors follow the axis ends, the first to the minimum and the second to
                // the maximum, so showing one later places it at the visible edge.
                if (!_graphControl.FirstCursor.Visible) _graphControl.FirstCursor.XPosition = e.XAxis.Range.Minimum;
                if (!_graphControl.SecondCursor.Visible) _graphControl.SecondCursor.XPosition = e.XAxis.Range.Maximum;
            } catch (ObjectDisposedException ex) {
                // A disposed cursor or graph during teardown is reported with the graph's disposed
                // state instead of being thrown.
                Crashes.TrackError(ex, new Dictionary<string, string> { { "graph disposed", _graphControl.IsDisposed.ToString() } });
            }
        }

        private void OnGraphControlMouseDown(object sender, MouseEventArgs e) {
            // While the graph is not stopped, right-clicks open no context menu at all.
            if (_graphControl.Graph.State != RunningState.Stopped) {
                _graphControl.ContextMenuStrip = null;
                return;
            }
            var hitResult = _graphControl.HitTest(e.X, e.Y);
            if (hitResult == XYGraphHitTestInfo.YScale) {
                _lastClickedYAxis = (YAxis) _graphControl.GetYAxisAt(e.X, e.Y);
                if (_lastClickedYAxis != null) {
                    _yAxisMinDragStart = _lastClickedYAxis.Range.Minimum;
                    // Drag origin in axis units: virtual Y times interval plus minimum; e.g. range
                    // 0..10 and virtual Y 0.3 give 3.
                    _mouseDragStart = _graphControl.PointToVirtual(new System.Drawing.Point(0, e.Y)).Y * _lastClickedYAxis.Range.Interval + _lastClickedYAxis.Range.Minimum;
                    // A click on a Y scale with an axis under it gets the Y-axis menu; any other
                    // click clears the remembered axis and gets the main menu.
                    _graphControl.ContextMenuStrip = _yAxisContextMenuStrip;
                    return;
                }
            }
            _lastClickedYAxis = null;
            _graphControl.ContextMenuStrip = _contextMenuStrip;
        }

        private void OnGraphControlMouseMove(object sender, MouseEventArgs e) {
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (_graphControl.Graph.State != RunningState.Stopped) return;
            var yAxis = _graphControl.GetYAxisAt(e.X, e.Y);
            // Dragging only moves the axis recorded in OnGraphControlMouseDown, and only while the
            // pointer stays over it.
            if (yAxis == null || yAxis != _lastClickedYAxis) return;
            var intervalInPixels = Math.Min(yAxis.Range.Interval, double.MaxValue);
            // Shift that keeps the axis value grabbed at mouse-down under the pointer: with drag
            // start 3, minimum 0, interval 10 and the pointer now at virtual Y 0.5, delta is 3 − 0
            // − 5 = −2, giving range −2..8, whose value at 0.5 is still 3.
            var deltaInPixels = _mouseDragStart - _yAxisMinDragStart - intervalInPixels * _graphControl.PointToVirtual(new System.Drawing.Point(0, e.Y)).Y;
            Range range = new Range(_yAxisMinDragStart + deltaInPixels, _yAxisMinDragStart + intervalInPixels + deltaInPixels);
            int log = (int) Math.Round(Math.Log10(intervalInPixels));
            // Decimal digits for rounding follow the interval's magnitude: interval 10 gives log 1
            // and 0 digits, 0.05 gives log −1 and 2 digits; the cap of 15 is the most Math.Round
            // accepts.
            int digits = Math.Min(log <= 0 ? -log + 1 : 0, 15);
            var min = Math.Round(range.Minimum, digits);
            var max = Math.Round(range.Maximum, digits);
            // A range that rounding has collapsed to one value is not applied.
            if (min != max) {
                yAxis.Range = new Range(min, max);
            }
        }

        private void OnSimpleClick(object sender, MouseEventArgs e) {
            // Clicks do nothing while running or when no detail pages are attached; a hit on the X
            // scale is ignored too.
            if (_detailPages == null || _graphControl.Graph.State != RunningState.Stopped) return;
            XYGraphHitTestInfo hitResult = _graphControl.HitTest(e.X, e.Y);
            switch (hitResult) {
            case XYGraphHitTestInfo.XScale:
                break;
            case XYGraphHitTestInfo.Cursor:
                Synchronize(_graphControl.GetCursorAt(e.X, e.Y));
                break;
            case XYGraphHitTestInfo.Plot:
                SelectPlot(_graphControl.GetPlotAt(e.X, e.Y) as Plot);
                break;
            case XYGraphHitTestInfo.YScale:
                _lastClickedYAxis = (YAxis) _graphControl.GetYAxisAt(e.X, e.Y);
                var virtualY = _graphControl.PointToVirtual(new System.Drawing.Point(e.X, e.Y)).Y;
                // Only clicks inside the middle 94% of the scale change its size: virtual Y
                // between 0.03 and 0.97. Clicks at the ends fall through. virtualY < 0.5 selects the
                // scaling direction.
                if (_lastClickedYAxis != null && Math.Abs(virtualY - 0.5) < 0.47) {
                    ScaleLastYAxis(virtualY < 0.5);
                }
                break;
            default:
                // A click on empty graph area shows the scope's own properties and takes focus.
                Synchronize(_propertyView, true);
                Focus();
                break;
            }
        }

        #endregion Axes

        private void OnPlotsChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            GraphControl graph = (GraphControl) sender;
            // Despite its name, empty is true when the graph holds at least one plot, and it
            // enables the plot-dependent commands below.
            var empty = graph.Plots.Count > 0;
            if (e.Action == CollectionChangeAction.Add) {
                if (e.Element is Plot plot) {
                    // Row values are name, key and the plot itself, which fills the legend image
                    // column.
                    _plotDataTable.Rows.Add(plot.Identity.DisplayName, plot.Key, plot);
                    _plotGrid.AutoResizeColumn(_plotGridNameColumn.Index);
                    // "Resize" event will fail since the data view is not databound
                    SelectPlot(plot);
                }
            }
            if (e.Action == CollectionChangeAction.Remove) {
                if (e.Element is Plot plot) {
                    DataRow row = _plotDataTable.Rows.Find(plot.Key);
                    // A missing row or one already deleted is skipped, since deleting a deleted
                    // row throws.
                    if (row != null && row.RowState != DataRowState.Deleted) {
                        row.Delete();
                    }
                }
            }
            _buttonStartStop.Enabled = empty;
            _buttonVerticalCenter.Enabled = empty;
            _buttonFirstCursor.Enabled = empty;
            _menuItemCopyToClipBoard.Enabled = empty;
            _saveAsImageToolStripMenuItem.Enabled = empty;
            _menuItemPrint.Enabled = empty;
            _menuItemFft.Enabled = empty;
            _menuItemStdBw.Enabled = empty;
            _buttonFft.Enabled = empty;
            _buttonStdBw.Enabled = empty;
            // The synchronize button is only disabled here when the last plot goes; it is never
            // enabled by this handler.
            if (!empty)
                _buttonSynchronize.Enabled = false;
            UpdateButtonTrigger();
            // Repeat also requires the graph's source behavior to allow repeating.
            _buttonRepeat.Enabled = empty && _graphControl.Graph.SourceBehavior.RepeatEnabled;
        }

        #endregion Model calls UI
    }
}
