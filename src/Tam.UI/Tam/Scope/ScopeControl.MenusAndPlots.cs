#define TELEMETRY

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Melbenex.Acquisitions;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Tam.Registers;
using Melbenex.Tam.UI;
using Melbenex.Tam.UI.Properties;
using Melbenex.Telemetry;
using Melbenex.Windows.Forms;
using static System.Math;
using Action = System.Action;

namespace Melbenex.Tam.Scope
{
	internal sealed partial class ScopeControl : UserControl
	{

		#region Multi-Axis/Drive Templates

		private void OnScaleUpClick(object sender, EventArgs e)
		{
			ScaleLastYAxis(true);
		}

		private void OnScaleDownClick(object sender, EventArgs e)
		{
			ScaleLastYAxis(false);
		}

		private void OnStickyGridClick(object sender, EventArgs e)
		{
			// Toggles the grid pinning of the axis that was last clicked and mirrors the new state
			// in the menu check mark.
			var isSticky = !_lastClickedYAxis.IsGridSticky;
			_lastClickedYAxis.IsGridSticky = isSticky;
			((ToolStripMenuItem)sender).Checked = isSticky;
		}

		private void OnStickyGridCheckedChanged(object sender, EventArgs e)
		{
			((ToolStripItem)sender).Image = _lastClickedYAxis.IsGridSticky ? Resources.Pinned : Resources.Unpinned;
		}

		private void OnYAxisContextMenuStripOpening(object sender, CancelEventArgs e)
		{
			_menuItemStickyGrid.Checked = _lastClickedYAxis.IsGridSticky;
		}

		private void OnTemplateMenuDropDownOpening(object sender, EventArgs e)
		{
			var item = (ToolStripDropDownItem)sender;

			// DropDownItems[0] is the placeholder label added when the entry is built. It is
			// hidden so that only the merged template items show.
			item.DropDownItems[0].Visible = false;
			// Mono raises this before it closes the axis entry pointed at before, which still holds the templates;
			// that entry is closed first, so its closing reverts the merge and the templates can be merged here.
			item.GetCurrentParent().Items.OfType<ToolStripDropDownItem>().Where(i => i.Name == AxisTemplateMenuKey && i.DropDown.Visible).ToList().ForEach(i => i.HideDropDown());
			ToolStripManager.Merge(_menuItemTemplates.DropDown, item.DropDown);
			// The opening entry's Tag, an axis, is remembered so that a template picked from the
			// shared menu is applied to that axis.
			_mostRecentlySelectedTemplateTarget = item.Tag;
		}

		private void OnTemplateMenuDropDownClosed(object sender, EventArgs e)
		{
			var item = (ToolStripDropDownItem)sender;

			item.DropDownItems[0].Visible = true;
			// This reverts the merge made on opening, so the shared template menu can be merged
			// into the next axis entry.
			ToolStripManager.RevertMerge(item.DropDown, _menuItemTemplates.DropDown);
		}

