using System.Windows.Forms;

namespace Melbenex.Bode.UI
{
    partial class BodePlotForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel;
        private NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper absGraph;
        private NationalInstruments.UI.XAxis absXAxis;
        private NationalInstruments.UI.YAxis absYAxis;
        private NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper angleGraph;
        private NationalInstruments.UI.XAxis angleXAxis;
        private NationalInstruments.UI.YAxis angleYAxis;
        private NationalInstruments.UI.WindowsForms.Wrapper.LegendLicenseWrapper legend;
        private Button saveButton;
        private SaveFileDialog saveFileDialog;
        private SplitContainer splitContainer;
        private Splitter splitter;
        private Melbenex.Windows.Forms.LightPropertyGrid propertyGrid;
        private TextBox propertyGridCaption;
        private ToolTip toolTip;
        private Button closeButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Required method for Windows Form Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            NationalInstruments.UI.AxisCustomDivision axisCustomDivision1 = new NationalInstruments.UI.AxisCustomDivision();
            absGraph = new NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper();
            absXAxis = new NationalInstruments.UI.XAxis();
            absYAxis = new NationalInstruments.UI.YAxis();
            angleGraph = new NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper();
            angleXAxis = new NationalInstruments.UI.XAxis();
            angleYAxis = new NationalInstruments.UI.YAxis();
            legend = new NationalInstruments.UI.WindowsForms.Wrapper.LegendLicenseWrapper();
            tableLayoutPanel = new TableLayoutPanel();
            saveButton = new Button();
            saveFileDialog = new SaveFileDialog();
            splitContainer = new SplitContainer();
            closeButton = new Button();
            splitter = new Splitter();
            this.propertyGrid = new Melbenex.Windows.Forms.LightPropertyGrid();
            this.propertyGridCaption = new System.Windows.Forms.TextBox();
            toolTip = new ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)(this.absGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend)).BeginInit();
            tableLayoutPanel.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // absGraph
            // 
            this.absGraph.Border = NationalInstruments.UI.Border.None;
            this.absGraph.Dock = DockStyle.Fill;
            this.absGraph.Location = new System.Drawing.Point(3, 3);
            this.absGraph.Name = "absGraph";
            this.absGraph.PlotAreaColor = System.Drawing.Color.Azure;
            this.absGraph.SelectionColor = System.Drawing.SystemColors.Highlight;
            this.absGraph.Size = new System.Drawing.Size(776, 210);
            this.absGraph.TabIndex = 0;
            this.absGraph.TabStop = false;
            this.absGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.absXAxis});
            this.absGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.absYAxis});
            // 
            // absXAxis
            // 
            this.absXAxis.EndLabelsAlwaysVisible = false;
            this.absXAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.absXAxis.MajorDivisions.GridVisible = true;
            this.absXAxis.MinorDivisions.GridColor = System.Drawing.Color.Silver;
            this.absXAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.absXAxis.MinorDivisions.GridVisible = true;
            this.absXAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.absXAxis.Range = new NationalInstruments.UI.Range(10D, 10000D);
            this.absXAxis.ScaleType = NationalInstruments.UI.ScaleType.Logarithmic;
            // 
            // absYAxis
            // 
            this.absYAxis.Caption = "abs(G) [dB]";
            this.absYAxis.EndLabelsAlwaysVisible = false;
            this.absYAxis.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.absYAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.absYAxis.MajorDivisions.GridVisible = true;
            this.absYAxis.MinorDivisions.GridColor = System.Drawing.Color.Silver;
            this.absYAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.absYAxis.MinorDivisions.GridVisible = true;
            this.absYAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.absYAxis.Range = new NationalInstruments.UI.Range(-400D, 0D);
            // 
            // angleGraph
            // 
            this.angleGraph.Border = NationalInstruments.UI.Border.None;
            this.angleGraph.Dock = DockStyle.Fill;
            this.angleGraph.Location = new System.Drawing.Point(3, 219);
            this.angleGraph.Name = "angleGraph";
            this.angleGraph.PlotAreaColor = System.Drawing.Color.Azure;
            this.angleGraph.SelectionColor = System.Drawing.SystemColors.Highlight;
            this.angleGraph.Size = new System.Drawing.Size(776, 171);
            this.angleGraph.TabIndex = 1;
            this.angleGraph.TabStop = false;
            this.angleGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.angleXAxis});
            this.angleGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.angleYAxis});
            // 
            // angleXAxis
            // 
            this.angleXAxis.Caption = "frequency [Hz]";
            this.angleXAxis.EndLabelsAlwaysVisible = false;
            this.angleXAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.angleXAxis.MajorDivisions.GridVisible = true;
            this.angleXAxis.MinorDivisions.GridColor = System.Drawing.Color.Silver;
            this.angleXAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.angleXAxis.MinorDivisions.GridVisible = true;
            this.angleXAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.angleXAxis.Range = new NationalInstruments.UI.Range(10D, 10000D);
            this.angleXAxis.ScaleType = NationalInstruments.UI.ScaleType.Logarithmic;
            // 
            // angleYAxis
            // 
            this.angleYAxis.AutoSpacing = false;
            this.angleYAxis.Caption = "angle(G) [grad]";
            axisCustomDivision1.DisplayStyle = NationalInstruments.UI.CustomDivisionDisplayStyle.ShowTextAndTick;
            axisCustomDivision1.GridColor = System.Drawing.Color.Olive;
            axisCustomDivision1.GridVisible = true;
            axisCustomDivision1.TickColor = System.Drawing.SystemColors.ControlText;
            axisCustomDivision1.Value = -180D;
            this.angleYAxis.CustomDivisions.AddRange(new NationalInstruments.UI.AxisCustomDivision[] {
            axisCustomDivision1});
            this.angleYAxis.EndLabelsAlwaysVisible = false;
            this.angleYAxis.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.angleYAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.angleYAxis.MajorDivisions.GridVisible = true;
            this.angleYAxis.MajorDivisions.Interval = 180D;
            this.angleYAxis.MinorDivisions.GridColor = System.Drawing.Color.Silver;
            this.angleYAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.angleYAxis.MinorDivisions.GridVisible = true;
            this.angleYAxis.MinorDivisions.Interval = 90D;
            this.angleYAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.angleYAxis.Range = new NationalInstruments.UI.Range(-300D, 100D);
            // 
            // legend
            // 
            this.legend.Caption = "Legend";
            this.legend.CaptionVisible = false;
            this.legend.Dock = DockStyle.Bottom;
            this.legend.ItemSize = new System.Drawing.Size(32, 16);
            this.legend.Location = new System.Drawing.Point(0, 393);
            this.legend.Name = "legend";
            this.legend.Size = new System.Drawing.Size(782, 28);
            this.legend.TabIndex = 3;
            this.legend.TabStop = false;
            this.toolTip.SetToolTip(this.legend, "Double click a label to edit plot properties.");
            this.legend.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnLegendDoubleClick);
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(this.angleGraph, 0, 1);
            tableLayoutPanel.Controls.Add(this.absGraph, 0, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            tableLayoutPanel.Size = new System.Drawing.Size(782, 393);
            tableLayoutPanel.TabIndex = 2;
            // 
            // saveButton
            // 
            saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveButton.FlatAppearance.BorderSize = 0;
            saveButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            saveButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            saveButton.Location = new System.Drawing.Point(594, 394);
            saveButton.Name = "saveButton";
            saveButton.Size = new System.Drawing.Size(85, 26);
            saveButton.TabIndex = 0;
            saveButton.Text = "&Save";
            toolTip.SetToolTip(saveButton, "Save the Bode plot as comma-separated values and close this window.");
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += OnSaveButtonClick;
            // 
            // saveFileDialog
            // 
            saveFileDialog.DefaultExt = "csv";
            saveFileDialog.Filter = "Comma-Separated Values Files | *.csv";
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Save Bode Plot";
            saveFileDialog.FileOk += OnSaveFileDialogFileOk;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(closeButton);
            this.splitContainer.Panel1.Controls.Add(saveButton);
            this.splitContainer.Panel1.Controls.Add(splitter);
            this.splitContainer.Panel1.Controls.Add(tableLayoutPanel);
            this.splitContainer.Panel1.Controls.Add(legend);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.propertyGrid);
            this.splitContainer.Panel2.Controls.Add(this.propertyGridCaption);
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.Size = new System.Drawing.Size(782, 421);
            this.splitContainer.SplitterDistance = 396;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 5;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.closeButton.Location = new System.Drawing.Point(685, 394);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(85, 26);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "&Close";
            this.toolTip.SetToolTip(this.closeButton, "Close this window.");
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += this.OnCloseButtonClick;
            // 
            // splitter
            // 
            this.splitter.Dock = DockStyle.Top;
            this.splitter.Location = new System.Drawing.Point(0, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(782, 3);
            this.splitter.TabIndex = 2;
            this.splitter.TabStop = false;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = DockStyle.Fill;
            this.propertyGrid.Location = new System.Drawing.Point(0, 13);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(150, 33);
            this.propertyGrid.TabIndex = 1;
            // 
            // propertyGridCaption
            // 
            this.propertyGridCaption.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.propertyGridCaption.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.propertyGridCaption.Dock = DockStyle.Top;
            this.propertyGridCaption.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.propertyGridCaption.Location = new System.Drawing.Point(0, 0);
            this.propertyGridCaption.Name = "propertyGridCaption";
            this.propertyGridCaption.Size = new System.Drawing.Size(150, 13);
            this.propertyGridCaption.TabIndex = 2;
            this.propertyGridCaption.TabStop = false;
            this.propertyGridCaption.Text = "Properties";
            this.propertyGridCaption.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.propertyGridCaption, "Double click on caption to hide properties.");
            this.propertyGridCaption.DoubleClick += this.OnPropertyLabelDoubleClick;
            // 
            // BodePlotForm
            // 
            this.AcceptButton = saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = closeButton;
            this.ClientSize = new System.Drawing.Size(782, 421);
            this.Controls.Add(splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(197, 301);
            this.Name = "BodePlotForm";
            this.Text = "Bode Plot";
            this.UseSystemFont = true;
            ((System.ComponentModel.ISupportInitialize)(this.absGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legend)).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
