/*
 * Links the scope graph's trigger and cursors to the toolbar buttons, the trigger menu and the
 * property grid, adjusts fonts and tab images when the control is rescaled, and lets registers be
 * dragged from the explorer tree onto the scope to add plots. When a cursor is added or removed,
 * its handlers are attached or detached and the button states are updated; the second-cursor
 * button also depends on the first-cursor button being checked. DisableInteraction saves the
 * graph's interaction mode in a field that EnableInteraction restores, so the two are called in
 * that order. On drag enter, the dragged node is checked to see whether it can be added; on drop,
 * it is read from the drop data again. OnLoad creates the running-state LED and, once the form is
 * shown, the property view that Dispose releases.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Ookii.Dialogs.WinForms;
using Melbenex.Acquisitions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Scope.Configuration;
using Melbenex.Tam.UI;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.Scope
{
	internal sealed partial class ScopeControl: UserControl
	{
		#region components

		/// <inheritdoc />
		protected override void OnFontChanged(EventArgs e)
		{
			// The base call runs first so the bold label fonts below are built from the font just
			// inherited.
			base.OnFontChanged(e);

			// !!! The fonts are set here and not in "InitializeComponents" to restore the inherited
			// font after a failed attempt to inherit font from a control with different font sizes.
			_legendLabel.Font = new Font(_legendLabel.Font, FontStyle.Bold);
			_analysisLabel.Font = new Font(_analysisLabel.Font, FontStyle.Bold);

			const string name = "LED";
			// !!! Add "_runningStateLed" only if it is not contained in "_toolStrip.Items" to prevent
			//     it from being added repeatedly.
			if (!_toolStrip.Items.ContainsKey(name))
			{
				// Keep the LED squared at all times.
				var dimension = _toolStrip.ClientSize.Height - _toolStrip.Margin.Vertical;
				// Width and height both use the strip's client height minus its vertical margin;
				// e.g. a 25-pixel client height with 2+2 margins gives a 21×21 host.
				// Overflow.Never keeps the LED on the strip instead of the overflow menu.
				_toolStrip.Items.Insert(0, new ToolStripControlHost(_runningStateLed, name) {
					Alignment = ToolStripItemAlignment.Right,
					Margin = Padding.Empty,
					Overflow = ToolStripItemOverflow.Never,
					Size = new Size(dimension, dimension)
				});
			}
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);

			// The null check means the image size is scaled only on the first ScaleControl call,
			// because the list is assigned right after; e.g. a factor of 1.5 turns 16×16 images
			// into 24×24.
			if (_scopePropertiesTabControl.ImageList == null)
			{
				// Scaling the image size ensures that all tabs always have the same size.
				var size = _tabImageList.ImageSize;
				_tabImageList.ImageSize = new SizeF(size.Width * factor.Width, size.Height * factor.Height).ToSize();
				_scopePropertiesTabControl.ImageList = _tabImageList;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaches from the graph control and its graph so those objects stop calling into
				// this control after it is disposed.
				_graphControl.PlotsChanged -= OnPlotsChanged;

				var graph = _graphControl.Graph;
				graph.RunningStateChanged -= OnRunningStateChanged;
				graph.ScopeChartingChanged -= OnScopeChartingChanged;
				graph.SourceBehaviorChanged -= OnGraphSourceBehaviorChanged;

				_propertyView?.Dispose();

				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion components

		#region GraphControl

		#region Cursors

		private void OnGraphControlCursorsChanged(object sender, CollectionChangeEventArgs e)
		{
			// On Add, each cursor kind gets its handlers and an initial button state; on Remove,
			// the same handlers are detached. Elements of any other type are ignored.
			switch (e.Action)
			{
				case CollectionChangeAction.Add:
					switch (e.Element)
					{
						case Trigger trigger:
							InitializeTrigger(trigger);
							break;
						case ReferenceCursor firstCursor:
							InitializeFirstCursor(firstCursor);
							break;
						case RelativeCursor secondCursor:
							InitializeSecondCursor(secondCursor);
							break;
					}
					break;
				case CollectionChangeAction.Remove:
					// If the removed cursor is the one shown in the cursor property grid, the grid
					// is cleared through Synchronize with a null cursor.
					if (e.Element == _cursorPropertyGrid.SelectedObject)
						Synchronize((XYCursor)null);
					switch (e.Element)
					{
						case Trigger trigger:
							trigger.TriggerChanged -= OnTriggerChanged;
							break;
						case ReferenceCursor firstCursor:
							firstCursor.PropertyChanged -= OnFirstCursorPropertyChanged;
							firstCursor.AfterMove -= OnFirstCursorAfterMove;
							firstCursor.PlotChanged -= OnFirstCursorPlotChanged;
							break;
						case RelativeCursor secondCursor:
							secondCursor.PropertyChanged -= OnSecondCursorPropertyChanged;
							secondCursor.AfterMove -= OnSecondCursorAfterMove;
							secondCursor.PlotChanged -= OnSecondCursorPlotChanged;
							break;
					}
					break;
			}
		}

		private void DisableInteraction()
		{
			// Calling this twice in a row would overwrite the saved mode with None, because the
			// second call would save the mode set by the first.
			_saveGraphInteractionMode = _graphControl.InteractionMode;
			_splitContainer.Enabled = false;
			_buttonTrigger.Enabled = false;
			_buttonFirstCursor.Enabled = false;
			_buttonSecondCursor.Enabled = false;
			_buttonPanStyle.Enabled = false;
			_buttonSavePlotData.Enabled = false;
			_buttonZoomStyle.Enabled = false;
			_graphControl.InteractionMode = GraphInteractionModes.None;
		}

		private void EnableInteraction()
		{
			_graphControl.InteractionMode = _saveGraphInteractionMode;
			_splitContainer.Enabled = true;
			_buttonFirstCursor.Enabled = true;
			_buttonPanStyle.Enabled = true;
			_buttonSavePlotData.Enabled = true;
			_buttonZoomStyle.Enabled = true;
			// !!! Enable/Checked updates would get lost if the button is set to enabled before all
			// cursors are created by the framework.
			_buttonSecondCursor.Enabled = _buttonFirstCursor.Checked;
			_buttonStartStop.Image = UI.Properties.Resources.Record;
			// The trigger button is not simply re-enabled; it follows the plot-count and read-only
			// rule in UpdateButtonTrigger.
			UpdateButtonTrigger();
		}

		private void EnableAggregator(string name)
		{
			var items = _contextMenuAnalysis.Items;
			// An unknown name does nothing, and this only ever sets Checked to true, never clears
			// it.
			if (items.ContainsKey(name))
				((ToolStripMenuItem)items[name]).Checked = true;
		}

		#region FirstCursor

		private void CheckFirstCursor(ReferenceCursor cursor)
		{
			// The button stays usable only while the cursor is alive and attached to a plot;
			// disabling it also unchecks it.
			var enabled = !cursor.IsDisposed && cursor.Plot != null;
			_buttonFirstCursor.Enabled = enabled;
			if (!enabled)
				_buttonFirstCursor.Checked = false;
		}

		#region SecondCursor

		private void CheckSecondCursor(RelativeCursor cursor)
		{
			// This also requires the first-cursor button to be checked, so when the first button
			// is unchecked and this runs, the second button is disabled and unchecked.
			var enabled = !cursor.IsDisposed && cursor.Plot != null && _buttonFirstCursor.Checked;
			_buttonSecondCursor.Enabled = enabled;
			if (!enabled)
				_buttonSecondCursor.Checked = false;
		}

		#endregion SecondCursor

		#endregion FirstCursor

		private void InitializeTrigger(Trigger trigger)
		{
			UpdateTriggerMenu(trigger);
			trigger.TriggerChanged += OnTriggerChanged;
		}

		private void InitializeFirstCursor(ReferenceCursor firstCursor)
		{
			firstCursor.PropertyChanged += OnFirstCursorPropertyChanged;
			firstCursor.AfterMove += OnFirstCursorAfterMove;
			firstCursor.PlotChanged += OnFirstCursorPlotChanged;
			CheckFirstCursor(firstCursor);
		}

		private void InitializeSecondCursor(RelativeCursor secondCursor)
		{
			secondCursor.PropertyChanged += OnSecondCursorPropertyChanged;
			secondCursor.AfterMove += OnSecondCursorAfterMove;
			secondCursor.PlotChanged += OnSecondCursorPlotChanged;
			CheckSecondCursor(secondCursor);
		}

		private void ShowOrHideCursor(XYCursor cursor, bool show, bool isStart)
		{
			// A shown cursor is placed at a quarter (start) or three quarters (end) of the time
			// axis; e.g. a range of 0..8 gives 2 or 6. Vertically it goes to the middle of its
			// plot's Y range, or of the first Y axis if it has no plot. The cursor floats while
			// both coordinates are set and only then snaps to the nearest point. A hidden cursor
			// is parked at the axis edge instead.
			cursor.Visible = show;
			cursor.SnapMode = CursorSnapMode.Floating;
			if (show)
			{
				_graphControl.BeginUpdate();
				var range = _graphControl.TimeAxis.Range;
				cursor.XPosition = range.Minimum + range.Interval / 4 * (isStart ? 1 : 3);
				var plot = cursor.Plot;
				var yRange = plot != null ? plot.YAxis.Range : _graphControl.YAxes[0].Range;
				cursor.YPosition = yRange.Minimum + yRange.Interval / 2;
				cursor.SnapMode = CursorSnapMode.NearestPoint;
				_graphControl.EndUpdate();
				Synchronize(cursor);
			}
			else
			{
				var range = _graphControl.TimeAxis.Range;
				cursor.XPosition = isStart ? range.Minimum : range.Maximum;
			}
		}

		private void RefreshAggregationValues(double startPosition, double endPosition, bool startChanged = true, bool endChanged = true)
		{
			// Only columns whose ExtendedProperties hold a PlotAggregator take part, and rows
			// whose plot is disposed are skipped.
			var aggregations = _plotDataTable.Columns.Cast<DataColumn>()
				.Select(column => new { column, aggregator = column.ExtendedProperties[AggregatorDataTableProperty] as PlotAggregator })
				.Where(a => a.aggregator != null)
				.Select(a => new { a.column, a.aggregator })
				.ToArray();
			foreach (var row in _plotDataTable.Rows.Cast<DataRow>())
			{
				var plot = GetPlotFromDataRow(row);
				if (plot.IsDisposed)
					continue;

				foreach (var a in aggregations)
				{
					var aggregator = a.aggregator;
					// Because && binds tighter than ||, a cell is recomputed when the start moved
					// and the aggregator either ignores the end time or the second cursor is
					// visible, or when the end moved and the aggregator uses the end time. For
					// example, if only the end moved, only end-time aggregators are recomputed.
					if (startChanged && (!aggregator.UsesEndTime || _graphControl.SecondCursor.Visible) || endChanged && aggregator.UsesEndTime)
						row[a.column] = aggregator.Aggregate(plot, startPosition, endPosition);
				}
			}
			// Fits the columns to the new values on Mono too (see OnAnalysisMenuItemCheckedChanged).
			_plotGrid.PerformLayout();
		}

		#endregion Cursors

		#region Trigger

		private void UpdateButtonTrigger()
		{
			// Enabled only when at least one plot exists and the source behavior allows editing
			// the trigger.
			_buttonTrigger.Enabled = _graphControl.Plots.Count > 0 && !_graphControl.Graph.SourceBehavior.IsTriggerReadonly;
		}

		private void UpdateButtonTrigger(Trigger trigger)
		{
			if (trigger.Active)
			{
				// Single needs exactly one checked item; UpdateTriggerMenu checks the item whose
				// Tag equals the slope name before calling here.
				var selected = _buttonTrigger.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Checked);
				_buttonTrigger.Image = selected.Image;
				_buttonTrigger.Tag = selected.Tag;
				// The property pages are synchronized only once detail pages exist.
				if (_detailPages != null)
					Synchronize(trigger);
			}
			else
			{
				_buttonTrigger.Image = UI.Properties.Resources.TriggerAuto;
				// An inactive trigger shows the auto image and the "Default" tag regardless of the
				// menu selection.
				_buttonTrigger.Tag = "Default";
			}
		}

		private void UpdateTriggerMenu(Trigger trigger)
		{
			var slope = trigger.Slope;
			var slopeName = slope.ToString();
			foreach (var item in _buttonTrigger.DropDownItems)
			{
				if (item is ToolStripMenuItem menuItem)
					menuItem.Checked = (string)menuItem.Tag == slopeName;
			}
			UpdateButtonTrigger(trigger);
		}

		#endregion Trigger

		private void ScaleLastYAxis(bool up)
		{
			var range = _lastClickedYAxis.Range;
			var high = range.Maximum;
			var mean = (range.Minimum + high) / 2;
			// A range whose mean is within 15% of its interval of zero is made symmetric around
			// zero; e.g. -10..10 has mean 0 < 3, so it becomes -ScaleLog(10)..ScaleLog(10).
			// Otherwise the half-width is scaled around the mean; e.g. 40..60 keeps mean 50 with a
			// scaled half-width of 10.
			if (Math.Abs(mean) < range.Interval * .15)
			{
				var newHigh = ScaleLog(high, up);
				_lastClickedYAxis.Range = new Range(-newHigh, newHigh);
			}
			else
			{
				var delta = ScaleLog(high - mean, up);
				var newLow = -delta + mean;
				var newHigh = delta + mean;
				// A range whose bounds come out equal is not applied, and the axis keeps its
				// previous range.
				if (newLow != newHigh)
					_lastClickedYAxis.Range = new Range(newLow, newHigh);
			}
		}

		private void ResetGraph()
		{
			_graphControl.BeginUpdate();
			var graph = _graphControl.Graph;
			// The configuration is saved before the plots are cleared, so the current setup is
			// stored before it is lost.
			graph.AutoSaveConfiguration();
			graph.ClearAllPlots();
			_graphControl.ResetZoomPan(false);
			_graphControl.Trigger.Slope = Slope.Default;
			graph.ScopeCharting = false;
			var axes = _graphControl.YAxes;
			// The loop ends only once each disposed axis has left the collection, leaving exactly
			// one fresh axis ranging from -20 to 80.
			while (axes.Count > 0)
				axes[0].Dispose();
			var axis = new YAxis {
				Range = new Range(-20, 80),
				AutoMinorDivisionFrequency = 4
			};
			axis.MajorDivisions.GridLineStyle = LineStyle.Dot;
			axis.MajorDivisions.GridVisible = true;
			axis.MajorDivisions.TickLength = 4;
			axis.MinorDivisions.TickLength = 2;
			axis.MinorDivisions.TickVisible = true;
			axes.Add(axis);
			_graphControl.EndUpdate();
		}
		#endregion GraphControl

		#region DetailPages

		/// <summary>
		/// Resovles the address relative to the address of the most recently selected template target.
		/// </summary>
		private ITamNode ResolveNode(Uri address)
		{
			// If any templated target exists, find TamNode with an address relative to it.
			if (_mostRecentlySelectedTemplateTarget != null)
			{
				var targetDevice = _mostRecentlySelectedTemplateTarget as ITamDevice;
				var targetAxis = _mostRecentlySelectedTemplateTarget as TamAxis;

				// Seek to point after the index that identifies either the MC (mc) or the Drive (drv).
				// The skipped amount assumes accessing plots from the current target are only drive or MC registers.
				// The axis target uses an index into the axis array that needs to be skipped.

				var devicePosition = address.Host == "mc" ? 2 : 6;
				ITamNode registerProvider;
				if (address.OriginalString.Contains("Axes[") && targetAxis != null)
				{
					registerProvider = targetAxis.Register;
					devicePosition++;
				}
				else
				{
					// When the target is not a device, it is treated as an axis and its drive's
					// register is used.
					registerProvider = targetDevice?.Register ?? ((ITamDevice)targetAxis.Drive).Register;
				}

				address = new Uri(registerProvider.Address, string.Join(string.Empty, address.Segments.Skip(devicePosition)));
			}
			switch (_detailPages)
			{
				// The result is null when the detail pages lack a TamTree, or when the lookup
				// throws ArgumentException.
				case ITamPropertyPages tamDetailPages when tamDetailPages.TamTree is ITamTree tamTree:
					try
					{
						return tamTree.RootNode.FindTamNode(address);
					}
					catch (ArgumentException)
					{
						return null;
					}
				default:
					return null;
			}
		}

		/// <summary>
		/// Gets a drag node from an event args.
		/// </summary>
		/// <param name="e">The event args.</param>
		/// <returns>A node or <c>null</c> if there is no valid node.</returns>
		private TamExplorerTreeNode GetDragNode(DragEventArgs e)
		{
			// The provider is null when the source behavior is not a GraphTopologySourceBehavior.
			return TamExplorerTreeNode.Deserialize(e, (_graphControl.Graph.SourceBehavior as GraphTopologySourceBehavior)?.TamNodeProvider);
		}
		#endregion

		#region Other

		#region OnCommands

		/// <summary>
		/// Performs a click on the start/stop button as if the user had clicked it.
		/// </summary>
		public void PerformStartStopButtonClick()
		{
			_buttonStartStop.PerformClick();
		}

		#endregion OnCommands

		#region Methods

		#region LoadConfiguration

		/// <summary>
		/// Loads configuration for scope control.
		/// </summary>
		/// <param name="path">Path to the scope configuration XML file.</param>
		/// <param name="useUi">Whether it is allowed to use UI while loading the configuration.</param>
		public void LoadConfiguration(string path, bool useUi)
		{
			// Clearing the template target stops ResolveNode from rebasing addresses against a
			// target from the previous configuration.
			_mostRecentlySelectedTemplateTarget = null;
			_graphControl.LoadConfiguration(path, useUi);
		}
		#endregion LoadConfiguration

		#endregion Methods

		protected override void OnDragEnter(DragEventArgs e)
		{
			var node = GetDragNode(e);
			string reason;
			// Copy is offered only for a node whose Tag is an ITamReadonlyRegister that
			// Scope.CheckRegister accepts; otherwise the reason text is shown by DropTargetHelper
			// as the drag message.
			if (node is TamExplorerTreeNode)
			{
				if (!(node.Tag is ITamReadonlyRegister))
				{
					if (node.Tag is IRegisterComponent)
					{
						reason = "Drag a non-composite register";
					}
					else
					{
						reason = "Drag a register";
					}
					e.Effect = DragDropEffects.None;
				}
				else
				{
					reason = this.Scope.CheckRegister(node.Tag as IRegisterComponent);
					if (reason == null)
					{
						e.Effect = DragDropEffects.Copy;
						reason = "Add plot";
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
				}
			}
			else
			{
				reason = "Drag a register";
			}
			if (reason != null)
				DropTargetHelper.OnDragEnterEx(this, e, reason, null);
			else
				DropTargetHelper.OnDragEnterEx(this, e);
			base.OnDragEnter(e);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			DropTargetHelper.OnDragOver(e);
			base.OnDragOver(e);
		}

		protected override void OnDragLeave(EventArgs e)
		{
			DropTargetHelper.OnDragLeave(this);
			base.OnDragLeave(e);
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			DropTargetHelper.Drop(e);
			// The node is read again from the drop data, and its Tag is added to the scope as a
			// register.
			Scope.AddRegister((ITamReadonlyRegister)GetDragNode(e).Tag);
			base.OnDragDrop(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!this.IsInDesignMode())
			{
				// The LED is created only outside design mode; OnFontChanged hosts it in the
				// toolbar.
				_runningStateLed = new NationalInstruments.UI.WindowsForms.Wrapper.LedLicenseWrapper
				{
					BlinkMode = LedBlinkMode.BlinkWhenOn,
					LedStyle = LedStyle.Round3D,
					OffColor = Color.Black,
					OnColor = Color.FromArgb(177, 9, 33)
				};

				// The property view is created and synchronized only after the form is shown.
				FindForm().Shown += (s, a) => {
					_propertyView = new Configuration.TamScope(_graphControl, false);
					Synchronize(_propertyView, false);
				};

				// Merge _mainStrip into MainMenu if one is given.
				if (MainMenu != null)
				{
					// Toolbar items are merged into MainMenu only when one is set.
					_mainStrip.Merge(MainMenu);
				}
			}
			base.OnLoad(e);
		}

		#endregion
	}
}