		private void OnContextMenuStripOpening(object sender, CancelEventArgs e)
		{
			// Mono closes the Scope menu and opens it again within one click on its header, before the removal
			// deferred by that closing has run; the earlier opening's entries are removed first, or they would stay.
			RemoveTemplateItems();
			if (_graphControl.Graph.SourceBehavior.GetType() == typeof(GraphTopologySourceBehavior))
			{
				var items = _contextMenuStrip.Items;

				// create template entries for all devices
				foreach (var device in _detailPages.TamTree.RootNode.AsDepthFirstLeaves<ITamDevice>().Where(d => !(d is ITamDrive)))
				{
					string deviceName = device.Station.Name;
					var menuItem = new ToolStripMenuItem
					{
						Image = Resources.Open,
						Name = DeviceTemplateMenuKey,
						Tag = device,
						Text = "&Load Configuration for " + deviceName + "…",
						ToolTipText = "Load template configuration for station \"" + deviceName + "\""
					};
					// Template entries are rebuilt on every opening, so they go before the last
					// two fixed items each time; the closing handler disposes them again by their
					// Name key.
					items.Insert(items.Count - 2, menuItem); // place before last 2 items ("&Copy To Clipboard" and "Save As &Image…")
					menuItem.Click += OnLoadConfigurationDeviceTemplateClick;
				}

				// create template entries for all axes
				foreach (var axis in _detailPages.TamTree.RootNode.AsDepthFirstLeaves<TamAxis>())
				{
					string axisName = axis.ShortDescription;
					var menuItem = new ToolStripMenuItem
					{
						Name = AxisTemplateMenuKey,
						Tag = axis,
						Text = "&Load for " + axisName,
						ToolTipText = "Load template configuration for axis \"" + axisName + "\""
					};
					// An axis entry needs at least one drop-down child before it will raise
					// DropDownOpening. This placeholder is hidden while the shared template menu
					// is merged in and shown again after the merge is reverted.
					menuItem.DropDown.Items.Add(new ToolStripLabel());
					items.Insert(items.Count - 2, menuItem); // place before last 2 items ("&Copy To Clipboard" and "Save As &Image…")
					menuItem.DropDownOpening += OnTemplateMenuDropDownOpening;
					menuItem.DropDownClosed += OnTemplateMenuDropDownClosed;
				}

				_menuItemTemplates.Visible = false;
			}
			else
			{
				_menuItemTemplates.Visible = false;
			}

			// The zoom and pan style items stay owned by the toolbar buttons and are only borrowed
			// for the context menu. OnContextMenuStripClosed reverts both merges, so every opening
			// must be paired with a closing.
			ToolStripManager.Merge(_buttonZoomStyle.DropDown, _menuItemZoom.DropDown);
			ToolStripManager.Merge(_buttonPanStyle.DropDown, _menuItemPan.DropDown);
		}

		private void OnContextMenuStripClosed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			ToolStripManager.RevertMerge(_menuItemZoom.DropDown, _buttonZoomStyle.DropDown);
			ToolStripManager.RevertMerge(_menuItemPan.DropDown, _buttonPanStyle.DropDown);

			// Removal is deferred unless an application click closed the menu: the template items'
			// own Click handlers still have to run, and disposing the items first would drop those
			// clicks. A null argument, as passed from OnMenuScopeClosed, counts as CloseCalled and
			// also defers.
			if ((e?.CloseReason ?? ToolStripDropDownCloseReason.CloseCalled) != ToolStripDropDownCloseReason.AppClicked)
			{
				// do not remove right away unless triggered by an app click;
				// the click events of the child menus need to be processed first
				BeginInvoke((Action)RemoveTemplateItems);
			}
			else
			{
				RemoveTemplateItems();
			}
		}

		private void RemoveTemplateItems()
		{
			_contextMenuStrip.Items
				.OfType<ToolStripDropDownItem>()
				.Where(i => i.Name == AxisTemplateMenuKey)
				.ToList()
				.ForEach(i =>
				{
					i.DropDownOpening -= OnTemplateMenuDropDownOpening;
					i.DropDownClosed -= OnTemplateMenuDropDownClosed;
					i.Dispose();
				});

			// remove device templates
			_contextMenuStrip.Items
				.OfType<ToolStripDropDownItem>()
				.Where(i => i.Name == DeviceTemplateMenuKey)
				.ToList()
				.ForEach(i =>
				{
					i.Click -= OnLoadConfigurationDeviceTemplateClick;
					i.Dispose();
				});
		}

		#endregion

		/// <summary>
		/// Occurs when a context menu containing menu items with <see cref="ToolStripMenuItem.ShowDropDownArrow"/>
		/// set to false and a <see cref="ToolStripMenuItem.DropDown"/>, is made visible when the user opens a context
		/// menu.
		/// </summary>
		/// <param name="sender">Should be a menu item (<see cref="ToolStripDropDownItem"/>).</param>
		/// <param name="e">Cannot provide any useful information.</param>
		private void OnMenuWithZoomPanModeOpening(object sender, EventArgs e)
		{
			ToolStripManager.Merge(_contextMenuZoomPanMode, (sender as ToolStripDropDownItem).DropDown);
		}

