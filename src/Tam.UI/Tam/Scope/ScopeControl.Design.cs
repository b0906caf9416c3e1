using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Melbenex.Tam.UI;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.Scope {
	partial class ScopeControl {
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripMenuItem menuItemAngleSearch;
            System.Windows.Forms.ToolStripMenuItem menuItemCurrentControllerTuning;
            System.Windows.Forms.ToolStripMenuItem menuItemPositionControllerFollowerTuning;
            System.Windows.Forms.ToolStripMenuItem menuItemClearAll;
            System.Windows.Forms.ToolStripMenuItem menuItemPositionControllerDisturbanceTuning;
            System.Windows.Forms.ToolStripMenuItem menuItemGeneralOverview;
            System.Windows.Forms.ToolStripMenuItem menuItemSpindleOverview;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
            System.Windows.Forms.ToolStripMenuItem menuItemZoomUp;
            System.Windows.Forms.ToolStripMenuItem menuItemZoomDown;
            System.Windows.Forms.ToolStripMenuItem menuItemPositionTriplets;
            System.Windows.Forms.ToolStripMenuItem menuItemLoadConfiguration;
            System.Windows.Forms.ToolStripMenuItem menuItemSaveConfiguration;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
            System.Windows.Forms.ToolStripMenuItem triggerRaisingMenuItem;
            System.Windows.Forms.ToolStripMenuItem triggerFallingMenuItem;
            System.Windows.Forms.ToolStripMenuItem triggerAnyMenuItem;
            System.Windows.Forms.ToolStripMenuItem triggerEqualMenuItem;
            System.Windows.Forms.ToolStripMenuItem triggerNotEqualMenuItem;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
            System.Windows.Forms.ToolStripButton buttonDeletePlot;
            System.Data.DataColumn _plotDataColumnId;
            System.Windows.Forms.BindingNavigator legendToolStrip;
            System.Windows.Forms.ToolStripDropDownButton analysisDropDownButton;
            System.Data.DataSet plotDataSet;
            System.Windows.Forms.ToolStripMenuItem menuItemSensorlessTuning;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
            System.Windows.Forms.ToolStripMenuItem menuItemZoomToPlots;
            System.Windows.Forms.ToolStripMenuItem menuItemArrange;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
            System.Windows.Forms.ToolStripMenuItem autoToolStripMenuItem;
            System.Windows.Forms.ToolStripSeparator separatorClear;
            System.Windows.Forms.ToolStripMenuItem menuItemLoadConfigurationTemplate;
            System.Windows.Forms.ToolStripSeparator separatorBasicTemplate;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this._plotBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._plotDataView = new System.Data.DataView();
            this._plotDataTable = new System.Data.DataTable();
            this._plotDataColumnName = new System.Data.DataColumn();
            this._buttonVerticalCenter = new System.Windows.Forms.ToolStripButton();
            this._buttonSynchronize = new System.Windows.Forms.ToolStripButton();
            this._legendLabel = new System.Windows.Forms.ToolStripLabel();
            this._analysisLabel = new System.Windows.Forms.ToolStripLabel();
            this._contextMenuAnalysis = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analyzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._autoSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripSeparatorCursors = new System.Windows.Forms.ToolStripSeparator();
            this._toolStripSeparatorSave = new System.Windows.Forms.ToolStripSeparator();
            this._menuItemLoadData = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemSaveCsv = new System.Windows.Forms.ToolStripMenuItem();
            this._separatorMath = new System.Windows.Forms.ToolStripSeparator();
            this._contextMenuZoomPanMode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuItemZoomPanSave = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemZoomPanUndo = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemZoomPanReset = new System.Windows.Forms.ToolStripMenuItem();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuItemPan = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemZoom = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemCopyToClipBoard = new System.Windows.Forms.ToolStripMenuItem();
            this._saveAsImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemFft = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemStdBw = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemTemplates = new System.Windows.Forms.ToolStripMenuItem();
            this._printDocument = new System.Drawing.Printing.PrintDocument();
            this._printDialog = new System.Windows.Forms.PrintDialog();
            this._yAxisContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._dummyTabControl = new System.Windows.Forms.TabControl();
            this._scopeTabPage = new System.Windows.Forms.TabPage();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._scopePropertiesTabControl = new Melbenex.Windows.Forms.EnhancedTabControl();
            this._graphTabPage = new System.Windows.Forms.TabPage();
            this._graphPropertyGrid = new Melbenex.Windows.Forms.LightPropertyGrid();
            this._plotTabPage = new System.Windows.Forms.TabPage();
            this._plotPropertyGrid = new Melbenex.Windows.Forms.LightPropertyGrid();
            this._cursorTabPage = new System.Windows.Forms.TabPage();
            this._cursorPropertyGrid = new Melbenex.Windows.Forms.LightPropertyGrid();
            this._tabImageList = new System.Windows.Forms.ImageList(this.components);
            this._plotGrid = new System.Windows.Forms.DataGridView();
            this._plotGridImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this._plotGridNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn spacerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._graphControl = new GraphControl();
            this._toolStrip = new Melbenex.Windows.Forms.ToolStrip();
            this._buttonStartStop = new System.Windows.Forms.ToolStripButton();
            this._buttonRepeat = new System.Windows.Forms.ToolStripSplitButton();
            this._buttonTrigger = new System.Windows.Forms.ToolStripDropDownButton();
            this._buttonFirstCursor = new System.Windows.Forms.ToolStripButton();
            this._buttonSecondCursor = new System.Windows.Forms.ToolStripButton();
            this._buttonPanStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this._menuItemPanXY = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemPanX = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemPanY = new System.Windows.Forms.ToolStripMenuItem();
            this._buttonZoomStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this._menuItemZoomXY = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemZoomX = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemZoomY = new System.Windows.Forms.ToolStripMenuItem();
            this._buttonZoomPanUndo = new System.Windows.Forms.ToolStripButton();
            this._buttonZoomPanReset = new System.Windows.Forms.ToolStripButton();
            this._buttonSavePlotData = new System.Windows.Forms.ToolStripButton();
            this._labelGlobalTime = new System.Windows.Forms.ToolStripLabel();
            this._mainStrip = new Melbenex.Windows.Forms.MenuStrip();
            this._menuItemScope = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemDummy = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemZoomToCursors = new System.Windows.Forms.ToolStripMenuItem();
            this._buttonFft = new System.Windows.Forms.ToolStripButton();
            this._buttonStdBw = new System.Windows.Forms.ToolStripButton();
            menuItemAngleSearch = new System.Windows.Forms.ToolStripMenuItem();
            menuItemCurrentControllerTuning = new System.Windows.Forms.ToolStripMenuItem();
            menuItemPositionControllerFollowerTuning = new System.Windows.Forms.ToolStripMenuItem();
            menuItemClearAll = new System.Windows.Forms.ToolStripMenuItem();
            menuItemPositionControllerDisturbanceTuning = new System.Windows.Forms.ToolStripMenuItem();
            menuItemGeneralOverview = new System.Windows.Forms.ToolStripMenuItem();
            menuItemSpindleOverview = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            menuItemZoomUp = new System.Windows.Forms.ToolStripMenuItem();
            menuItemZoomDown = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemStickyGrid = new System.Windows.Forms.ToolStripMenuItem();
            menuItemPositionTriplets = new System.Windows.Forms.ToolStripMenuItem();
            menuItemLoadConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            menuItemSaveConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            triggerRaisingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            triggerFallingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            triggerAnyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            triggerEqualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            triggerNotEqualMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            buttonDeletePlot = new System.Windows.Forms.ToolStripButton();
            _plotDataColumnId = new System.Data.DataColumn();
            legendToolStrip = new System.Windows.Forms.BindingNavigator(this.components);
            analysisDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            plotDataSet = new System.Data.DataSet();
            menuItemSensorlessTuning = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            menuItemZoomToPlots = new System.Windows.Forms.ToolStripMenuItem();
            menuItemArrange = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            separatorClear = new System.Windows.Forms.ToolStripSeparator();
            menuItemLoadConfigurationTemplate = new System.Windows.Forms.ToolStripMenuItem();
            separatorBasicTemplate = new System.Windows.Forms.ToolStripSeparator();
            Curtain curtain = new Curtain(this.components);
            ((System.ComponentModel.ISupportInitialize)(legendToolStrip)).BeginInit();
            legendToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._plotBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plotDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plotDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(plotDataSet)).BeginInit();
            this._contextMenuZoomPanMode.SuspendLayout();
            this._contextMenuStrip.SuspendLayout();
            this._yAxisContextMenuStrip.SuspendLayout();
            this._dummyTabControl.SuspendLayout();
            this._scopeTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this._scopePropertiesTabControl.SuspendLayout();
            this._graphTabPage.SuspendLayout();
            this._plotTabPage.SuspendLayout();
            this._cursorTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._plotGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._graphControl)).BeginInit();
            this._toolStrip.SuspendLayout();
            this._mainStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuItemAngleSearch
            // 
            menuItemAngleSearch.Name = "menuItemAngleSearch";
            menuItemAngleSearch.Size = new System.Drawing.Size(280, 22);
            menuItemAngleSearch.Text = "&Angle Search";
            menuItemAngleSearch.Click += new System.EventHandler(this.OnTemplateAngleSearchClick);
            // 
            // menuItemCurrentControllerTuning
            // 
            menuItemCurrentControllerTuning.Name = "menuItemCurrentControllerTuning";
            menuItemCurrentControllerTuning.Size = new System.Drawing.Size(280, 22);
            menuItemCurrentControllerTuning.Text = "&Current Controller Tuning";
            menuItemCurrentControllerTuning.Click += new System.EventHandler(this.OnTemplateCurrentControllerTuningClick);
            // 
            // menuItemPositionControllerFollowerTuning
            // 
            menuItemPositionControllerFollowerTuning.Name = "menuItemPositionControllerFollowerTuning";
            menuItemPositionControllerFollowerTuning.Size = new System.Drawing.Size(280, 22);
            menuItemPositionControllerFollowerTuning.Text = "Position Controller &Follower Tuning";
            menuItemPositionControllerFollowerTuning.Click += new System.EventHandler(this.OnTemplatePositionControllerFollowerTuningClick);
            // 
            // menuItemClearAll
            // 
            menuItemClearAll.Image = global::Melbenex.Tam.UI.Properties.Resources.Close;
            menuItemClearAll.Name = "menuItemClearAll";
            menuItemClearAll.Size = new System.Drawing.Size(207, 22);
            menuItemClearAll.Text = "&Clear Scope";
            menuItemClearAll.ToolTipText = "Removes all plots and supernumerous axes.";
            menuItemClearAll.Click += new System.EventHandler(this.OnTemplateEmptyClick);
            // 
            // menuItemPositionControllerDisturbanceTuning
            // 
            menuItemPositionControllerDisturbanceTuning.Name = "menuItemPositionControllerDisturbanceTuning";
            menuItemPositionControllerDisturbanceTuning.Size = new System.Drawing.Size(280, 22);
            menuItemPositionControllerDisturbanceTuning.Text = "Position Controller &Disturbance Tuning";
            menuItemPositionControllerDisturbanceTuning.Click += new System.EventHandler(this.OnTemplatePositionControllerDisturbanceTuningClick);
            // 
            // menuItemGeneralOverview
            // 
            menuItemGeneralOverview.Name = "menuItemGeneralOverview";
            menuItemGeneralOverview.Size = new System.Drawing.Size(280, 22);
            menuItemGeneralOverview.Text = "&General Overview";
            menuItemGeneralOverview.Click += new System.EventHandler(this.OnTemplateOverviewClick);
            // 
            // menuItemSpindleOverview
            // 
            menuItemSpindleOverview.Name = "menuItemSpindleOverview";
            menuItemSpindleOverview.Size = new System.Drawing.Size(280, 22);
            menuItemSpindleOverview.Text = "&Spindle Overview";
            menuItemSpindleOverview.Click += new System.EventHandler(this.OnTemplateSpindleOverviewClick);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(204, 6);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(277, 6);
            // 
            // menuItemZoomUp
            // 
            menuItemZoomUp.Name = "menuItemZoomUp";
            menuItemZoomUp.Size = new System.Drawing.Size(180, 22);
            menuItemZoomUp.Text = "Scale &Out";
            menuItemZoomUp.ToolTipText = "Scales just this axis up.";
            menuItemZoomUp.Click += new System.EventHandler(this.OnScaleUpClick);
            // 
            // menuItemZoomDown
            // 
            menuItemZoomDown.Name = "menuItemZoomDown";
            menuItemZoomDown.Size = new System.Drawing.Size(180, 22);
            menuItemZoomDown.Text = "Scale &In";
            menuItemZoomDown.ToolTipText = "Scales just this axis down.";
            menuItemZoomDown.Click += new System.EventHandler(this.OnScaleDownClick);
            // 
            // menuItemPositionTriplets
            // 
            menuItemPositionTriplets.Name = "menuItemPositionTriplets";
            menuItemPositionTriplets.Size = new System.Drawing.Size(280, 22);
            menuItemPositionTriplets.Text = "&Path Planner";
            menuItemPositionTriplets.Click += new System.EventHandler(this.OnTemplatePathPlannerTripletsClick);
            // 
            // menuItemLoadConfiguration
            // 
            menuItemLoadConfiguration.Image = global::Melbenex.Tam.UI.Properties.Resources.Open;
            menuItemLoadConfiguration.Name = "menuItemLoadConfiguration";
            menuItemLoadConfiguration.Size = new System.Drawing.Size(207, 22);
            menuItemLoadConfiguration.Text = "&Load Configuration…";
            menuItemLoadConfiguration.ToolTipText = "Load scope settings from file.";
            menuItemLoadConfiguration.Click += new System.EventHandler(this.OnLoadConfigurationClick);
            // 
            // menuItemSaveConfiguration
            // 
            menuItemSaveConfiguration.Image = global::Melbenex.Tam.UI.Properties.Resources.Save;
            menuItemSaveConfiguration.Name = "menuItemSaveConfiguration";
            menuItemSaveConfiguration.Size = new System.Drawing.Size(207, 22);
            menuItemSaveConfiguration.Text = "&Save Configuration…";
            menuItemSaveConfiguration.ToolTipText = "Save scope settings to file.";
            menuItemSaveConfiguration.Click += new System.EventHandler(this.OnSaveConfigurationClick);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(138, 6);
            // 
            // triggerRaisingMenuItem
            // 
            triggerRaisingMenuItem.Image = global::Melbenex.Tam.UI.Properties.Resources.TriggerRaising;
            triggerRaisingMenuItem.Name = "triggerRaisingMenuItem";
            triggerRaisingMenuItem.Size = new System.Drawing.Size(141, 22);
            triggerRaisingMenuItem.Tag = "RaisingEdge";
            triggerRaisingMenuItem.Text = "&Raising Edge";
            triggerRaisingMenuItem.ToolTipText = "Lets a signal through as soon as it crosses a specified level with a raising slop" +
    "e.";
            triggerRaisingMenuItem.Click += new System.EventHandler(this.OnTriggerMenuItemClick);
            // 
            // triggerFallingMenuItem
            // 
            triggerFallingMenuItem.Image = global::Melbenex.Tam.UI.Properties.Resources.TriggerFalling;
            triggerFallingMenuItem.Name = "triggerFallingMenuItem";
            triggerFallingMenuItem.Size = new System.Drawing.Size(141, 22);
            triggerFallingMenuItem.Tag = "BelowLevel";
            triggerFallingMenuItem.Text = "&Falling Edge";
            triggerFallingMenuItem.ToolTipText = "Lets a signal through as soon as it crosses a specified level with a falling slop" +
    "e.";
            triggerFallingMenuItem.Click += new System.EventHandler(this.OnTriggerMenuItemClick);
            // 
            // triggerAnyMenuItem
            // 
            triggerAnyMenuItem.Image = global::Melbenex.Tam.UI.Properties.Resources.TriggerAny;
            triggerAnyMenuItem.Name = "triggerAnyMenuItem";
            triggerAnyMenuItem.Size = new System.Drawing.Size(141, 22);
            triggerAnyMenuItem.Tag = "AnyEdgeEvent";
            triggerAnyMenuItem.Text = "Any &Edge";
            triggerAnyMenuItem.ToolTipText = "Lets a signal through as soon as it crosses a specified level with a falling or r" +
    "aising slope.";
            triggerAnyMenuItem.Click += new System.EventHandler(this.OnTriggerMenuItemClick);
            // 
            // triggerEqualMenuItem
            // 
            triggerEqualMenuItem.Image = global::Melbenex.Tam.UI.Properties.Resources.TriggerEqual;
            triggerEqualMenuItem.Name = "triggerEqualMenuItem";
            triggerEqualMenuItem.Size = new System.Drawing.Size(141, 22);
            triggerEqualMenuItem.Tag = "Equal";
            triggerEqualMenuItem.Text = "&Equal";
            triggerEqualMenuItem.ToolTipText = "Lets a signal through as soon as it reaches a specified level.";
            triggerEqualMenuItem.Click += new System.EventHandler(this.OnTriggerMenuItemClick);
            // 
            // triggerNotEqualMenuItem
            // 
            triggerNotEqualMenuItem.Image = global::Melbenex.Tam.UI.Properties.Resources.TriggerNotEqual;
            triggerNotEqualMenuItem.Name = "triggerNotEqualMenuItem";
            triggerNotEqualMenuItem.Size = new System.Drawing.Size(141, 22);
            triggerNotEqualMenuItem.Tag = "NotEqual";
            triggerNotEqualMenuItem.Text = "&Not Equal";
            triggerNotEqualMenuItem.ToolTipText = "Lets a signal through as soon as it leaves a specified level.";
            triggerNotEqualMenuItem.Click += new System.EventHandler(this.OnTriggerMenuItemClick);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // buttonDeletePlot
            // 
            buttonDeletePlot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            buttonDeletePlot.Image = global::Melbenex.Tam.UI.Properties.Resources.DeleteListItem;
            buttonDeletePlot.Name = "buttonDeletePlot";
            buttonDeletePlot.RightToLeftAutoMirrorImage = true;
            buttonDeletePlot.Size = new System.Drawing.Size(23, 22);
            buttonDeletePlot.Text = "Delete";
            buttonDeletePlot.ToolTipText = "Delete the selected plot(s).";
            buttonDeletePlot.Click += new System.EventHandler(this.OnButtonDeletePlotClick);
            // 
            // _plotDataColumnId
            // 
            _plotDataColumnId.AllowDBNull = false;
            _plotDataColumnId.ColumnMapping = System.Data.MappingType.Hidden;
            _plotDataColumnId.ColumnName = "Id";
            // 
            // legendToolStrip
            // 
            legendToolStrip.AddNewItem = null;
            legendToolStrip.BindingSource = this._plotBindingSource;
            legendToolStrip.CountItem = null;
            legendToolStrip.DeleteItem = null;
            legendToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            legendToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._buttonVerticalCenter,
            this._buttonSynchronize,
            buttonDeletePlot,
            this._legendLabel,
            this._analysisLabel,
            analysisDropDownButton,
            this._buttonStdBw,
            this._buttonFft});
            legendToolStrip.Location = new System.Drawing.Point(0, 0);
            legendToolStrip.MoveFirstItem = null;
            legendToolStrip.MoveLastItem = null;
            legendToolStrip.MoveNextItem = null;
            legendToolStrip.MovePreviousItem = null;
            legendToolStrip.Name = "legendToolStrip";
            legendToolStrip.PositionItem = null;
            legendToolStrip.Size = new System.Drawing.Size(240, 25);
            legendToolStrip.TabIndex = 5;
            // 
            // _plotBindingSource
            // 
            this._plotBindingSource.AllowNew = false;
            this._plotBindingSource.DataSource = this._plotDataView;
            this._plotBindingSource.CurrentChanged += new System.EventHandler(this.OnPlotBindingSourceCurrentChanged);
            // 
            // _plotDataView
            // 
            this._plotDataView.Table = this._plotDataTable;
            // 
            // _plotDataTable
            // 
            this._plotDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this._plotDataColumnName,
            _plotDataColumnId});
            this._plotDataTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Id"}, true)});
            this._plotDataTable.Locale = new System.Globalization.CultureInfo("");
            this._plotDataTable.PrimaryKey = new System.Data.DataColumn[] {
        _plotDataColumnId};
            this._plotDataTable.RemotingFormat = System.Data.SerializationFormat.Binary;
            this._plotDataTable.TableName = "Plots";
            this._plotDataTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.OnPlotDataTableRowChanged);
            this._plotDataTable.RowDeleting += new System.Data.DataRowChangeEventHandler(this.OnPlotDataTableRowDeleting);
            this._plotDataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(this.OnPlotDataTableRowDeleted);
            // 
            // _plotDataColumnName
            // 
            this._plotDataColumnName.ColumnName = "Name";
            // 
            // _buttonVerticalCenter
            // 
            this._buttonVerticalCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonVerticalCenter.Image = global::Melbenex.Tam.UI.Properties.Resources.CenterY;
            this._buttonVerticalCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonVerticalCenter.Name = "_buttonVerticalCenter";
            this._buttonVerticalCenter.Size = new System.Drawing.Size(23, 22);
            this._buttonVerticalCenter.Text = "Center vertically";
            this._buttonVerticalCenter.ToolTipText = "Centers the selected plot(s) in vertical direction, without any zooming involved.";
            this._buttonVerticalCenter.Click += new System.EventHandler(this.OnButtonVerticalCenterClick);
            // 
            // _buttonSynchronize
            // 
            this._buttonSynchronize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonSynchronize.Image = global::Melbenex.Tam.UI.Properties.Resources.Go;
            this._buttonSynchronize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonSynchronize.Name = "_buttonSynchronize";
            this._buttonSynchronize.Size = new System.Drawing.Size(23, 22);
            this._buttonSynchronize.Text = "Synchronize";
            this._buttonSynchronize.ToolTipText = "Show register of selected plot in tree view.";
            this._buttonSynchronize.Click += new System.EventHandler(this.OnButtonSynchronizeClick);
            // 
            // _legendLabel
            // 
            this._legendLabel.Name = "_legendLabel";
            this._legendLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this._legendLabel.Size = new System.Drawing.Size(33, 22);
            this._legendLabel.Text = "Plots";
            // 
            // _analysisLabel
            // 
            this._analysisLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this._analysisLabel.Name = "_analysisLabel";
            this._analysisLabel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this._analysisLabel.Size = new System.Drawing.Size(50, 22);
            this._analysisLabel.Text = "Analysis";
            // 
            // analysisDropDownButton
            // 
            analysisDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            analysisDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            analysisDropDownButton.DropDown = this._contextMenuAnalysis;
            analysisDropDownButton.Image = global::Melbenex.Tam.UI.Properties.Resources.SelectAnalysis;
            analysisDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            analysisDropDownButton.Name = "analysisDropDownButton";
            analysisDropDownButton.Size = new System.Drawing.Size(29, 22);
            analysisDropDownButton.ToolTipText = "Enable or disable aggregate functions";
            // 
            // _contextMenuAnalysis
            // 
            this._contextMenuAnalysis.Name = "contextMenuAnalysis";
            this._contextMenuAnalysis.Size = new System.Drawing.Size(61, 4);
            this._contextMenuAnalysis.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.OnAnalysisContextMenuClosing);
            // 
            // plotDataSet
            // 
            plotDataSet.DataSetName = "Plots";
            plotDataSet.Locale = new System.Globalization.CultureInfo("");
            plotDataSet.RemotingFormat = System.Data.SerializationFormat.Binary;
            plotDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this._plotDataTable});
            // 
            // menuItemSensorlessTuning
            // 
            menuItemSensorlessTuning.Name = "menuItemSensorlessTuning";
            menuItemSensorlessTuning.Size = new System.Drawing.Size(280, 22);
            menuItemSensorlessTuning.Text = "Sensor&less Tuning";
            menuItemSensorlessTuning.Click += new System.EventHandler(this.OnTemplateSensorlessTuningClick);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(168, 6);
            // 
            // menuItemZoomToPlots
            // 
            menuItemZoomToPlots.Image = global::Melbenex.Tam.UI.Properties.Resources.ZoomToPlots;
            menuItemZoomToPlots.Name = "menuItemZoomToPlots";
            menuItemZoomToPlots.Size = new System.Drawing.Size(171, 22);
            menuItemZoomToPlots.Text = "Zoom to &plots";
            menuItemZoomToPlots.ToolTipText = "Zoom to the entire plot range. The behavior depends on the zoom setting.";
            menuItemZoomToPlots.Click += new System.EventHandler(this.OnZoomToPlotClick);
            // 
            // menuItemArrange
            // 
            menuItemArrange.Image = global::Melbenex.Tam.UI.Properties.Resources.ArrangePlots;
            menuItemArrange.Name = "menuItemArrange";
            menuItemArrange.Size = new System.Drawing.Size(171, 22);
            menuItemArrange.Text = "&Arrange plots";
            menuItemArrange.ToolTipText = "Arrange plots vertically with separate y axes.";
            menuItemArrange.Click += new System.EventHandler(this.OnZoomArrangeClick);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // autoToolStripMenuItem
            // 
            autoToolStripMenuItem.Checked = true;
            autoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            autoToolStripMenuItem.Image = global::Melbenex.Tam.UI.Properties.Resources.TriggerAuto;
            autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            autoToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            autoToolStripMenuItem.Tag = "Off";
            autoToolStripMenuItem.Text = "&Auto";
            autoToolStripMenuItem.ToolTipText = "Lets all data through.";
            autoToolStripMenuItem.Click += new System.EventHandler(this.OnTriggerMenuItemClick);
            // 
            // separatorClear
            // 
            separatorClear.Name = "separatorClear";
            separatorClear.Size = new System.Drawing.Size(204, 6);
            // 
            // menuItemLoadConfigurationTemplate
            // 
            menuItemLoadConfigurationTemplate.Image = global::Melbenex.Tam.UI.Properties.Resources.Open;
            menuItemLoadConfigurationTemplate.Name = "menuItemLoadConfigurationTemplate";
            menuItemLoadConfigurationTemplate.Size = new System.Drawing.Size(280, 22);
            menuItemLoadConfigurationTemplate.Text = "F&rom Configuration…";
            menuItemLoadConfigurationTemplate.ToolTipText = "Load scope settings from file for the currently selected device.";
            menuItemLoadConfigurationTemplate.Click += new System.EventHandler(this.OnLoadConfigurationTemplateClick);
            // 
            // separatorBasicTemplate
            // 
            separatorBasicTemplate.Name = "separatorBasicTemplate";
            separatorBasicTemplate.Size = new System.Drawing.Size(277, 6);
            // 
            // analyzeToolStripMenuItem
            // 
            this.analyzeToolStripMenuItem.DropDown = this._contextMenuAnalysis;
            this.analyzeToolStripMenuItem.Image = global::Melbenex.Tam.UI.Properties.Resources.SelectAnalysis;
            this.analyzeToolStripMenuItem.Name = "analyzeToolStripMenuItem";
            this.analyzeToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.analyzeToolStripMenuItem.Text = "&Analyze";
            // 
            // _autoSaveMenuItem
            // 
            this._autoSaveMenuItem.Enabled = false;
            this._autoSaveMenuItem.Name = "_autoSaveMenuItem";
            this._autoSaveMenuItem.Size = new System.Drawing.Size(129, 22);
            this._autoSaveMenuItem.Text = "Auto-Save";
            this._autoSaveMenuItem.ToolTipText = "When active, automatically saves CSV data into the measurement directory.";
            this._autoSaveMenuItem.Click += new System.EventHandler(this.OnAutoSaveMenuItemClick);
            // 
            // _toolStripSeparatorCursors
            // 
            this._toolStripSeparatorCursors.Name = "_toolStripSeparatorCursors";
            this._toolStripSeparatorCursors.Size = new System.Drawing.Size(6, 25);
            // 
            // _toolStripSeparatorSave
            // 
            this._toolStripSeparatorSave.Name = "_toolStripSeparatorSave";
            this._toolStripSeparatorSave.Size = new System.Drawing.Size(6, 25);
            // 
            // _menuItemLoadData
            // 
            this._menuItemLoadData.Image = global::Melbenex.Tam.UI.Properties.Resources.Open;
            this._menuItemLoadData.Name = "_menuItemLoadData";
            this._menuItemLoadData.Size = new System.Drawing.Size(207, 22);
            this._menuItemLoadData.Text = "Load &Plot Data…";
            this._menuItemLoadData.ToolTipText = "Load data from a comma-separated values file.";
            this._menuItemLoadData.Click += new System.EventHandler(this.OnLoadDataClick);
            // 
            // _menuItemSaveCsv
            // 
            this._menuItemSaveCsv.Image = global::Melbenex.Tam.UI.Properties.Resources.Save;
            this._menuItemSaveCsv.Name = "_menuItemSaveCsv";
            this._menuItemSaveCsv.Size = new System.Drawing.Size(207, 22);
            this._menuItemSaveCsv.Text = "Save Plot &Data…";
            this._menuItemSaveCsv.ToolTipText = "Save the scope content as comma-separated values.";
            this._menuItemSaveCsv.Click += new System.EventHandler(this.OnSaveCsvClick);
            // 
            // _separatorMath
            // 
            this._separatorMath.Name = "_separatorMath";
            this._separatorMath.Size = new System.Drawing.Size(204, 6);
            // 
            // _contextMenuZoomPanMode
            // 
            this._contextMenuZoomPanMode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripSeparator1,
            this._menuItemZoomPanSave,
            this._menuItemZoomPanUndo,
            this._menuItemZoomPanReset});
            this._contextMenuZoomPanMode.Name = "contextMenuZoomPanMode2";
            this._contextMenuZoomPanMode.Size = new System.Drawing.Size(169, 76);
            // 
            // _menuItemZoomPanSave
            // 
            this._menuItemZoomPanSave.Enabled = false;
            this._menuItemZoomPanSave.Image = global::Melbenex.Tam.UI.Properties.Resources.ZoomSave;
            this._menuItemZoomPanSave.Name = "_menuItemZoomPanSave";
            this._menuItemZoomPanSave.Size = new System.Drawing.Size(168, 22);
            this._menuItemZoomPanSave.Text = "&Fix zoom range";
            this._menuItemZoomPanSave.ToolTipText = "Fixes the current zoom range for the next data acquisition.";
            this._menuItemZoomPanSave.Click += new System.EventHandler(this.OnZoomPanSaveClick);
            // 
            // _menuItemZoomPanUndo
            // 
            this._menuItemZoomPanUndo.Enabled = false;
            this._menuItemZoomPanUndo.Image = global::Melbenex.Tam.UI.Properties.Resources.Undo;
            this._menuItemZoomPanUndo.Name = "_menuItemZoomPanUndo";
            this._menuItemZoomPanUndo.Size = new System.Drawing.Size(168, 22);
            this._menuItemZoomPanUndo.Text = "&Undo zoom";
            this._menuItemZoomPanUndo.ToolTipText = "Undo the last zoom operation.";
            this._menuItemZoomPanUndo.Click += new System.EventHandler(this.OnZoomPanUndoClick);
            // 
            // _menuItemZoomPanReset
            // 
            this._menuItemZoomPanReset.Enabled = false;
            this._menuItemZoomPanReset.Image = global::Melbenex.Tam.UI.Properties.Resources.ZoomReset;
            this._menuItemZoomPanReset.Name = "_menuItemZoomPanReset";
            this._menuItemZoomPanReset.Size = new System.Drawing.Size(168, 22);
            this._menuItemZoomPanReset.Text = "&Reset zoom range";
            this._menuItemZoomPanReset.ToolTipText = "Resets all zooming and panning operations.";
            this._menuItemZoomPanReset.Click += new System.EventHandler(this.OnZoomPanResetClick);
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemPan,
            this._menuItemZoom,
            toolStripSeparator7,
            this._menuItemLoadData,
            this._menuItemSaveCsv,
            this._menuItemCopyToClipBoard,
            this._saveAsImageToolStripMenuItem,
            this._menuItemPrint,
            this._separatorMath,
            this.analyzeToolStripMenuItem,
            this._menuItemFft,
            this._menuItemStdBw,
            toolStripSeparator8,
            menuItemClearAll,
            separatorClear,
            menuItemLoadConfiguration,
            menuItemSaveConfiguration,
            this._menuItemTemplates});
            this._contextMenuStrip.Name = "contextMenuStrip";
            this._contextMenuStrip.Size = new System.Drawing.Size(208, 314);
            this._contextMenuStrip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.OnContextMenuStripClosed);
            this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuStripOpening);
            // 
            // _menuItemPan
            // 
            this._menuItemPan.Name = "_menuItemPan";
            this._menuItemPan.Size = new System.Drawing.Size(207, 22);
            this._menuItemPan.Text = "&Panning";
            this._menuItemPan.ToolTipText = "Select the panning behavior from the list. Press Ctrl and left mouse button to pa" +
    "n.";
            this._menuItemPan.DropDownClosed += new System.EventHandler(this.OnMenuWithZoomPanModeClosed);
            this._menuItemPan.DropDownOpening += new System.EventHandler(this.OnMenuWithZoomPanModeOpening);
            // 
            // _menuItemZoom
            // 
            this._menuItemZoom.Name = "_menuItemZoom";
            this._menuItemZoom.Size = new System.Drawing.Size(207, 22);
            this._menuItemZoom.Text = "&Zooming";
            this._menuItemZoom.ToolTipText = "Select the zooming behavior from the list. Press Shift and left mouse button to z" +
    "oom.";
            this._menuItemZoom.DropDownClosed += new System.EventHandler(this.OnMenuWithZoomPanModeClosed);
            this._menuItemZoom.DropDownOpening += new System.EventHandler(this.OnMenuWithZoomPanModeOpening);
            // 
            // _menuItemCopyToClipBoard
            // 
            this._menuItemCopyToClipBoard.Enabled = false;
            this._menuItemCopyToClipBoard.Image = global::Melbenex.Tam.UI.Properties.Resources.CopyToClipboard;
            this._menuItemCopyToClipBoard.Name = "_menuItemCopyToClipBoard";
            this._menuItemCopyToClipBoard.Size = new System.Drawing.Size(207, 22);
            this._menuItemCopyToClipBoard.Text = "Cop&y Image to Clipboard";
            this._menuItemCopyToClipBoard.ToolTipText = "Copies scope content, including legend, to the clipboard.";
            this._menuItemCopyToClipBoard.Click += new System.EventHandler(this.OnCopyToClipboardClick);
            // 
            // _saveAsImageToolStripMenuItem
            // 
            this._saveAsImageToolStripMenuItem.Enabled = false;
            this._saveAsImageToolStripMenuItem.Image = global::Melbenex.Tam.UI.Properties.Resources.Save;
            this._saveAsImageToolStripMenuItem.Name = "_saveAsImageToolStripMenuItem";
            this._saveAsImageToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this._saveAsImageToolStripMenuItem.Text = "Save Plots as &Image…";
            this._saveAsImageToolStripMenuItem.ToolTipText = "Export scope content to an image.";
            this._saveAsImageToolStripMenuItem.Click += new System.EventHandler(this.OnSaveAsImageButtonClick);
            // 
            // _menuItemPrint
            // 
            this._menuItemPrint.Enabled = false;
            this._menuItemPrint.Image = global::Melbenex.Tam.UI.Properties.Resources.Print;
            this._menuItemPrint.Name = "_menuItemPrint";
            this._menuItemPrint.Size = new System.Drawing.Size(207, 22);
            this._menuItemPrint.Text = "Prin&t Plots...";
            this._menuItemPrint.Click += new System.EventHandler(this.OnPrintClick);
            // 
            // _menuItemFft
            // 
            this._menuItemFft.Enabled = false;
            this._menuItemFft.Image = global::Melbenex.Tam.UI.Properties.Resources.Fft;
            this._menuItemFft.Name = "_menuItemFft";
            this._menuItemFft.Size = new System.Drawing.Size(207, 22);
            this._menuItemFft.Text = "&FFT";
            this._menuItemFft.ToolTipText = "Shows selected data in the frequency domain.";
            this._menuItemFft.Click += new System.EventHandler(this.OnFftClick);
            // 
            // _menuItemStdBw
            // 
            this._menuItemStdBw.Enabled = false;
            this._menuItemStdBw.Image = global::Melbenex.Tam.UI.Properties.Resources.Fft;
            this._menuItemStdBw.Name = "_menuItemStdBw";
            this._menuItemStdBw.Size = new System.Drawing.Size(207, 22);
            this._menuItemStdBw.Text = "STD(&BW)";
            this._menuItemStdBw.ToolTipText = "Shows standard deviation in function of frequency.";
            this._menuItemStdBw.Click += new System.EventHandler(this.OnFftClick);
            // 
            // _menuItemTemplates
            // 
            this._menuItemTemplates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItemLoadConfigurationTemplate,
            separatorBasicTemplate,
            menuItemGeneralOverview,
            menuItemSpindleOverview,
            menuItemPositionTriplets,
            toolStripSeparator9,
            menuItemAngleSearch,
            menuItemCurrentControllerTuning,
            menuItemPositionControllerDisturbanceTuning,
            menuItemPositionControllerFollowerTuning,
            menuItemSensorlessTuning});
            this._menuItemTemplates.Name = "_menuItemTemplates";
            this._menuItemTemplates.Size = new System.Drawing.Size(207, 22);
            this._menuItemTemplates.Text = "Load &Template";
            this._menuItemTemplates.ToolTipText = "Load a template configuration for the currently selected device.";
            // 
            // _printDocument
            // 
            this._printDocument.DocumentName = "scope document";
            this._printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
            // 
            // _printDialog
            // 
            this._printDialog.Document = this._printDocument;
            this._printDialog.UseEXDialog = true;
            // 
            // _yAxisContextMenuStrip
            // 
            this._yAxisContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItemZoomDown,
            menuItemZoomUp,
            this._menuItemStickyGrid});
            this._yAxisContextMenuStrip.Name = "yAxisContextMenuStrip";
            this._yAxisContextMenuStrip.Size = new System.Drawing.Size(181, 92);
            this._yAxisContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnYAxisContextMenuStripOpening);
            // 
            // _menuItemStickyGrid
            // 
            this._menuItemStickyGrid.Image = global::Melbenex.Tam.UI.Properties.Resources.Unpinned;
            this._menuItemStickyGrid.Name = "_menuItemStickyGrid";
            this._menuItemStickyGrid.Size = new System.Drawing.Size(180, 22);
            this._menuItemStickyGrid.Text = "Sticky &Grid";
            this._menuItemStickyGrid.ToolTipText = "When checked, the grid of this Y-axis persists even when hovering over different " +
    "Y-Axes.";
            this._menuItemStickyGrid.CheckedChanged += new System.EventHandler(this.OnStickyGridCheckedChanged);
            this._menuItemStickyGrid.Click += new System.EventHandler(this.OnStickyGridClick);
            // 
            // _dummyTabControl
            // 
            this._dummyTabControl.Controls.Add(this._scopeTabPage);
            this._dummyTabControl.Location = new System.Drawing.Point(60, 54);
            this._dummyTabControl.Name = "_dummyTabControl";
            this._dummyTabControl.SelectedIndex = 0;
            this._dummyTabControl.Size = new System.Drawing.Size(524, 345);
            this._dummyTabControl.TabIndex = 10;
            this._dummyTabControl.Visible = false;
            // 
            // _scopeTabPage
            // 
            this._scopeTabPage.Controls.Add(this._splitContainer);
            this._scopeTabPage.Location = new System.Drawing.Point(4, 22);
            this._scopeTabPage.Name = "_scopeTabPage";
            this._scopeTabPage.Size = new System.Drawing.Size(516, 319);
            this._scopeTabPage.TabIndex = 2;
            this._scopeTabPage.Text = "Scope";
            this._scopeTabPage.ToolTipText = "Change settings of the oscilloscope";
            this._scopeTabPage.UseVisualStyleBackColor = true;
            // 
            // _splitContainer
            // 
            this._splitContainer.BackColor = System.Drawing.SystemColors.ControlDark;
            this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this._splitContainer.Location = new System.Drawing.Point(0, 0);
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this._splitContainer.Panel1.Controls.Add(this._scopePropertiesTabControl);
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._plotGrid);
            this._splitContainer.Panel2.Controls.Add(legendToolStrip);
            this._splitContainer.Size = new System.Drawing.Size(516, 319);
            this._splitContainer.SplitterDistance = 272;
            this._splitContainer.TabIndex = 3;
            // 
            // _scopePropertiesTabControl
            // 
            this._scopePropertiesTabControl.Controls.Add(this._graphTabPage);
            this._scopePropertiesTabControl.Controls.Add(this._plotTabPage);
            this._scopePropertiesTabControl.Controls.Add(this._cursorTabPage);
            this._scopePropertiesTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scopePropertiesTabControl.HotTrack = true;
            this._scopePropertiesTabControl.LastManuallySelectedTabPage = this._cursorTabPage;
            this._scopePropertiesTabControl.Location = new System.Drawing.Point(0, 0);
            this._scopePropertiesTabControl.Multiline = true;
            this._scopePropertiesTabControl.Name = "_scopePropertiesTabControl";
            this._scopePropertiesTabControl.SelectedIndex = 0;
            this._scopePropertiesTabControl.ShowToolTips = true;
            this._scopePropertiesTabControl.Size = new System.Drawing.Size(272, 319);
            this._scopePropertiesTabControl.TabIndex = 0;
            // 
            // _graphTabPage
            // 
            this._graphTabPage.Controls.Add(this._graphPropertyGrid);
            this._graphTabPage.Location = new System.Drawing.Point(4, 23);
            this._graphTabPage.Name = "_graphTabPage";
            this._graphTabPage.Size = new System.Drawing.Size(264, 292);
            this._graphTabPage.TabIndex = 1;
            this._graphTabPage.Text = "General";
            this._graphTabPage.ToolTipText = "Shows scope properties.";
            this._graphTabPage.UseVisualStyleBackColor = true;
            // 
            // _graphPropertyGrid
            // 
            this._graphPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._graphPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this._graphPropertyGrid.Name = "_graphPropertyGrid";
            this._graphPropertyGrid.Size = new System.Drawing.Size(264, 292);
            this._graphPropertyGrid.TabIndex = 1;
            this._graphPropertyGrid.ToolbarVisible = false;
            // 
            // _plotTabPage
            // 
            this._plotTabPage.Controls.Add(this._plotPropertyGrid);
            this._plotTabPage.Location = new System.Drawing.Point(4, 23);
            this._plotTabPage.Name = "_plotTabPage";
            this._plotTabPage.Size = new System.Drawing.Size(264, 292);
            this._plotTabPage.TabIndex = 0;
            this._plotTabPage.Text = "Plot";
            this._plotTabPage.ToolTipText = "Shows properties from the most recently selected plot.";
            this._plotTabPage.UseVisualStyleBackColor = true;
            // 
            // _plotPropertyGrid
            // 
            this._plotPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._plotPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this._plotPropertyGrid.Name = "_plotPropertyGrid";
            this._plotPropertyGrid.Size = new System.Drawing.Size(264, 292);
            this._plotPropertyGrid.TabIndex = 0;
            this._plotPropertyGrid.ToolbarVisible = false;
            // 
            // _cursorTabPage
            // 
            this._cursorTabPage.Controls.Add(this._cursorPropertyGrid);
            this._cursorTabPage.Location = new System.Drawing.Point(4, 23);
            this._cursorTabPage.Name = "_cursorTabPage";
            this._cursorTabPage.Size = new System.Drawing.Size(264, 292);
            this._cursorTabPage.TabIndex = 3;
            this._cursorTabPage.Text = "Cursor";
            this._cursorTabPage.ToolTipText = "Shows properties from the most recently selected cursor, including the trigger.";
            this._cursorTabPage.UseVisualStyleBackColor = true;
            // 
            // _cursorPropertyGrid
            // 
            this._cursorPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cursorPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this._cursorPropertyGrid.Name = "_cursorPropertyGrid";
            this._cursorPropertyGrid.Size = new System.Drawing.Size(264, 292);
            this._cursorPropertyGrid.TabIndex = 1;
            this._cursorPropertyGrid.ToolbarVisible = false;
            // 
            // _tabImageList
            // 
            this._tabImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this._tabImageList.ImageSize = new System.Drawing.Size(16, 16);
            this._tabImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // _plotGrid
            // 
            this._plotGrid.AllowUserToAddRows = false;
            this._plotGrid.AllowUserToResizeColumns = false;
            this._plotGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._plotGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this._plotGrid.AutoGenerateColumns = false;
            this._plotGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this._plotGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._plotGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._plotGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._plotGridImageColumn,
            this._plotGridNameColumn,
            spacerColumn});
            this._plotGrid.DataSource = this._plotBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            // Applied onto the grid's own default style: Mono takes a set style as it is, without the font and colors .NET fills in.
            this._plotGrid.DefaultCellStyle.ApplyStyle(dataGridViewCellStyle2);
            this._plotGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._plotGrid.GridColor = System.Drawing.SystemColors.Control;
            this._plotGrid.Location = new System.Drawing.Point(0, 25);
            this._plotGrid.Name = "_plotGrid";
            this._plotGrid.ReadOnly = true;
            this._plotGrid.RowHeadersVisible = false;
            this._plotGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._plotGrid.Size = new System.Drawing.Size(240, 294);
            this._plotGrid.TabIndex = 4;
            this._plotGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnPlotGridCellClick);
            this._plotGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnPlotGridCellMouseEnter);
            this._plotGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnPlotGridCellMouseLeave);
            this._plotGrid.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.OnPlotGridCellToolTipTextNeeded);
            this._plotGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnPlotGridDataError);
            this._plotGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnPlotGridRowsAdded);
            this._plotGrid.SelectionChanged += new System.EventHandler(this.OnPlotGridSelectionChanged);
            // 
            // _plotGridImageColumn
            // 
            this._plotGridImageColumn.DataPropertyName = ImageColumnName;
            this._plotGridImageColumn.Frozen = true;
            this._plotGridImageColumn.HeaderText = "";
            this._plotGridImageColumn.Name = "_plotGridImageColumn";
            this._plotGridImageColumn.ReadOnly = true;
            this._plotGridImageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._plotGridImageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._plotGridImageColumn.Width = 32;
            // 
            // _plotGridNameColumn
            // 
            this._plotGridNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this._plotGridNameColumn.DataPropertyName = "Name";
            this._plotGridNameColumn.Frozen = true;
            this._plotGridNameColumn.HeaderText = "Name";
            this._plotGridNameColumn.Name = "_plotGridNameColumn";
            this._plotGridNameColumn.ReadOnly = true;
            this._plotGridNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this._plotGridNameColumn.Width = 5;
            // 
            // spacerColumn
            // 
            spacerColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            spacerColumn.HeaderText = "";
            spacerColumn.MinimumWidth = 2;
            spacerColumn.Name = "spacer";
            spacerColumn.ReadOnly = true;
            spacerColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            spacerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _graphControl
            // 
            this._graphControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this._graphControl.Border = NationalInstruments.UI.Border.None;
            this._graphControl.CaptionVisible = false;
            this._graphControl.ContextMenuStrip = this._contextMenuStrip;
            this._graphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._graphControl.ImageWidth = 1600;
            this._graphControl.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((((((((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY)
            | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint)
            | NationalInstruments.UI.GraphInteractionModes.PanX)
            | NationalInstruments.UI.GraphInteractionModes.PanY)
            | NationalInstruments.UI.GraphInteractionModes.DragCursor)
            | NationalInstruments.UI.GraphInteractionModes.DragAnnotationCaption)
            | NationalInstruments.UI.GraphInteractionModes.EditRange)));
            this._graphControl.Location = new System.Drawing.Point(0, 25);
            this._graphControl.MinimumSize = new System.Drawing.Size(100, 50);
            this._graphControl.Name = "_graphControl";
            this._graphControl.PlotAreaBorder = NationalInstruments.UI.Border.Dotted;
            this._graphControl.PlotAreaColor = System.Drawing.Color.Azure;
            this._graphControl.PlotLineColorGenerator = NationalInstruments.UI.FixedSetColorGenerator.Dark;
            this._graphControl.PrintFooter = null;
            this._graphControl.SelectionColor = System.Drawing.SystemColors.Highlight;
            this._graphControl.Size = new System.Drawing.Size(809, 444);
            this._graphControl.TabIndex = 4;
            this._graphControl.UseColorGenerator = true;
            this._graphControl.UseCustomImageWidth = false;
            this._graphControl.ZoomAnimation = false;
            this._graphControl.SimpleClick += new System.Windows.Forms.MouseEventHandler(this.OnSimpleClick);
            this._graphControl.XAxisRangeChanged += new NationalInstruments.UI.XAxisEventHandler(this.OnGraphControlXAxisRangeChanged);
            this._graphControl.CursorsChanged += new System.ComponentModel.CollectionChangeEventHandler(this.OnGraphControlCursorsChanged);
            this._graphControl.InteractionModeChanged += new System.EventHandler(this.OnInteractionModeChanged);
            this._graphControl.PlotsChanged += new System.ComponentModel.CollectionChangeEventHandler(this.OnPlotsChanged);
            this._graphControl.InteractionHistoryCountChanged += new System.EventHandler(this.OnInteractionHistoryCountChanged);
            this._graphControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGraphKeyDown);
            this._graphControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnGraphKeyUp);
            this._graphControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnGraphControlMouseDown);
            this._graphControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnGraphControlMouseMove);
            // 
            // _toolStrip
            // 
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._buttonStartStop,
            this._buttonRepeat,
            this._buttonTrigger,
            this._toolStripSeparatorCursors,
            this._buttonFirstCursor,
            this._buttonSecondCursor,
            toolStripSeparator3,
            this._buttonPanStyle,
            this._buttonZoomStyle,
            this._buttonZoomPanUndo,
            this._buttonZoomPanReset,
            this._toolStripSeparatorSave,
            this._buttonSavePlotData,
            this._labelGlobalTime});
            this._toolStrip.Location = new System.Drawing.Point(0, 0);
            this._toolStrip.Name = "_toolStrip";
            this._toolStrip.Size = new System.Drawing.Size(809, 25);
            this._toolStrip.TabIndex = 7;
            this._toolStrip.Text = "toolStrip1";
            // 
            // _buttonStartStop
            // 
            this._buttonStartStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonStartStop.Enabled = false;
            this._buttonStartStop.Image = global::Melbenex.Tam.UI.Properties.Resources.Record;
            this._buttonStartStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonStartStop.Name = "_buttonStartStop";
            this._buttonStartStop.Size = new System.Drawing.Size(23, 22);
            this._buttonStartStop.Text = "Start";
            this._buttonStartStop.ToolTipText = "Triggers a start or stop (F5).\r\nWhen a trigger is active and the scope is in stop" +
    "ping state, click again in order to stop immediately and retain the current scop" +
    "e.";
            this._buttonStartStop.Click += new System.EventHandler(this.OnButtonStartStopClick);
            // 
            // _buttonRepeat
            // 
            this._buttonRepeat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonRepeat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._autoSaveMenuItem});
            this._buttonRepeat.Enabled = false;
            this._buttonRepeat.Image = global::Melbenex.Tam.UI.Properties.Resources.TriggerSingle;
            this._buttonRepeat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonRepeat.Name = "_buttonRepeat";
            this._buttonRepeat.Size = new System.Drawing.Size(32, 22);
            this._buttonRepeat.Text = "Enable repeat";
            this._buttonRepeat.ToolTipText = "Repeat mode active. Click in order to change to single mode.";
            this._buttonRepeat.ButtonClick += new System.EventHandler(this.OnButtonRepeatClick);
            // 
            // _buttonTrigger
            // 
            this._buttonTrigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonTrigger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            autoToolStripMenuItem,
            toolStripSeparator6,
            triggerRaisingMenuItem,
            triggerFallingMenuItem,
            triggerAnyMenuItem,
            triggerEqualMenuItem,
            triggerNotEqualMenuItem});
            this._buttonTrigger.Enabled = false;
            this._buttonTrigger.Image = global::Melbenex.Tam.UI.Properties.Resources.TriggerAuto;
            this._buttonTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonTrigger.Name = "_buttonTrigger";
            this._buttonTrigger.Size = new System.Drawing.Size(29, 22);
            this._buttonTrigger.Tag = "Off";
            this._buttonTrigger.Text = "Select triggers";
            this._buttonTrigger.DropDownOpened += new System.EventHandler(this.OnTriggerDropDownOpened);
            // 
            // _buttonFirstCursor
            // 
            this._buttonFirstCursor.CheckOnClick = true;
            this._buttonFirstCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonFirstCursor.Enabled = false;
            this._buttonFirstCursor.Image = global::Melbenex.Tam.UI.Properties.Resources.Cursor;
            this._buttonFirstCursor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonFirstCursor.Name = "_buttonFirstCursor";
            this._buttonFirstCursor.Size = new System.Drawing.Size(23, 22);
            this._buttonFirstCursor.Text = "Primary cursor";
            this._buttonFirstCursor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._buttonFirstCursor.ToolTipText = "Toggle primary cursor on/off.";
            this._buttonFirstCursor.CheckedChanged += new System.EventHandler(this.OnButtonFirstCursorCheckedChanged);
            // 
            // _buttonSecondCursor
            // 
            this._buttonSecondCursor.CheckOnClick = true;
            this._buttonSecondCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonSecondCursor.Enabled = false;
            this._buttonSecondCursor.Image = global::Melbenex.Tam.UI.Properties.Resources.Cursor2;
            this._buttonSecondCursor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonSecondCursor.Name = "_buttonSecondCursor";
            this._buttonSecondCursor.Size = new System.Drawing.Size(23, 22);
            this._buttonSecondCursor.Text = "Secondary cursor";
            this._buttonSecondCursor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._buttonSecondCursor.ToolTipText = "Toggle secondary cursor on/off. Analyse data between the two cursors.";
            this._buttonSecondCursor.CheckedChanged += new System.EventHandler(this.OnButtonSecondCursorCheckedChanged);
            // 
            // _buttonPanStyle
            // 
            this._buttonPanStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonPanStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemPanXY,
            this._menuItemPanX,
            this._menuItemPanY});
            this._buttonPanStyle.Image = global::Melbenex.Tam.UI.Properties.Resources.PanXY;
            this._buttonPanStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonPanStyle.Name = "_buttonPanStyle";
            this._buttonPanStyle.Size = new System.Drawing.Size(29, 22);
            this._buttonPanStyle.Text = "Panning behavior";
            this._buttonPanStyle.ToolTipText = "Select the panning behavior from the list. Press Ctrl and left mouse button to pa" +
    "n.";
            this._buttonPanStyle.DropDownClosed += new System.EventHandler(this.OnMenuWithZoomPanModeClosed);
            this._buttonPanStyle.DropDownOpening += new System.EventHandler(this.OnMenuWithZoomPanModeOpening);
            // 
            // _menuItemPanXY
            // 
            this._menuItemPanXY.Checked = true;
            this._menuItemPanXY.CheckState = System.Windows.Forms.CheckState.Checked;
            this._menuItemPanXY.Image = global::Melbenex.Tam.UI.Properties.Resources.PanXY;
            this._menuItemPanXY.Name = "_menuItemPanXY";
            this._menuItemPanXY.Size = new System.Drawing.Size(159, 22);
            this._menuItemPanXY.Text = "&Pan";
            this._menuItemPanXY.ToolTipText = "Pan the plot in any direction.";
            this._menuItemPanXY.Click += new System.EventHandler(this.OnPanXYClick);
            // 
            // _menuItemPanX
            // 
            this._menuItemPanX.Image = global::Melbenex.Tam.UI.Properties.Resources.PanX;
            this._menuItemPanX.Name = "_menuItemPanX";
            this._menuItemPanX.Size = new System.Drawing.Size(159, 22);
            this._menuItemPanX.Text = "Pan &horizontally";
            this._menuItemPanX.ToolTipText = "Pan the plot in horizontal direction.";
            this._menuItemPanX.Click += new System.EventHandler(this.OnPanXClick);
            // 
            // _menuItemPanY
            // 
            this._menuItemPanY.Image = global::Melbenex.Tam.UI.Properties.Resources.PanY;
            this._menuItemPanY.Name = "_menuItemPanY";
            this._menuItemPanY.Size = new System.Drawing.Size(159, 22);
            this._menuItemPanY.Text = "Pan &vertically";
            this._menuItemPanY.ToolTipText = "Pan the plot in vertical direction.";
            this._menuItemPanY.Click += new System.EventHandler(this.OnPanYClick);
            // 
            // _buttonZoomStyle
            // 
            this._buttonZoomStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonZoomStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemZoomXY,
            this._menuItemZoomX,
            this._menuItemZoomY,
            toolStripSeparator4,
            menuItemZoomToPlots,
            this._menuItemZoomToCursors,
            menuItemArrange});
            this._buttonZoomStyle.Image = global::Melbenex.Tam.UI.Properties.Resources.ZoomXY;
            this._buttonZoomStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonZoomStyle.Name = "_buttonZoomStyle";
            this._buttonZoomStyle.Size = new System.Drawing.Size(29, 22);
            this._buttonZoomStyle.Text = "Zooming behavior";
            this._buttonZoomStyle.ToolTipText = "Select the zooming behavior from the list. Press Shift and left mouse button to z" +
    "oom.";
            this._buttonZoomStyle.DropDownClosed += new System.EventHandler(this.OnMenuWithZoomPanModeClosed);
            this._buttonZoomStyle.DropDownOpening += new System.EventHandler(this.OnMenuWithZoomPanModeOpening);
            // 
            // _menuItemZoomXY
            // 
            this._menuItemZoomXY.Checked = true;
            this._menuItemZoomXY.CheckState = System.Windows.Forms.CheckState.Checked;
            this._menuItemZoomXY.Image = global::Melbenex.Tam.UI.Properties.Resources.ZoomXY;
            this._menuItemZoomXY.Name = "_menuItemZoomXY";
            this._menuItemZoomXY.Size = new System.Drawing.Size(171, 22);
            this._menuItemZoomXY.Text = "&Zoom";
            this._menuItemZoomXY.ToolTipText = "Select a rectangle to zoom into.";
            this._menuItemZoomXY.Click += new System.EventHandler(this.OnZoomXYClick);
            // 
            // _menuItemZoomX
            // 
            this._menuItemZoomX.Image = global::Melbenex.Tam.UI.Properties.Resources.ZoomX;
            this._menuItemZoomX.Name = "_menuItemZoomX";
            this._menuItemZoomX.Size = new System.Drawing.Size(171, 22);
            this._menuItemZoomX.Text = "Zoom &horizontally";
            this._menuItemZoomX.ToolTipText = "Select a horizontal range to zoom into.";
            this._menuItemZoomX.Click += new System.EventHandler(this.OnZoomXClick);
            // 
            // _menuItemZoomY
            // 
            this._menuItemZoomY.Image = global::Melbenex.Tam.UI.Properties.Resources.ZoomY;
            this._menuItemZoomY.Name = "_menuItemZoomY";
            this._menuItemZoomY.Size = new System.Drawing.Size(171, 22);
            this._menuItemZoomY.Text = "Zoom &vertically";
            this._menuItemZoomY.ToolTipText = "Select a vertical range to zoom into.";
            this._menuItemZoomY.Click += new System.EventHandler(this.OnZoomYClick);
            // 
            // _buttonZoomPanUndo
            // 
            this._buttonZoomPanUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonZoomPanUndo.Enabled = false;
            this._buttonZoomPanUndo.Image = global::Melbenex.Tam.UI.Properties.Resources.Undo;
            this._buttonZoomPanUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonZoomPanUndo.Name = "_buttonZoomPanUndo";
            this._buttonZoomPanUndo.Size = new System.Drawing.Size(23, 22);
            this._buttonZoomPanUndo.Text = "Undo zoom range";
            this._buttonZoomPanUndo.Click += new System.EventHandler(this.OnZoomPanUndoClick);
            // 
            // _buttonZoomPanReset
            // 
            this._buttonZoomPanReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonZoomPanReset.Enabled = false;
            this._buttonZoomPanReset.Image = global::Melbenex.Tam.UI.Properties.Resources.ZoomReset;
            this._buttonZoomPanReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonZoomPanReset.Name = "_buttonZoomPanReset";
            this._buttonZoomPanReset.Size = new System.Drawing.Size(23, 22);
            this._buttonZoomPanReset.Text = "Reset zoom range";
            this._buttonZoomPanReset.ToolTipText = "Resets all zooming and panning operations.";
            this._buttonZoomPanReset.Click += new System.EventHandler(this.OnZoomPanResetClick);
            // 
            // _buttonSavePlotData
            // 
            this._buttonSavePlotData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._buttonSavePlotData.Image = global::Melbenex.Tam.UI.Properties.Resources.Save;
            this._buttonSavePlotData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonSavePlotData.Name = "_buttonSavePlotData";
            this._buttonSavePlotData.Size = new System.Drawing.Size(23, 22);
            this._buttonSavePlotData.Text = "Save Data";
            this._buttonSavePlotData.ToolTipText = "Save data to a comma-separated values file";
            this._buttonSavePlotData.Click += new System.EventHandler(this.OnSaveCsvClick);
            // 
            // _labelGlobalTime
            // 
            this._labelGlobalTime.Name = "_labelGlobalTime";
            this._labelGlobalTime.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this._labelGlobalTime.Size = new System.Drawing.Size(100, 22);
            // 
            // _mainStrip
            // 
            this._mainStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemScope});
            this._mainStrip.Location = new System.Drawing.Point(0, 0);
            this._mainStrip.Name = "_mainStrip";
            this._mainStrip.Size = new System.Drawing.Size(809, 24);
            this._mainStrip.TabIndex = 9;
            this._mainStrip.Text = "mainStrip";
            this._mainStrip.Visible = false;
            // 
            // _menuItemScope
            // 
            this._menuItemScope.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemDummy});
            this._menuItemScope.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this._menuItemScope.MergeIndex = 1;
            this._menuItemScope.Name = "_menuItemScope";
            this._menuItemScope.Size = new System.Drawing.Size(51, 20);
            this._menuItemScope.Text = "&Scope";
            this._menuItemScope.DropDownClosed += new System.EventHandler(this.OnMenuScopeClosed);
            this._menuItemScope.DropDownOpening += new System.EventHandler(this.OnMenuScopeOpening);
            // 
            // _menuItemDummy
            // 
            this._menuItemDummy.ForeColor = System.Drawing.Color.Transparent;
            this._menuItemDummy.Name = "_menuItemDummy";
            this._menuItemDummy.Size = new System.Drawing.Size(116, 22);
            this._menuItemDummy.Text = "dummy";
            // 
            // _menuItemZoomToCursors
            // 
            this._menuItemZoomToCursors.Enabled = false;
            this._menuItemZoomToCursors.Image = global::Melbenex.Tam.UI.Properties.Resources.ZoomToCursors;
            this._menuItemZoomToCursors.Name = "_menuItemZoomToCursors";
            this._menuItemZoomToCursors.Size = new System.Drawing.Size(180, 22);
            this._menuItemZoomToCursors.Text = "Zoom to &cursors";
            this._menuItemZoomToCursors.ToolTipText = "Zoom horizontally to the range defined by the two cursors.";
            this._menuItemZoomToCursors.Click += new System.EventHandler(this.OnZoomToCursorsClick);
            // 
            // curtain
            // 
            curtain.Graph = this._graphControl;
            // 
            // _buttonFft
            // 
            this._buttonFft.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this._buttonFft.Enabled = false;
            this._buttonFft.Image = global::Melbenex.Tam.UI.Properties.Resources.Fft;
            this._buttonFft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonFft.Name = "_buttonFft";
            this._buttonFft.Size = new System.Drawing.Size(46, 20);
            this._buttonFft.Text = "FFT";
            this._buttonFft.ToolTipText = "Shows selected data in the frequency domain.";
            this._buttonFft.Click += new System.EventHandler(this.OnFftClick);
            // 
            // _buttonStdBw
            // 
            this._buttonStdBw.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this._buttonStdBw.Enabled = false;
            this._buttonStdBw.Image = global::Melbenex.Tam.UI.Properties.Resources.Fft;
            this._buttonStdBw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._buttonStdBw.Name = "_buttonStdBw";
            this._buttonStdBw.Size = new System.Drawing.Size(46, 20);
            this._buttonStdBw.Text = "STD(BW)";
            this._buttonStdBw.ToolTipText = "Shows standard deviation in function of frequency.";
            this._buttonStdBw.Click += new System.EventHandler(this.OnFftClick);
            // 
            // ScopeControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._dummyTabControl);
            this.Controls.Add(this._graphControl);
            this.Controls.Add(this._toolStrip);
            this.Controls.Add(this._mainStrip);
            this.MinimumSize = new System.Drawing.Size(317, 0);
            this.Name = "ScopeControl";
            this.Size = new System.Drawing.Size(809, 469);
            ((System.ComponentModel.ISupportInitialize)(legendToolStrip)).EndInit();
            legendToolStrip.ResumeLayout(false);
            legendToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._plotBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plotDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plotDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(plotDataSet)).EndInit();
            this._contextMenuZoomPanMode.ResumeLayout(false);
            this._contextMenuStrip.ResumeLayout(false);
            this._yAxisContextMenuStrip.ResumeLayout(false);
            this._dummyTabControl.ResumeLayout(false);
            this._scopeTabPage.ResumeLayout(false);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
            this._splitContainer.ResumeLayout(false);
            this._scopePropertiesTabControl.ResumeLayout(false);
            this._graphTabPage.ResumeLayout(false);
            this._plotTabPage.ResumeLayout(false);
            this._cursorTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._plotGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._graphControl)).EndInit();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._mainStrip.ResumeLayout(false);
            this._mainStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