		/// <summary>
		/// Occurs when a menu item containing the zoom and pan pull-down menu (<see cref="ToolStripMenuItem.DropDown"/>),
		/// by default in the context menu from the scope graph, is closed.
		/// </summary>
		/// <param name="sender">Should be a <see cref="ToolStripMenuItem"/>.</param>
		/// <param name="e">Cannot provide any useful information.</param>
		private void OnMenuWithZoomPanModeClosed(object sender, EventArgs e)
		{
			ToolStripManager.RevertMerge((sender as ToolStripDropDownItem).DropDown, _contextMenuZoomPanMode);
		}

		/// <summary>
		/// Occurs when the user opens a scope menu.
		/// </summary>
		/// <param name="sender">Should be a scope menu (<see cref="ToolStripMenuItem"/>).</param>
		/// <param name="e">Cannot provide any useful information.</param>
		private void OnMenuScopeOpening(object sender, EventArgs e)
		{
			// The dummy item keeps the scope menu non-empty, so it still raises DropDownOpening;
			// it is hidden while the real items are merged in.
			_menuItemDummy.Visible = false;
			// This reuses the context-menu logic so the scope menu gets the same template entries,
			// then merges the whole context menu into this drop-down. OnMenuScopeClosed undoes
			// these steps in reverse order.
			OnContextMenuStripOpening(sender, null);
			// Mono keeps the items a strip had when it was first merged and fails to revert the template
			// entries created anew for each opening; it is made to take the present items.
			typeof(System.Windows.Forms.ToolStrip).GetField("pre_merge_items", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.SetValue(_contextMenuStrip, null);
			ToolStripManager.Merge(_contextMenuStrip, (sender as ToolStripDropDownItem).DropDown);
		}

		/// <summary>
		/// Occurs when a context menu for scope operations is closed.
		/// </summary>
		/// <param name="sender">Should be a scope menu (<see cref="ToolStripMenuItem"/>).</param>
		/// <param name="e">Cannot provide any useful information.</param>
		private void OnMenuScopeClosed(object sender, EventArgs e)
		{
			_menuItemDummy.Visible = true;
			// Mono raises this before it closes the open submenus and then closes only those still in the
			// menu; an axis template submenu left open would outlive its disposed entry and keep the templates merged.
			(sender as ToolStripDropDownItem).DropDownItems.OfType<ToolStripDropDownItem>().ToList().ForEach(i => i.HideDropDown());
			ToolStripManager.RevertMerge((sender as ToolStripDropDownItem).DropDown, _contextMenuStrip);
			OnContextMenuStripClosed(sender, null);
		}

		/// <summary>
		/// Occurs when the print button is clicked.
		/// </summary>
		/// <param name="sender">Should a button.</param>
		/// <param name="e">Cannot provide any useful information.</param>
		private void OnPrintClick(object sender, EventArgs e)
		{
			DialogResult printDialogResult = _printDialog.ShowDialog();
			switch (printDialogResult)
			{
				case DialogResult.OK:
					// Invalid printer settings are reported as an InvalidPrinterException rather
					// than passed on to Print.
					if (_printDocument.PrinterSettings.IsValid) {
						try {
							_printDocument.Print();
						} catch (Exception exception) when (exception is Win32Exception || exception is InvalidPrinterException) {
							this.ShowFailure("Scope Printing", exception);
						}
					} else {
						this.ShowFailure("Scope Printing", new InvalidPrinterException(_printDocument.PrinterSettings));
					}
					break;
			}
		}

		/// <summary>
		/// Occurs when the document needs to print a page.
		/// </summary>
		/// <param name="sender">Should be the document that requests the callback.</param>
		/// <param name="e">Defines the actual page to print.</param>
		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			using (var drawer = new ScopeDrawer(_graphControl, e.MarginBounds)) {
				drawer.Draw(e.Graphics, true);
			}
		}

		/// <summary>
		/// Saves the image of the graph in a file.
		/// </summary>
		/// <param name="sender">Should be a button.</param>
		/// <param name="e">Cannot provide any useful information.</param>
		private void OnSaveAsImageButtonClick(object sender, EventArgs e)
		{
			var imageFormats = new Dictionary<string, ImageFormat> {
				{ "PNG", ImageFormat.Png  },
				{ "BMP", ImageFormat.Bmp  },
				{ "JPG", ImageFormat.Jpeg },
				{ "TIFF", ImageFormat.Tiff },
				{ "GIF", ImageFormat.Gif  }
			};
			var filterBuilder = new StringBuilder();
			foreach (var nameAndFormatPair in imageFormats) {
				filterBuilder.AppendFormat(CultureInfo.CurrentCulture, "{0} Files (*.{1})|*.{1}|",
					nameAndFormatPair.Value, nameAndFormatPair.Key.ToLowerInvariant());
			}

			using (var dialog = new SaveFileDialog()) {
				dialog.DefaultExt = "png";
				dialog.CustomPlaces.Add(UI.Properties.Settings.Instance.GetDefaultPath(Workspace.MeasurementArtifactType));
				dialog.InitialDirectory = UI.Properties.Settings.Instance.GetLastPath(Workspace.MeasurementArtifactType);
				dialog.FileName = Workspace.AddDateTime("plot");
				// The filter is trimmed of its final '|'. Each entry names the ImageFormat and a
				// lower-case extension, for example "Png Files (*.png)|*.png".
				dialog.Filter = filterBuilder.ToString(0, filterBuilder.Length - 1);
				dialog.RestoreDirectory = true;
				dialog.Title = "Save Graph";
				if (dialog.ShowDialog() == DialogResult.OK) {
					string path = dialog.FileName;
					UI.Properties.Settings.Instance.SetLastPath(Workspace.MeasurementArtifactType, Path.GetDirectoryName(path));
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					// The cursor is reset only on success; an exception while saving leaves the
					// wait cursor showing.
					using (Image image = CreateImage()) {
						// The extension is upper-cased to match a dictionary key; "JPEG" and "TIF" map
						// to their listed keys, and any other unlisted extension saves as PNG.
						var extension = Path.GetExtension(path).ToUpperInvariant().TrimStart('.');
						extension = extension == "JPEG" ? "JPG" : extension == "TIF" ? "TIFF" : extension;
						image.Save(path, imageFormats.TryGetValue(extension, out var format) ? format : ImageFormat.Png);
					}
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
			}
		}
		
		private void OnCopyToClipboardClick(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			using (var image = CreateImage()) {
				Clipboard.SetImage(image);
			}
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		#region Aggregation of Plots

		/// <summary>
		/// Gets the start of the analysis interval.
		/// </summary>
		private double AnalysisStart => _graphControl.SecondCursor.Visible
			? _graphControl.FirstCursor.XPosition
			: _graphControl.TimeAxis.Range.Minimum;

		#endregion

		public ITamPropertyPages DetailPages
		{
			get { return _detailPages; }
			set {
				if (value != _detailPages) {
					if (value != null) {
						// The scope page is inserted at index 3 of the new pages. The placeholder
						// tab control is removed only once, on the first non-null assignment.
						value.InsertPage(3, _scopeTabPage, Resources.Scope.ToBitmap());
						if (_dummyTabControl != null) {
							Controls.Remove(_dummyTabControl);
							_dummyTabControl = null;
						}
					}
					_detailPages = value;
				}
			}
		}

		/// <summary>
		/// Updates visibility of the plot in <paramref name="row"/>.
		/// </summary>
		/// <param name="row">Should be a row from the legend of the scope.</param>
		private void UpdatePlotVisibilityInLegend(DataGridViewRow row)
		{
			var plot = GetPlotFromGridRow(row);
			// A plot counts as hidden when it is invisible or is a muted HotPlot.
			if (plot.Visible && !((plot as HotPlot)?.IsMuted ?? false))
			{
				row.DefaultCellStyle = null;
				row.Cells[_plotGridNameColumn.Index].Style = null;
			}
			else
			{
				// Both grey styles are built together on first use. The name cell's style also
				// merges in the name column's default style, so its formatting is kept.
				if (_invisiblePlotCellStyle == null)
				{
					_invisiblePlotCellStyle = new DataGridViewCellStyle(_plotGrid.DefaultCellStyle)
					{
						ForeColor = SystemColors.GrayText
					};
					_invisiblePlotValueCellStyle = new DataGridViewCellStyle(_invisiblePlotCellStyle);
					_invisiblePlotValueCellStyle.ApplyStyle(_plotGrid.Columns[_plotGridNameColumn.Index].DefaultCellStyle);
				}
				row.DefaultCellStyle = _invisiblePlotCellStyle;
				row.Cells[_plotGridNameColumn.Index].Style = _invisiblePlotValueCellStyle;
			}
		}

		private Plot GetPlotFromGridRow(DataGridViewRow row)
		{
			// Read from the bound data row: Mono's grid leaves the cells of columns whose DataPropertyName is set
			// after the data source (as the designer code does) without values. While a data row is deleted, Mono's
			// grid selects a neighbour of its row before removing it, and its last row then has no bound item: no plot.
			return row.DataBoundItem is DataRowView view ? GetPlotFromDataRow(view.Row) : null;
		}

		private static Plot GetSelectedPlot(BindingSource plotSource)
		{
			return ((DataRowView)plotSource.Current)?[ImageColumnName] as Plot;
		}

		private static Plot GetPlotFromDataRow(DataRow row)
		{
			return (Plot)row[ImageColumnName];
		}

		private void SelectPlot(Plot plot)
		{
			if (plot != null)
			{
				// Find returns null for an unknown key, and IndexOf then gives -1, which the check
				// below skips.
				var plotTable = _plotDataTable;
				var row = plotTable.Rows.IndexOf(plotTable.Rows.Find(plot.Key));
				if (row >= 0)
				{
					// The binding source's order can differ from the table's row order, so the
					// position is looked up through the data view.
					_plotBindingSource.Position = _plotBindingSource.IndexOf(_plotDataView[row]);
				}
			}
		}

		private void SelectCursor(Cursor cursor)
		{
			ShowCursor(cursor);
			// BeginInvoke needs a window handle, so without one the plot is selected and nothing
			// is left to defer.
			if (IsHandleCreated)
			{
				// Lock tab control (avoid auto-switch to plot tab page) while updating selection:
				_mutePlotTab = true;
				SelectPlot(cursor.Plot);
				// Need to wait for pending messages...
				BeginInvoke((Action)(()=>_mutePlotTab = false));
			}
			else
			{
				SelectPlot(cursor.Plot);
			}
		}

		#region Event handlers

		private void OnPlotPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			var plot = (Plot)sender;

			switch (e.PropertyName)
			{
				case nameof(Plot.GapCount):
				case nameof(Plot.ProcessSpecialValues):
				{
					var dataRow = _plotDataTable.Rows.Find(plot.Key);
					int gapCount = plot.GapCount;
					switch (gapCount)
					{
						case 1:
							dataRow.SetColumnError(_plotDataColumnName, "Gap detected.");
							break;
						// The discard pattern with a guard catches every count above one; zero and
						// negative counts fall through to the default case.
						case int _ when gapCount > 1:
							dataRow.SetColumnError(_plotDataColumnName, plot.GapCount + @" gaps detected.");
							break;
						default:
							// Gap messages take precedence, so special values are reported only
							// when no gap exists; otherwise the error is cleared.
							if (plot.ProcessSpecialValues)
							{
								dataRow.SetColumnError(_plotDataColumnName, "∞, -∞ or NaN detected.");
							}
							else
							{
								dataRow.SetColumnError(_plotDataColumnName, null);
							}
							break;
					}
					break;
				}
				case nameof(Plot.Visible):
				case nameof(HotPlot.IsMuted):
					// First throws when no legend row holds this plot.
					var row = _plotGrid.Rows.Cast<DataGridViewRow>().First(r => GetPlotFromGridRow(r) == plot);
					UpdatePlotVisibilityInLegend(row);
					break;
			}
		}

		private void OnPlotLegendItemChanged(object sender, EventArgs e)
		{
			var plot = (Plot)sender;
			var row = _plotDataTable.Rows.Find(plot.Key);
			row.BeginEdit();
			if (!Equals(row["Name"], plot.Identity.DisplayName)) 
			{
				row["Name"] = plot.Identity.DisplayName;
			}
			row.EndEdit();
		}

		private void OnButtonDeletePlotClick(object sender, EventArgs e)
		{
			// The counts are taken before removal, because removing items from the binding source
			// shrinks both collections.
			var rows = _plotGrid.SelectedRows;
			var selectedCount = rows.Count;
			var rowCount = _plotGrid.Rows.Count;

			foreach (var item in rows.Cast<DataGridViewRow>().Select(row => row.DataBoundItem))
			{
				_plotBindingSource.Remove(item);
			}
			// When every row was selected, the graph is also told to stop loading plots
			// automatically, so the legend is not filled again.
			if (selectedCount == rowCount)
			{
				_graphControl.Graph.DisableAutoLoad();
			}
		}

		private void OnButtonVerticalCenterClick(object sender, EventArgs e)
		{
			_graphControl.BeginUpdate();

			var rows = _plotGrid.SelectedRows;
			foreach (var plot in rows.Cast<DataGridViewRow>().Select(row => GetPlotFromGridRow(row)))
			{
				plot.CenterY();
			}

			_graphControl.EndUpdate();
		}

		private void OnButtonSynchronizeClick(object sender, EventArgs e)
		{
			if (_detailPages != null)
			{
				var source = GetSelectedPlot(_plotBindingSource)?.GetSource();
				var treeControl = _detailPages.TamTree;
				if (source != null)
				{
					treeControl.SelectTamNode((ITamNode)source, true, true);
				}
			}
		}

		private void OnAnalysisMenuItemCheckedChanged(object sender, EventArgs e)
		{
			var menuItem = (ToolStripMenuItem)sender;
			var columnName = menuItem.Text;
			var columnOfTable = _plotDataTable.Columns;
			var columnOfGrid = _plotGrid.Columns;
			var unitColumnName = "Unit" + columnName;

			if (menuItem.Checked)
			{
				// visualize new data column:
				Analytics.TrackEvent("Scope", new Dictionary<string, string>
				{
					{ "Feature", columnName }
				});
				var siblingItems = menuItem.Owner.Items;
				var indexOfThisItem = siblingItems.IndexOf(menuItem);
				// The items after this one are counted by their index in Items, before the separator is left out.
				var countOfFollowingChecked = siblingItems.Cast<ToolStripItem>()
					.SkipWhile((_, i) => i <= indexOfThisItem).OfType<ToolStripMenuItem>()
					.Count(followingItem => followingItem.Checked);
				// 1. column ⇒ unit column ⇒ 2. column ⇒ ∞. unit.
				var insertBeforeThisColumn = columnOfGrid.Count - 1 - countOfFollowingChecked * 2;

				// The table columns come first: Mono's grid shows no values in a column added before its property.
				var newTableColumn = new DataColumn(columnName);
				newTableColumn.ExtendedProperties.Add(AggregatorDataTableProperty, menuItem.Tag);
				// unit of dependent variable optionally added in handler of Plot.UnitChanged
				var newUnitColumn = new DataColumn(unitColumnName);
				columnOfTable.AddRange(new[] { newTableColumn, newUnitColumn });

				#region User interface

				columnOfGrid.Insert(insertBeforeThisColumn, new DataGridViewTextBoxColumn
				{
					AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader,
					DataPropertyName = columnName,
					DefaultCellStyle = RightAlignedCellStyle,
					HeaderText = columnName,
					Name = columnName,
					SortMode = DataGridViewColumnSortMode.NotSortable,
					ToolTipText = menuItem.ToolTipText,
				});

				columnOfGrid.Insert(insertBeforeThisColumn + 1, new DataGridViewTextBoxColumn
				{
					AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader,
					DataPropertyName = unitColumnName,
					HeaderText = string.Empty,
					Name = unitColumnName,
					SortMode = DataGridViewColumnSortMode.NotSortable
				});

				#endregion

				// fill data for existing plots:
				var keyColumn = _plotDataTable.PrimaryKey[0];
				foreach (DataRow row in _plotDataTable.Rows)
				{
					var plot = ((WaveformGraph)_graphControl).Plots.OfType<Plot>()
						.FirstOrDefault(p => p.Key.ToString(CultureInfo.InvariantCulture).Equals(row[keyColumn]));
					// plot is null when no graph plot has a key matching the row; the aggregator
					// receives it as it is. The interval ends at the second cursor's X position.
					row[newTableColumn] = ((PlotAggregator)menuItem.Tag).Aggregate(plot, AnalysisStart, _graphControl.SecondCursor.XPosition);
					row[newUnitColumn] = ((PlotAggregator)menuItem.Tag).TransformUnit(plot);
				}
				// Mono's grid fits its auto-size columns to their cells only when a column or row is
				// added and on layout, not when a bound value changes as on .NET; these came in after.
				_plotGrid.PerformLayout();
			}
			else
			{
				columnOfTable.Remove(columnName);
				columnOfTable.Remove(unitColumnName);
				// Mono's grid reads a column's values by the index its property had when the column was added or the grid
				// was bound, kept when a table column before it is removed (.NET binds its columns again then); bound anew.
				if (Type.GetType("Mono.Runtime") != null)
				{
					_plotGrid.DataSource = null;
					_plotGrid.DataSource = _plotBindingSource;
				}
				columnOfGrid.Remove(columnName);
				columnOfGrid.Remove(unitColumnName);
			}
		}

		private void OnAnalysisContextMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			// prevent collapsing the menu entirely when user selects an item
			e.Cancel = e.CloseReason == ToolStripDropDownCloseReason.ItemClicked;
			// Mono's item clicks, lets go of the keyboard and then closes its menu on mouse up (CloseCalled, the mouse
			// still on it); shown again in place it stays open as on .NET, but not when OnMenuScopeClosed hides it.
			if (e.CloseReason == ToolStripDropDownCloseReason.CloseCalled && _contextMenuAnalysis.Bounds.Contains(MousePosition)
				&& (analyzeToolStripMenuItem.GetCurrentParent() ?? _contextMenuStrip) == _contextMenuStrip)
				BeginInvoke((Action<Point>)_contextMenuAnalysis.Show, _contextMenuAnalysis.Location);
		}

		#region _plotDataTable

		private void OnPlotDataTableRowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Add)
			{
				var plot = GetPlotFromDataRow(e.Row);
				plot.LegendItemChanged += OnPlotLegendItemChanged;
				plot.PropertyChanged += OnPlotPropertyChanged;
			}
		}

		private void OnPlotDataTableRowDeleting(object sender, DataRowChangeEventArgs e)
		{
			// The row's plot is kept here because the row's fields can no longer be read after
			// deletion. OnPlotDataTableRowDeleted takes the plot back and removes the entry, and
			// Add throws if the same row is recorded twice.
			_plotsToRemove.Add(e.Row, GetPlotFromDataRow(e.Row));
		}

		/// <summary>
		/// Occurs when a plot has been deleted from the plot bindingsource and table.
		/// </summary>
		/// <param name="sender">Should be the plot table.</param>
		/// <param name="e">Defines the deleted plot.</param>
		private void OnPlotDataTableRowDeleted(object sender, DataRowChangeEventArgs e)
		{
			var plot = _plotsToRemove[e.Row];
			// The plot is disposed only while the graph still holds it. The event handlers are
			// detached in either case.
			if (((WaveformGraph)_graphControl).Plots.Contains(plot))
			{
				plot.Dispose();
			}
			plot.LegendItemChanged -= OnPlotLegendItemChanged;
			plot.PropertyChanged -= OnPlotPropertyChanged;
			_plotsToRemove.Remove(e.Row);
		}

		#endregion

		private void OnPlotBindingSourceCurrentChanged(object sender, EventArgs e)
		{
			// When several rows are selected, the property grid already shows all of them, so it
			// is not replaced by a single plot.
			if (_plotGrid.SelectedRows.Count < 2)
			{
				var selectedPlot = GetSelectedPlot((BindingSource)sender);
				if (_plotPropertyGrid.SelectedObject != selectedPlot)
				{
					ShowPlot(selectedPlot);
				}
			}
			if (IsHandleCreated)
			{
				BeginInvoke((Action)ShowPlotTabIfNotMuted);
			}
		}

		private void OnPlotGridCellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				var row = ((DataGridView)sender).Rows[e.RowIndex];
				if (GetPlotFromGridRow(row) is Plot plot)
				{
					e.ToolTipText = ((IVariable)plot.Variable).Info.Address?.ToString();
				}
			}
		}

		private void OnPlotGridRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			var plotGrid = (DataGridView)sender;
			for (var i = 0; i < e.RowCount; i++)
			{
				var row = plotGrid.Rows[e.RowIndex + i];
				UpdatePlotVisibilityInLegend(row);
			}
		}

		private void OnPlotGridSelectionChanged(object sender, EventArgs e)
		{
			// BeginInvoke needs a window handle: Mono's grid clears its selection when disposed,
			// after the window handles are gone.
			if (!IsHandleCreated)
				return;
			var plotGrid = (DataGridView)sender;
			var plots = plotGrid.SelectedRows;
			if (plots.Count > 1)
			{
				_plotPropertyGrid.SelectedObjects = plots.Cast<DataGridViewRow>().Select(GetPlotFromGridRow).ToArray();
				_plotTabPage.ImageIndex = -1;
			}
			else if (plots.Count == 0)
			{
				// ensure an item is always selected:
				var rows = plotGrid.Rows;
				var n = rows.Count;
				if (n > 0)
				{
					// This keeps one row selected whenever the grid has rows, by choosing the last
					// one. Posted, because Mono raises this event while it removes or binds anew the
					// rows, and a row selected then stays selected after its removal.
					BeginInvoke((Action)(() =>
					{
						if (plotGrid.SelectedRows.Count == 0 && rows.Count > 0)
							rows[rows.Count - 1].Selected = true;
					}));
				}
			}
			else
			{
				var plot = GetPlotFromGridRow(plots[0]);
				// The selection cannot be changed inside this handler, so showing the plot is
				// posted to run later.
				BeginInvoke((Action<Plot>)ShowPlot, plot); // Cannot change selection in this event handler.
			}
		}

		private void OnPlotGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			ShowPlotTab();
		}

		private void OnPlotGridDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			Melbenex.Diagnostics.Log.Warn("Plot legend issue: {0}", e.Exception.FullMessage());
		}

		private void OnPlotGridCellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Only the columns up to the name column highlight the plot.
			if (e.RowIndex < 0 || e.ColumnIndex > _plotGridNameColumn.Index)
			{
				return;
			}
			var row = ((DataGridView)sender).Rows[e.RowIndex];
			BeginInvoke((Action<Plot>)(plot =>
			{
				// The plot or the row may have been removed before the posted call runs, so either
				// case simply returns.
				if (plot.IsDisposed || row.DataGridView == null)
				{
					// Dispose in SeriesList.RemoveRange. Tricky to catch but benigne.
					return;
				}

				#region Highlight plot symbol in legend and graph

				// The original line colour is kept in the row's Tag so it can be restored later.
				row.Tag = plot.LineColor;
				// The highlight forces the colour fully opaque and doubles the line width.
				plot.LineColor = Color.FromArgb(255, plot.LineColor);
				plot.LineWidth *= 2;
				YAxis axis;
				try
				{
					// Reading YAxis can throw ObjectDisposedException during removal, so that case
					// is caught and ignored.
					axis = plot.YAxis;
				}
				catch (ObjectDisposedException)
				{
					return; // Tricky to catch, benigne.
				}
				if (axis != null)
				{
					axis.MajorDivisions.LabelFont = new Font(axis.MajorDivisions.LabelFont, FontStyle.Bold);
					axis.CaptionFont = new Font(axis.CaptionFont, FontStyle.Bold);
					_graphControl.ChooseGrid(axis);
				}
				// The hot-track style is built once, on first use, from the grid's default style.
				if (_hotTrackCellStyle == null)
				{
					_hotTrackCellStyle = new DataGridViewCellStyle(_plotGrid.DefaultCellStyle)
					{
						ForeColor = SystemColors.HotTrack
					};
				}
				row.Cells[_plotGridNameColumn.Index].Style = _hotTrackCellStyle;

				#endregion

			}), GetPlotFromGridRow(row));
		}

		#endregion
	}
}
